using UnityEngine;

public class cameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		//if the game is running in an editor or a desktop player
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.LinuxPlayer){

			//close game if escape was pressed
			if (Input.GetKeyDown(KeyCode.Escape)){
				
				Application.Quit();

			}
			
		}
	
	}
}
