// Stand-in for the Unity engine: objects, components, scripts and transforms, with only the members
// that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		public string name;

		internal bool destroyed;
		internal bool kept;

		//a clone is named "NAME(Clone)" and holds copies of the original's components
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation){
			GameObject from = (GameObject)original;
			GameObject clone = new GameObject(from.name + "(Clone)", from.transform.GetType());
			clone.tag = from.tag;
			clone.layer = from.layer;
			clone.transform.localScale = from.transform.localScale;
			clone.transform.position = position;
			foreach (Component component in from.components.Skip(1)){
				Component copy = component.copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}

		//the object goes at the end of the frame
		public static void Destroy (Object obj){
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target){
			target.kept = true;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		//typeof(RectTransform) among the components gives a RectTransform in place of the Transform
		public GameObject (string name, params Type[] components){
			this.name = name;
			transform = Array.IndexOf(components, typeof(RectTransform)) < 0 ? new Transform() : new RectTransform();
			transform.gameObject = this;
			this.components.Add(transform);
			Engine.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component, new(){
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindGameObjectWithTag (string tag){
			return Engine.objects.Find(o => o.tag == tag);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component copy (){
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;

		public static void print (object message){
			Console.Error.WriteLine(message);
		}
	}

	//no rotation: a child's position is its parent's plus its local position scaled by the parent
	public class Transform : Component {

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		//keeps the world position, as Unity does
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set {
				if (parent == null){
					localPosition = value;
				}else{
					Vector3 scale = parent.lossyScale, offset = value - parent.position;
					localPosition = new Vector3(scale.x == 0 ? offset.x : offset.x / scale.x, scale.y == 0 ? offset.y : offset.y / scale.y, scale.z == 0 ? offset.z : offset.z / scale.z);
				}
			}
		}

		public int childCount => children.Count;

		public Transform GetChild (int index){
			return children[index];
		}
	}

	public class RectTransform : Transform {
	}
}
