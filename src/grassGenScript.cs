using UnityEngine;

public class grassGenScript : MonoBehaviour {

	//public variables
	//how far the grass can randomly go up or down
	public int RandomRange;

	//how for the terrain genates
	public float range;


//private variables
	private int rangeCount;

	//distance between terrain pieces; 64 pixels
	private float rightDistanceX = .64f;
	/// <summary>
	/// Starts one cell left of the origin so the two sides never share a column.
	/// </summary>
	private float leftDistanceX = -.64f;

	private float rightDistanceY;
	private float leftDistanceY;

	private int n;
	private int n2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		// range grows as the player walks, so each physics step adds one column per side until
		// rangeCount catches up.
		if (rangeCount < range){

		//generate a random number based on ramge
		n = Random.Range (0,RandomRange);
		n2 = Random.Range (0,RandomRange);
			
			print ("n = " + n);
			print ("n2 = " + n2);
		
		//create 2 pieces of terrain each caal
		(Instantiate(Resources.Load ("grass/grass"), new Vector3 (rightDistanceX,rightDistanceY,0), Quaternion.identity ) as GameObject).transform.parent = gameObject.transform;
		// Height changes after the block is placed, so it applies to the next column.
		rightDistanceX = rightDistanceX + 0.64f;
		
		//randomly move the distance up or down
		if (n == 0){
			
			rightDistanceY = rightDistanceY + .64f;
			
		}else if (n == 1){
			
			rightDistanceY = rightDistanceY - .64f;
			
		}
		
		(Instantiate(Resources.Load ("grass/grass"), new Vector3 (leftDistanceX,leftDistanceY,0), Quaternion.identity ) as GameObject).transform.parent = gameObject.transform;
		leftDistanceX = leftDistanceX - 0.64f;

		if (n2 == 0){
			
			leftDistanceY = leftDistanceY + .64f;
			
		}else if (n2 == 1){
			
			leftDistanceY = leftDistanceY - .64f;
			
		}
		
		rangeCount++;
		
			
		}

	}
}
