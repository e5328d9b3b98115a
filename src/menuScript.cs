using UnityEngine;

public class menuScript : MonoBehaviour {

	//public variables
	public int character;

	public menuScript Char;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void BeARock (){
		// Stored before loading "world"; this object must survive the load for CharacterScript to
		// read it.
		character = 1;
		Application.LoadLevel("world");

	}
	public void BeAFlower (){
		character = 2;
		Application.LoadLevel("world");
	}
}
