// The host's part of the game: starts the engine stand-in on the scene "menu" and plays typed
// lines, one frame a line; README.md lists the words.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the example from typed lines. Start sets the invariant culture, which float.Parse needs
/// to read "1.5", so it must run before Run. It also sets the platform, registers the menu and
/// world builders with Engine and loads menu. Run turns one line into held keys, a pointer, a
/// button name, a frame count and a show flag, then plays that many frames. Show renders what is
/// visible as text, and Main feeds standard input to Run until input ends or Engine.quit is set.
/// </summary>
public static class Game {

	static void Main (string[] args){
		// The first argument must spell a RuntimePlatform name exactly, or Enum.Parse throws; with
		// no argument LinuxPlayer is used.
		Start(args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.LinuxPlayer);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null){
			Console.Write(Run(line));
		}
	}

	public static void Start (RuntimePlatform platform){
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.platform = platform;
		Engine.scenes["menu"] = Scenes.menu;
		Engine.scenes["world"] = Scenes.world;
		Engine.Start("menu");
	}

	//plays one line and gives back what "show" printed
	public static string Run (string line){
		List<KeyCode> keys = new List<KeyCode>();
		// Starts where the last frame left the pointer, so a line without "mouse" keeps it in
		// place.
		Vector2 pointer = Input.mousePosition;
		string click = null;
		int times = 1;
		bool show = false;
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < words.Length; i++){
			// Takes the two following numbers; with fewer, "mouse" falls through to the
			// unknown-word report.
			if (words[i] == "mouse" && i + 2 < words.Length){
				pointer = new Vector2(float.Parse(words[++i]), float.Parse(words[++i]));
			}else if (words[i] == "click"){
				List<string> name = new List<string>();
				// The name runs until the next known word, so "click Be a Rock show" clicks "Be a
				// Rock" and also sets show; "a" stays in the name because IsDefined matches
				// KeyCode names case-sensitively.
				while (i + 1 < words.Length && !known(words[i + 1])){
					name.Add(words[++i]);
				}
				click = string.Join(" ", name);
			}else if (words[i] == "show"){
				show = true;
			}else if (repeat(words[i])){
				times = int.Parse(words[i].Substring(1));
			}else if (Enum.IsDefined(typeof(KeyCode), words[i])){
				keys.Add(Enum.Parse<KeyCode>(words[i]));
			}else{
				Console.Error.WriteLine("unknown word: " + words[i]);
			}
		}

		StringBuilder screen = new StringBuilder();
		// Every frame of the line holds the same keys, so GetKeyDown is true only on the first of
		// them; a later line without the key releases it.
		for (int n = 0; n < times && !Engine.quit; n++){
			if (click != null){
				press(click);
			}
			Engine.Frame(keys, pointer);
			if (show){
				screen.Append(Show());
			}
		}
		return screen.ToString();
	}

	static bool repeat (string word){
		// An x and one or more digits, as in x30; a later count on the same line replaces an
		// earlier one.
		return word.Length > 1 && word[0] == 'x' && word.Skip(1).All(char.IsDigit);
	}

	static bool known (string word){
		return word == "mouse" || word == "click" || word == "show" || repeat(word) || Enum.IsDefined(typeof(KeyCode), word);
	}

	static bool shows (GameObject o){
		// A zero x scale on the object or any parent counts as hidden.
		return o.transform.lossyScale.x != 0;
	}

	static void press (string name){
		GameObject button = Scenes.buttons.Keys.FirstOrDefault(b => b.name == name && shows(b));
		if (button == null){
			Console.Error.WriteLine("no button shows named " + name);
		}else{
			Scenes.buttons[button]();
		}
	}

	//the labels and buttons that show, the character and the cells around it
	public static string Show (){
		StringBuilder screen = new StringBuilder($"timeScale {Time.timeScale}\n");
		Dictionary<(int, int), char> cells = new Dictionary<(int, int), char>();
		foreach (GameObject o in Engine.objects.Where(shows)){
			Text text = o.GetComponent<Text>();
			BoxCollider2D box = o.GetComponent<BoxCollider2D>();
			if (text != null){
				screen.AppendLine("text: " + text.text);
			}
			if (Scenes.buttons.ContainsKey(o)){
				screen.AppendLine("button: " + o.name);
			}
			if (box != null && box.isTrigger){
				screen.AppendLine($"button: {o.name} at {point(o.transform.position)}");
			}else if (box != null && o.GetComponent<Rigidbody2D>() == null){
				// A later object on the same cell overwrites an earlier one; bodies are left out,
				// so the character appears only as @.
				cells[(cell(o.transform.position.x), cell(o.transform.position.y))] = o.name.StartsWith("stone") ? 'S' : o.name.StartsWith("coal") ? 'C' : 'G';
			}
		}

		GameObject character = GameObject.FindGameObjectWithTag("Player");
		if (character != null){
			Vector3 p = character.transform.position;
			Sprite sprite = character.GetComponent<SpriteRenderer>().sprite;
			screen.AppendLine($"character: {sprite?.name ?? "no sprite"} at {point(p)}, velocity {point(character.GetComponent<Rigidbody2D>().velocity)}");
			int x = cell(p.x), y = cell(p.y);
			// With the character at y 1, which is cell 2, the rows run from 6 down to -2, labelled
			// 3.84 to -1.28.
			screen.AppendLine($"map, 0.64 a cell, x from {(x - 8) * .64f:0.00} to {(x + 8) * .64f:0.00}, @ the character:");
			for (int row = y + 4; row >= y - 4; row--){
				char[] line = Enumerable.Range(x - 8, 17).Select(column => column == x && row == y ? '@' : cells.GetValueOrDefault((column, row), '.')).ToArray();
				screen.AppendLine($"{row * .64f,6:0.00} {new string(line)}");
			}
		}
		return screen.ToString();
	}

	static int cell (float v){
		// 1 / 0.64 is 1.5625, so y 1 falls in cell 2; an exact half cell goes to the even
		// neighbour.
		return (int)Math.Round(v / .64f);
	}

	static string point (Vector2 v){
		return $"({v.x:0.00}, {v.y:0.00})";
	}
}
