/*
 * Pushes this object at a constant moveSpeed velocity each physics step and removes it after five
 * seconds.
 */
using UnityEngine;

public class BearDie : MonoBehaviour
{
    Rigidbody2D rb;

    public int moveSpeed_x = -10;
    public int moveSpeed_y = 20;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        // Set again every step, so gravity and collisions never bend the path.
        rb.velocity = new Vector2(moveSpeed_x, moveSpeed_y);

        Destroy(gameObject, 5f);
    }
}
