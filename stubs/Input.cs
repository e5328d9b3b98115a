// Stand-in for the Unity engine: keys, the input of a frame, time, the platform and random numbers.
using System.Collections.Generic;

namespace UnityEngine {

	//the keys that the game's scripts name
	public enum KeyCode {
		None,
		A, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, Ampersand,
		Asterisk, At, B, BackQuote, Backslash, Backspace, Break, C, CapsLock, Caret, Colon, Comma, D,
		Delete, Dollar, DoubleQuote, DownArrow, E, End, Equals, Escape, Exclaim, F, F1, F10, F11, F12,
		F2, F3, F4, F5, F6, F7, F8, F9, G, Greater, H, Hash, Home, I, Insert, J, K, Keypad1, Keypad2,
		Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadDivide, KeypadEnter,
		KeypadMinus, KeypadMultiply, KeypadPeriod, KeypadPlus, L, LeftAlt, LeftArrow, LeftBracket,
		LeftControl, LeftParen, LeftShift, M, Menu, Minus, Mouse0, Mouse1, Mouse2, Mouse3, Mouse4,
		Mouse5, Mouse6, N, Numlock, O, P, PageDown, PageUp, Period, Plus, Print, Q, Question, Quote, R,
		Return, RightAlt, RightArrow, RightBracket, RightControl, RightParen, RightShift, S,
		ScrollLock, Semicolon, Slash, Space, T, Tab, U, Underscore, UpArrow, V, W, X, Y, Z
	}

	public enum RuntimePlatform {
		WindowsEditor, WindowsPlayer, OSXEditor, OSXPlayer, LinuxPlayer, Android
	}

	//the engine sets the keys held this frame and the last, and the pointer in world units
	public static class Input {

		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> before = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey (KeyCode key){
			return held.Contains(key);
		}

		//true on the first frame that holds the key
		public static bool GetKeyDown (KeyCode key){
			return held.Contains(key) && !before.Contains(key);
		}
	}

	public static class Time {

		public static float timeScale = 1;
	}

	public static class Application {

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		//the run ends after this frame
		public static void Quit (){
			Engine.quit = true;
		}

		//the scene loads after this frame
		public static void LoadLevel (string name){
			Engine.level = name;
		}
	}

	public static class Random {

		static System.Random generator = new System.Random();

		//the upper bound is excluded
		public static int Range (int min, int max){
			return generator.Next(min, max);
		}
	}
}
