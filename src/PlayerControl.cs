/*
 * Moves the player with W, A, S and D at speed units per second and shows the sprite for the
 * direction handled; Escape quits. Each key is checked separately, so diagonal moves combine, and
 * when opposite keys are held the later check, A over D and W over S, sets the sprite and forward.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
	public float speed;
	/// <summary>
	/// Letter of the last movement key processed, or empty before any move.
	/// </summary>
	public string forward { get; set; }
	public Sprite lookingUp;
	public Sprite lookingDown;
	public Sprite lookingRight;
	public Sprite lookingLeft;

	void Start () {
		forward="";
	}
	

	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();
		}
		Movement ();
    }

	void Movement()
	{
		if (Input.GetKey (KeyCode.D)) 
		{
			forward = "D";
			transform.Translate(Vector3.right * speed * Time.deltaTime);
			GetComponent<SpriteRenderer>().sprite = lookingRight;
		}
		
		if (Input.GetKey (KeyCode.A)) 
		{
			forward = "A";
			transform.Translate(-Vector3.right * speed * Time.deltaTime);
			GetComponent<SpriteRenderer>().sprite = lookingLeft;
		}
		
		if (Input.GetKey (KeyCode.S)) 
		{
			forward = "S";
			transform.Translate(-Vector3.up * speed * Time.deltaTime);
			GetComponent<SpriteRenderer>().sprite = lookingDown;
		}
		
		if (Input.GetKey (KeyCode.W)) 
		{
			forward = "W";
			transform.Translate(Vector3.up * speed * Time.deltaTime);
			GetComponent<SpriteRenderer>().sprite = lookingUp;
		}
	}
}
