// Stand-in for the Unity engine's player loop: runs the frames of the scenes that the host builds,
// with plain physics, and hands the host's prefabs to Resources.Load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		//the objects of the scene, in the order they were made
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quit;
		internal static string level;

		const float fixedDeltaTime = 0.02f;
		const float gravity = -9.81f;
		const float friction = 0.4f;

		//a prefab is kept out of the scene
		public static void AddResource (string path, GameObject prefab){
			objects.Remove(prefab);
			Resources.prefabs[path] = prefab;
		}

		//a new run: no objects, no keys, time running, then the scene
		public static void Start (string scene){
			objects.Clear();
			Input.held.Clear();
			Input.mousePosition = new Vector3();
			Time.timeScale = 1;
			quit = false;
			level = scene;
			load();
		}

		public static void Frame (IEnumerable<KeyCode> keys, Vector2 pointer){
			Input.before = Input.held;
			Input.held = new HashSet<KeyCode>(keys);
			Input.held.Remove(KeyCode.None);
			Input.mousePosition = pointer;

			List<MonoBehaviour> starting = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => !s.started).ToList();
			starting.ForEach(s => s.started = true);
			call(starting, "Start");

			if (Time.timeScale != 0){
				call(scripts(objects), "FixedUpdate");
				step();
			}

			//the nearest object whose collider box holds the pointer
			GameObject over = objects.Where(o => holds(o, pointer)).OrderBy(o => o.transform.position.z).FirstOrDefault();
			if (over != null){
				call(scripts(new[] { over }), "OnMouseOver");
			}

			call(scripts(objects), "Update");

			foreach (GameObject o in objects.Where(dead).ToList()){
				o.transform.parent?.children.Remove(o.transform);
			}
			objects.RemoveAll(dead);
			if (level != null){
				load();
			}
		}

		static void load (){
			string scene = level;
			level = null;
			objects.RemoveAll(o => !o.kept);
			scenes[scene]();
		}

		static bool dead (GameObject o){
			return o.destroyed || (o.transform.parent != null && dead(o.transform.parent.gameObject));
		}

		static List<MonoBehaviour> scripts (IEnumerable<GameObject> targets){
			return targets.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.started).ToList();
		}

		//the engine calls a script's methods private as they are
		static void call (List<MonoBehaviour> targets, string method, params object[] args){
			foreach (MonoBehaviour script in targets){
				script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}

		static Vector2 half (GameObject o){
			Vector2 size = o.GetComponent<BoxCollider2D>().size;
			Vector3 scale = o.transform.lossyScale;
			return new Vector2(Math.Abs(size.x * scale.x) / 2, Math.Abs(size.y * scale.y) / 2);
		}

		static bool holds (GameObject o, Vector2 point){
			if (o.GetComponent<BoxCollider2D>() == null){
				return false;
			}
			Vector3 centre = o.transform.position;
			Vector2 size = half(o);
			return Math.Abs(point.x - centre.x) < size.x && Math.Abs(point.y - centre.y) < size.y;
		}

		//gravity and friction change a body's velocity, the velocity moves it, and a body that comes
		//down on a block stops on top of it; landing on and leaving each block go to the body and its
		//children
		static void step (){
			foreach (GameObject o in objects.Where(o => o.GetComponent<Rigidbody2D>() != null).ToList()){
				Rigidbody2D body = o.GetComponent<Rigidbody2D>();
				Vector2 v = body.velocity;
				if (body.touching.Count > 0){
					v.x = Math.Sign(v.x) * Math.Max(0, Math.Abs(v.x) + friction * gravity * fixedDeltaTime);
				}
				v = new Vector2(v.x + body.force.x * fixedDeltaTime, v.y + (body.force.y + gravity) * fixedDeltaTime);
				body.force = new Vector2();

				Vector3 p = o.transform.position;
				Vector2 size = half(o);
				float bottom = p.y - size.y;
				p = new Vector3(p.x + v.x * fixedDeltaTime, p.y + v.y * fixedDeltaTime, p.z);
				float newBottom = p.y - size.y;
				List<GameObject> touching = new List<GameObject>();
				foreach (GameObject block in objects){
					BoxCollider2D box = block.GetComponent<BoxCollider2D>();
					if (box == null || box.isTrigger || block.GetComponent<Rigidbody2D>() != null){
						continue;
					}
					Vector3 centre = block.transform.position;
					Vector2 blockSize = half(block);
					float top = centre.y + blockSize.y;
					if (v.y <= 0 && Math.Abs(p.x - centre.x) < size.x + blockSize.x && bottom >= top - 0.001f && newBottom <= top){
						p.y = Math.Max(p.y, top + size.y);
						touching.Add(block);
					}
				}
				if (touching.Count > 0){
					v.y = 0;
				}
				o.transform.position = p;
				body.velocity = v;

				List<MonoBehaviour> targets = scripts(o.transform.children.Select(c => c.gameObject).Prepend(o));
				foreach (GameObject block in touching.Except(body.touching)){
					call(targets, "OnCollisionEnter2D", new Collision2D());
				}
				foreach (GameObject block in body.touching.Except(touching)){
					call(targets, "OnCollisionExit2D", new Collision2D());
				}
				body.touching = touching;
			}
		}
	}
}
