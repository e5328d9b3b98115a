/*
 * Mines a block: a left-click over it adds one to the matching inventory count by object name,
 * then removes it.
 */
using UnityEngine;

public class MineingScript : MonoBehaviour {

	public inventoryScript inventory;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	void OnMouseOver(){
		if(Input.GetKeyDown(KeyCode.Mouse0)){

			if (gameObject.name == "grass" || gameObject.name == "grass(Clone)" || gameObject.name == "placed_grass(Clone)"){

				inventory.grass++;

			}
			
			if (gameObject.name == "stone_prefab" || gameObject.name == "stone_prefab(Clone)"){

				inventory.stone++;

			}
			
			if (gameObject.name == "coalOre_prefab" || gameObject.name == "coalOre_prefab(Clone)"){

				inventory.coalOre++;

			}
			// This runs for any name, so a block matching no name is destroyed without adding to
			// the inventory.
			Destroy(gameObject);
		}
	}
}
