/*
 * Builds a column of 20 blocks under this object at start, each randomly coal ore or stone, loaded
 * from Resources, placed 0.64 units apart going down from 0.64 below it, and parented to this
 * object's parent.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoneGenScript : MonoBehaviour {

    float rand;
    float depth = 0.64f;


    public float coalOreFrequency;

    public GameObject stone;
    public GameObject coalOre;
    void Start()
    {
        for (int i = 0; i < 20; i++){
            // The integer overload returns 0 to 100 inclusive, so coalOreFrequency 10 yields coal
            // for 11 of 101 values.
            rand = Random.Range(0, 101);
            spawnUnderground();
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void spawnUnderground(){


        if (rand <= coalOreFrequency && rand >= coalOreFrequency-coalOreFrequency)
        {
            GameObject coal = Instantiate(Resources.Load("coal/coalOre_prefab"),new Vector3(transform.position.x,transform.position.y-depth,0),Quaternion.identity) as GameObject;
            coal.transform.parent = gameObject.transform.parent.gameObject.transform;
        }
        else
        {
            GameObject stone = Instantiate(Resources.Load("stone/stone_prefab"), new Vector3(transform.position.x, transform.position.y-depth,0), Quaternion.identity) as GameObject;
            stone.transform.parent = gameObject.transform.parent.gameObject.transform;
        }
        depth += 0.64f;
    }

}
