// Stand-in for the Unity engine: the vectors and rotation that the game's scripts pass around.
namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2 (float x, float y){
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);

		public static implicit operator Vector2 (Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 Scale (Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	}

	//no rotation is ever applied
	public struct Quaternion {

		public static Quaternion identity => new Quaternion();
	}
}
