// The example's scenes "menu" and "world" and the Resources prefabs, built in code in place of the
// Unity scene files and prefabs, as the game's scripts expect them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes in code, for Engine to call by name on each load. menu makes a kept object
/// holding a menuScript and two buttons bound to its methods. That object is kept in a static
/// field, so world can hand it to the character. world makes the block prefabs, the terrain root,
/// the character, the labels, the phone pads, the camera and a closed pause menu, and wires them
/// into the scripts' fields. The static buttons map, refilled by each scene, is what Game reads to
/// list and press UI buttons.
/// </summary>
public static class Scenes {

	//the scene's values
	const int speed = 5;
	const int jumpForce = 300;
	const float range = 10;
	const int RandomRange = 6;
	const float coalOreFrequency = 10;
	/// <summary>
	/// One unit above the first grass tile, which is cloned at the origin.
	/// </summary>
	static readonly Vector3 start = new Vector3(0, 1, 0);

	//the UI buttons of the scene and what a click on each calls
	public static Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();

	//the character choice, kept through the load of "world"
	static menuScript chosen;

	public static void menu (){
		// Engine has already removed the previous scene's objects, so their entries must go too.
		buttons.Clear();
		GameObject choice = new GameObject("character choice");
		chosen = choice.AddComponent<menuScript>();
		UnityEngine.Object.DontDestroyOnLoad(choice);
		button(null, "Be a Rock", chosen.BeARock);
		button(null, "Be a Flower", chosen.BeAFlower);
	}

	public static void world (){
		buttons.Clear();
		GameObject generation = new GameObject("generation");
		grassGenScript gen = generation.AddComponent<grassGenScript>();
		gen.RandomRange = RandomRange;
		gen.range = range;
		inventoryScript inventory = new GameObject("inventory").AddComponent<inventoryScript>();

		//prefabs
		GameObject grass = prefab("grass/grass", inventory);
		grass.AddComponent<StoneGenScript>().coalOreFrequency = coalOreFrequency;
		prefab("grass/placed_grass", inventory);
		prefab("stone/stone_prefab", inventory);
		prefab("coal/coalOre_prefab", inventory);
		GameObject first = (GameObject)UnityEngine.Object.Instantiate(grass, new Vector3(0, 0, 0), Quaternion.identity);
		// Renamed so the tests can tell this first tile from the generated grass(Clone) tiles.
		first.name = "grass";
		first.transform.parent = generation.transform;

		//character
		GameObject character = new GameObject("character");
		character.tag = "Player";
		character.transform.position = start;
		// A half-height of 0.3 on a block whose top is at 0.32 leaves the character resting with
		// its centre at y 0.62.
		character.AddComponent<BoxCollider2D>().size = new Vector2(.6f, .6f);
		CharacterScript script = character.AddComponent<CharacterScript>();
		script.genScript = gen;
		script.Char = chosen;
		script.Right = KeyCode.RightArrow;
		script.Left = KeyCode.LeftArrow;
		script.Up = KeyCode.UpArrow;
		script.jumpForce = jumpForce;
		script.speed = speed;
		script.obj = character;
		script.objRenderer = character.AddComponent<SpriteRenderer>();
		script.objR = character.AddComponent<Rigidbody2D>();
		script.Rock = new Sprite { name = "Rock" };
		script.Flower = new Sprite { name = "Flower" };
		// Engine sends landing and leaving calls to the character and its children; the bottom
		// child's CharacterScript shares the character's body.
		new GameObject("top").transform.parent = character.transform;
		GameObject bottom = new GameObject("bottom");
		bottom.transform.parent = character.transform;
		CharacterScript feet = bottom.AddComponent<CharacterScript>();
		feet.objR = script.objR;

		//labels
		accessInventory access = new GameObject("inventory UI").AddComponent<accessInventory>();
		access.inventory = inventory;
		access.stoneCount = label(null, "stone count");
		access.grassCount = label(null, "grass count");
		access.coalOreCount = label(null, "coalOre count");
		placeScript hotbar = new GameObject("hotbar").AddComponent<placeScript>();
		hotbar.inventory = inventory;
		hotbar.CurrentBlockText = label(null, "current block");
		hotbar.generation = generation;

		//phone controls, a row above the character
		GameObject mobile = new GameObject("Mobile UI", typeof(RectTransform));
		MobileUIScript ui = mobile.AddComponent<MobileUIScript>();
		ui.Character = character;
		ui.MobileUI = (RectTransform)mobile.transform;
		// Only Android marks the pads as in use; the tests expect them to be hidden on desktop
		// platforms.
		ui.mobile = Application.platform == RuntimePlatform.Android;
		ui.scale = 1;
		string[] pads = { "left", "up", "right", "stone", "grass" };
		for (int i = 0; i < pads.Length; i++){
			GameObject pad = new GameObject(pads[i]);
			pad.transform.parent = mobile.transform;
			// The pads sit at x -1.28, 0, 1.28, 2.56 and 3.84 and 1.92 up, at z -1 so the engine's
			// lowest-z pointer pick prefers them over objects at z 0.
			pad.transform.localPosition = new Vector3((i - 1) * 1.28f, 1.92f, -1);
			BoxCollider2D box = pad.AddComponent<BoxCollider2D>();
			box.size = new Vector2(.64f, .64f);
			box.isTrigger = true;
			MobileUIScript control = pad.AddComponent<MobileUIScript>();
			// The up pad acts through the bottom child's script, and the others through the
			// character's.
			control.CharScript = pads[i] == "up" ? feet : script;
			control.Hotbar = hotbar;
		}

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<cameraScript>();

		//in-game menu, closed
		perstistingScript persisting = new GameObject("persisting").AddComponent<perstistingScript>();
		GameObject menu = new GameObject("menu");
		menu.tag = "menu";
		menu.layer = 9;
		child(menu, "canvas");
		child(menu, "background");
		// Back sits on the menu root, outside both frames.
		button(menu, "Back", persisting.Back);
		GameObject frame1 = child(menu, "frame 1");
		frame1.tag = "menuFrame1";
		button(frame1, "Controls", () => persisting.setMenuFrame(2));
		button(frame1, "Close", persisting.closeMenu);
		button(frame1, "Exit", persisting.exitGame);
		GameObject frame2 = child(menu, "frame 2");
		frame2.tag = "menuFrame2";
		foreach (string control in new[] { "Jump", "Left", "Right" }){
			GameObject setting = child(frame2, control + " control");
			setControlScript set = setting.AddComponent<setControlScript>();
			set.isJumpControl = control == "Jump";
			set.isLeftControl = control == "Left";
			set.isRightControl = control == "Right";
			// The control row itself is the button, and its Text child is named label.
			buttons[setting] = set.startSettingControl;
			label(setting, "label");
		}
	}

	static GameObject prefab (string path, inventoryScript inventory){
		// The name is what follows the first slash, so grass/placed_grass clones become
		// placed_grass(Clone); Show's S and C depend on these prefixes.
		GameObject block = new GameObject(path.Substring(path.IndexOf('/') + 1));
		block.AddComponent<BoxCollider2D>().size = new Vector2(.64f, .64f);
		block.AddComponent<MineingScript>().inventory = inventory;
		Engine.AddResource(path, block);
		return block;
	}

	static GameObject child (GameObject parent, string name){
		GameObject o = new GameObject(name, typeof(RectTransform));
		o.transform.parent = parent?.transform;
		return o;
	}

	static void button (GameObject parent, string name, Action click){
		buttons[child(parent, name)] = click;
	}

	static Text label (GameObject parent, string name){
		return child(parent, name).AddComponent<Text>();
	}
}
