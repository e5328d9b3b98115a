/*
 * Places blocks from the inventory: keys 1-3 choose the block type shown in the label. A
 * right-click press snaps the pointer's world position to the 0.64 grid and spawns the chosen
 * prefab under generation if its count is above zero, then lowers that count.
 */
using UnityEngine;

using UnityEngine.UI;

public class placeScript : MonoBehaviour {

	//inventory
	public inventoryScript inventory;

	//UI
	public Text CurrentBlockText;

	//selected block
	public string CurrentBlock;




	//mouse position
	public Vector2 MousePos;

	public int MouseXI;
	public float MouseXF;

	public float MouseX;

	public int MouseYI;
	public float MouseYF;

	public float MouseY;

	//parent generation
	public GameObject generation;

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {

		//set CUrrentBlock
		if(Input.GetKeyDown(KeyCode.Alpha1)){

			CurrentBlock = "stone";

		}
		if(Input.GetKeyDown(KeyCode.Alpha2)){
			
			CurrentBlock = "grass";
			

		}
		if(Input.GetKeyDown(KeyCode.Alpha3)){
			
			CurrentBlock = "coalOre";
			
			
		}

		CurrentBlockText.text = "Current Block: " + CurrentBlock;

		if(Input.GetKeyDown(KeyCode.Mouse1)){

			MousePos = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
			
			//terrain will be generated 64 points apart
			MouseXF = MousePos.x*100;
			// Multiplying by 100, truncating toward zero and dividing back cuts the position to
			// two decimals; e.g. 1.237 becomes 1.23.
			MouseXI = (int)MouseXF;
			MouseXF = MouseXI;
			MouseXF = MouseXF/100;
			
			MouseYF = MousePos.y*100;
			MouseYI = (int)MouseYF;
			MouseYF = MouseYI;
			MouseYF = MouseYF/100;


			
			// Reset on each click so the grid search starts at the origin.
			MouseX = 0;
			MouseY = 0;
			
			// Steps from zero in 0.64 units until the next step would pass the target by more than
			// 0.33, picking roughly the nearest grid point; e.g. x = 1.0: 0.33 ≤ 1.0 gives 0.64,
			// 0.97 ≤ 1.0 gives 1.28, 1.61 stops, result 1.28.
			if (MouseXF > 0){
				
				while (MouseX + .33f <= MouseXF){
					
					MouseX = MouseX + .64f;
					
				}
				
				
			}else if (MouseXF < 0){
				
				// Mirror of the positive case left of the origin; a value of exactly zero leaves
				// MouseX at 0.
				while (MouseX-.33f >= MouseXF){
					
					
					
					MouseX = MouseX - .64f;
					
				}
				
				
			}
			
			if (MouseYF > 0){
				
				while (MouseY + .33f <= MouseYF){
					
					MouseY = MouseY + .64f;
					
				}
				
			}else if (MouseYF < 0){
				
				while (MouseY -.33f >= MouseYF){
					
					
					
					MouseY = MouseY - .64f;
					
				}
				
			}
			
			//place block
			
			if (CurrentBlock == "stone" && inventory.stone > 0){
				
				//stone
				(Instantiate(Resources.Load("stone/stone_prefab"), new Vector2 (MouseX,MouseY) , Quaternion.identity ) as GameObject).transform.parent = generation.transform;
				
				inventory.stone--;
				
			}
			
			if (CurrentBlock == "grass" && inventory.grass > 0){
				
				//placed grass
				(Instantiate(Resources.Load("grass/placed_grass"), new Vector2 (MouseX,MouseY) , Quaternion.identity ) as GameObject).transform.parent = generation.transform;
				
				inventory.grass--;
				
			}
			
			if (CurrentBlock == "coalOre" && inventory.coalOre > 0){
				//coalOre
				(Instantiate(Resources.Load("coal/coalOre_prefab"), new Vector2 (MouseX,MouseY) , Quaternion.identity ) as GameObject).transform.parent = generation.transform;
				
				inventory.coalOre--;
				
			}


		}
		
	}
}
