// Stand-in for the Unity engine: the components that the game's scripts and the example use, with
// resources that the host hands in and a camera whose screen is the world.
using System.Collections.Generic;

namespace UnityEngine {

	public class Rigidbody2D : Component {

		public Vector2 velocity;
		internal Vector2 force;
		//the blocks it stands on
		internal List<GameObject> touching = new List<GameObject>();

		//applied over the next physics step, to a mass of 1
		public void AddForce (Vector2 force){
			this.force = new Vector2(this.force.x + force.x, this.force.y + force.y);
		}
	}

	//a trigger is under the pointer but never under a body
	public class BoxCollider2D : Component {

		public Vector2 size;
		public bool isTrigger;
	}

	public class Collision2D {
	}

	public class SpriteRenderer : Component {

		public Sprite sprite;
	}

	public class Sprite : Object {
	}

	//the camera of the object tagged MainCamera
	public class Camera : Component {

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

		//input gives the pointer in world units already
		public Vector3 ScreenToWorldPoint (Vector3 position){
			return position;
		}
	}

	public static class Resources {

		internal static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		public static Object Load (string path){
			return prefabs.GetValueOrDefault(path);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {

		public string text;
	}
}
