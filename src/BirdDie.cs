using UnityEngine;

public class BirdDie : MonoBehaviour
{
    Rigidbody2D rb;

    public int moveSpeed_x = -10;
    public int moveSpeed_y = 20;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so gravity never curves this straight flight.
        rb.velocity = new Vector2(moveSpeed_x, moveSpeed_y);

        Destroy(gameObject, 5f);
    }
}
