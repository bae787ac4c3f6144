/*
 * Runs the auto-running player: until gameClear is set, each frame moves it right, checks for
 * ground, and handles dash, jump and shooting; collisions change hp, score and gameClear, which
 * the other scripts here read for the life and ammo icons, game-over screens and stage changes.
 */
using UnityEngine;
using UnityEngine.UI;
public class Player : MonoBehaviour {
	public LayerMask groundLayer;
	private AudioSource shotSound;
	private AudioSource clearSound;
	private Rigidbody2D rigidbody2D;
	private Animator anim;
	private bool isGrounded;
	public float speed = 0.15f;
	public float jumpPower = 800.0f;
	public int hp = 10;
	public int score;
	public int bulletNumber = 5;
	public GameObject bullet;
	public GameObject explosion;
	public bool gameClear;
	public Image clearImage;
	public Image score1;
	public Image score2;
	public Image score3;
	

	// Use this for initialization
	void Start () {
		// Expects at least two AudioSource components: the first plays shots, the second the clear
		// sound.
		AudioSource[] aud = GetComponents<AudioSource>();
		this.shotSound = aud[0];
		this.clearSound = aud[1];
		anim = GetComponent<Animator>();
		rigidbody2D = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}

		if (! gameClear) {
			// Auto-run of speed units every frame, so the pace follows frame rate.
			transform.Translate (speed, 0, 0);


			// Ground check is a line from the player down one unit that hits only groundLayer;
			// jump and dash both require it.
			isGrounded = Physics2D.Linecast(transform.position + transform.up * 0 ,transform.position - transform.up * 1,groundLayer);

			if (! gameClear) {
				if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.JoystickButton4)) {
					if (isGrounded) {
						anim.SetTrigger ("Dash");
						// Added on top of the auto-run, giving speed + 0.2 units a frame while held on
						// the ground.
						transform.Translate (0.2f, 0, 0);//加速のニュアンスを足したかった
					}
				}
			}
			//jump
			if (! gameClear) {
				if (Input.GetKeyDown (KeyCode.UpArrow) || Input.GetKeyDown (KeyCode.JoystickButton0)) {
					if (isGrounded) {
					
						isGrounded = false;
						rigidbody2D.AddForce (Vector2.up * jumpPower);
					}
				}
			}

			if (! gameClear) {
				// Fires only while ammo remains, so from the default 5 the sixth press does
				// nothing.
				if (bulletNumber >= 1) {
					if (Input.GetKeyDown (KeyCode.Z) || Input.GetKeyDown (KeyCode.JoystickButton5)) {
						bulletNumber--;
						this.shotSound.PlayOneShot (shotSound.clip);
						anim.SetTrigger ("Shot");
						Instantiate (bullet, transform.position + new Vector3 (0.8f, 0.8f, 0f), transform.rotation);
					}
				}
			}
		}
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.tag == "Enemy")
		{
			// Enemy contact costs 1 hp and adds 1 to score; EnemyBear below costs 10, ending the
			// default 10 hp at once.
			hp--;
			score++;
			if (hp <= 0)
			{
				score = 0;
				Instantiate (explosion, transform.position, transform.rotation);
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "EnemyBear")
		{
			hp-=10;
			score++;
			if (hp <= 0)
			{
				score = 0;
				Instantiate (explosion, transform.position, transform.rotation);
				Destroy(gameObject);
			}
		}
		if (col.gameObject.tag == "DeathLine")
		{
			// The death line zeroes hp but leaves the player alive, which the hp-based game-over
			// scripts still detect.
			hp = 0;
			score = 0;
		}
		if (col.gameObject.tag == "ClearZone")
		{
			// Star images follow score: for example, score 5 shows score1 and score2 but not
			// score3.
			if(score >=2)
			{
				score1.enabled = true;
			}
			if(score >= 4)
			{
				score2.enabled = true;
			}
			if(score >= 6)
			{
				score3.enabled = true;
			}
			clearImage.enabled = true;
			// Stops movement and all input in Update from the next frame on.
			gameClear = true;
			clearSound.PlayOneShot(clearSound.clip);
		}
	}
}
