/*
 * Drives on-screen touch controls: the object named "Mobile UI" follows the character at size
 * scale when mobile is set, or shrinks to zero otherwise. Child buttons, told apart by object
 * name, call the character's movement methods or set the hotbar block.
 */
using UnityEngine;

public class MobileUIScript : MonoBehaviour {

	public CharacterScript CharScript;

	public GameObject Character;

	public placeScript Hotbar;

	public RectTransform MobileUI;

	public bool mobile;

	public float scale;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//mobile UI
		if (mobile){
			
			if (gameObject.name == "Mobile UI"){

				MobileUI.localScale = new Vector3(scale,scale,scale);

				gameObject.transform.position = new Vector2(Character.transform.position.x , Character.transform.position.y);
				
			}
			
		}else{
			
			if (gameObject.name == "Mobile UI"){
				
				MobileUI.localScale = new Vector3(0,0,0);
				
			}
			
		}


	}

	void OnMouseOver(){

		// Held-button check, so movement repeats on each frame the pointer stays over a pressed
		// button.
		if (gameObject.name == "right" && Input.GetKey(KeyCode.Mouse0)){

			print (gameObject.name);
			CharScript.right(1f);
		}

		if (gameObject.name == "left" && Input.GetKey(KeyCode.Mouse0)){
			
			print (gameObject.name);
			CharScript.left(1f);
		}

		if (gameObject.name == "up" && Input.GetKey(KeyCode.Mouse0)){
			
			print (gameObject.name);
			
			// A jump is only sent while the character is grounded, as with keyboard input.
			if (CharScript.jumped == false){
				
				CharScript.up(1f);
				
			}
		}

		if (gameObject.name == "stone" && Input.GetKey(KeyCode.Mouse0)){
			
			print (gameObject.name);
			Hotbar.CurrentBlock = "stone";
		}
		
		if (gameObject.name == "grass" && Input.GetKey(KeyCode.Mouse0)){
			
			print (gameObject.name);
			Hotbar.CurrentBlock = "grass";
		}


	}
}
