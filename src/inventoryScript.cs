using UnityEngine;

/// <summary>
/// Plain counters; mining increments them and placing decrements them.
/// </summary>
public class inventoryScript : MonoBehaviour {

	//public variables
	public int stone;
	public int grass;
	public int coalOre;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	

	}
}
