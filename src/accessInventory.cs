using UnityEngine;

using UnityEngine.UI;

public class accessInventory : MonoBehaviour {

	public inventoryScript inventory;

	public Text stoneCount;
	public Text grassCount;
	public Text coalOreCount;

	// Use this for initialization
	void Start () {

		// Counts reset when the scene starts, whatever values the inventory was given.
		inventory.grass = 0;
		inventory.stone = 0;
		inventory.coalOre = 0;
	
	}
	
	// Update is called once per frame
	void Update () {

		// The leading digit matches the key that selects that block in placeScript.
		stoneCount.text = "1 Stone: " + inventory.stone;
		grassCount.text = "2 Grass: " + inventory.grass;
		coalOreCount.text = "3 CoalOre: " + inventory.coalOre;

	
	}
}
