using UnityEngine;

public class perstistingScript : MonoBehaviour {
	
	/// <summary>
	/// Unused; being static it would be shared by all instances.
	/// </summary>
	private static bool menuOpen;

	//game objects
	private GameObject menu;
	
	//private variables
	private int i;
	private int menuFrame;

	private GameObject character;

	// Use this for initialization
	void Start () {

		//start on menu frame 1 and find the "menu" tag
		menuFrame = 1;
		// Needs an object tagged "menu" in the scene, or Update fails when it reads menu.
		menu = GameObject.FindGameObjectWithTag("menu");
		print (menu.name);

		//locate character
		character = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
		//if the back button is pressed
		if (Input.GetKeyDown(KeyCode.Escape)){
			
			openOrCloseMenu();
			
		}

		//frame 1 follows the menu layer
		print (menu.transform.GetChild(0).gameObject.name);
		// Layer 9 means closed and layer 0 open; children copy it so each can be shown or hidden.
		menu.transform.GetChild(0).gameObject.layer = menu.layer;
		
		//if the layer is 9 (not active) hide it
		if (menu.layer == 9){

			//canvus
			menu.transform.GetChild(0).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0,0,0);

		
		}else{
			
			//canvus
			menu.transform.GetChild(0).gameObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);

		
		}

		//background frame follows the menu layer
		print (menu.transform.GetChild(1).gameObject.name);
		menu.transform.GetChild(1).gameObject.layer = menu.layer;

		
		//if the layer is 9 (not active) hide it
		if (menu.layer == 9){

			//canvus
			menu.transform.GetChild(1).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0,0,0);

		
		}else{
			
			//canvus
			menu.transform.GetChild(1).gameObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);

		
		}

		//back button frame follows the menu layer
		print (menu.transform.GetChild(2).gameObject.name);
		menu.transform.GetChild(2).gameObject.layer = menu.layer;




		
		//disable or enable button
		if (menu.layer == 0 && menuFrame != 1){
			
			
			menu.transform.GetChild(2).gameObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
			
		}else{
			
			menu.transform.GetChild(2).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0,0,0);
			
		}

		
		//all other frames follow the menu layer
		for(i = 3; i < menu.transform.childCount ; i++){

			print (menu.transform.GetChild(i).gameObject.name);
			menu.transform.GetChild(i).gameObject.layer = menu.layer;

			//show only the current frame
			if (menu.layer == 0 && menu.transform.GetChild(i).gameObject.tag == "menuFrame" + menuFrame){


				menu.transform.GetChild(i).gameObject.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
				


			}else{
				
				menu.transform.GetChild(i).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0,0,0);
				
			}
		}
	}


	public void openOrCloseMenu(){

		//if the menu is inactive (9), activate it and set the timescale to 0
		if (menu.layer == 9){

			//activate menu frames
			menu.layer = 0;

			//make the timescale 0
			Time.timeScale = 0;
		
		}else{

			//deactivate menu frames
			menu.layer = 9;

			//make the timescale 1
			Time.timeScale = 1;
		
		}

		// Opening or closing always returns to the first frame.
		menuFrame = 1;

	}

	public void closeMenu(){

		//deactivate menu frames
		menu.layer = 9;
		
		//make the timescale 1
		Time.timeScale = 1;

	}

	public void setMenuFrame (int frame){

		menuFrame = frame;

	}

	public void Back (){

		// Not bounded; going below 1 matches no frame tag, so no frame shows.
		menuFrame--;


	}

	public void exitGame (){

		Application.Quit();
	}
}
