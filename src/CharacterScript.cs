using UnityEngine;

public class CharacterScript : MonoBehaviour {

	//scripts
	public grassGenScript genScript;
	public menuScript Char;

	//controls
	public KeyCode Right;
	public KeyCode Left;
	public KeyCode Up;

	//movement
	public bool jumped;
	public int jumpForce;
	//colliders touched now
	int contacts;

	//character
	public int character;

	//objects
	public GameObject obj;
	public SpriteRenderer objRenderer;

	//object rigidbody
	public Rigidbody2D objR;
	
	//variables
	public int speed;

	//images
	public Sprite Rock;
	public Sprite Flower;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		if (gameObject.name == "character"){

			// Child index 1 must hold the "bottom" CharacterScript, which does the jumping and
			// needs these settings copied each frame.
			gameObject.transform.GetChild(1).GetComponent<CharacterScript>().jumpForce = jumpForce;
			gameObject.transform.GetChild(1).GetComponent<CharacterScript>().Up = Up;
			gameObject.transform.GetChild(1).GetComponent<CharacterScript>().Left = Left;
			gameObject.transform.GetChild(1).GetComponent<CharacterScript>().Right = Right;
		}


		if (gameObject.name == "character"){

			// Char.character is 1 for rock and 2 for flower; any other value leaves the sprite
			// unchanged.
			character = Char.character;

			if (character == 1){
				objRenderer.sprite = Rock;
			}else if (character == 2){
				objRenderer.sprite = Flower;
			}


		}
		
	}


	void FixedUpdate () {

		//move left and right
		if (gameObject.name == "character"){
		if (Input.GetKey(Right)){
			
			right (1f);
			
			}
			
		if (Input.GetKey(Left)){
			
			left (1f);
			
			}

		}
		//move up
		if (gameObject.name == "bottom"){
		// Jumping is only read on the "bottom" object, whose collisions set jumped.
		if (jumped == false){
			
			if (Input.GetKey(Up)){
				
				up (1f);
				
				}
			}
		}
	}

	void OnCollisionEnter2D(Collision2D col){

		//char is grounded
		if (gameObject.name == "bottom"){
			
			print ("collision with grass");
			
			// Any collision counts as landing, whatever it hits.
			contacts++;
			jumped = false;
			 
			
		}

	}

	void OnCollisionExit2D(Collision2D col){
		
		//char is not grounded
		if (gameObject.name == "bottom"){
			
			print ("collision with grass");
			
			// Leaving the last collider touched marks the character as airborne.
			contacts--;
			if (contacts == 0){
				jumped = true;
			}
			
			
			
		}
		
	}

	public void right (float multiplier){
		if (gameObject.name == "character"){
		// Only the horizontal velocity is replaced; vertical speed from jumps and gravity is kept.
		objR.velocity = new Vector2 (speed * multiplier , objR.velocity.y);

		//generate more terrain
		genScript.range = genScript.range + 0.2f * multiplier;
		}
	}
	public void left (float multiplier){
		if (gameObject.name == "character"){
		// Works out to -speed * multiplier, e.g. speed 5 gives -5.
		objR.velocity = new Vector2 (speed * multiplier - speed * multiplier * 2 , objR.velocity.y);

		//generate more terrain
		genScript.range = genScript.range + 0.2f * multiplier;
		}
	}
	public void up (float multiplier){
		if (gameObject.name == "bottom"){
		//jump
		objR.AddForce(new Vector2 (0 , jumpForce * multiplier));
			
		jumped = true;
		}
	}

}
