/*
 * Drives a key-rebinding button whose first child's Text shows one of three bindings, jump, left
 * or right, held on the CharacterScript of the object tagged Player. Calling startSettingControl
 * raises a waiting flag. While it is up, Update shows "press any key", passes the chosen binding
 * through setControl every frame and stores the result back. setControl returns the listed key
 * that went down this frame, or the binding unchanged, and lowers the flag on a listed key, a
 * mouse button or Escape. Once the flag is down, Update shows the binding's KeyCode name after a
 * label prefix.
 */
using UnityEngine;
using UnityEngine.UI;

public class setControlScript : MonoBehaviour {

		/// <summary>
		/// Selects which binding this button edits; public, so each instance is set in the
		/// Inspector, and Start reduces them to one true flag.
		/// </summary>
		public bool isJumpControl;
        public bool isLeftControl;
        public bool isRightControl;
        /// <summary>
        /// Start requires an object tagged Player that carries CharacterScript; Update fetches that
        /// component again on every access, both to read and to write a binding.
        /// </summary>
        private GameObject character;

        /// <summary>
        /// Although public, Start overwrites it with the first child's Text, so a value assigned in
        /// the Inspector does not last.
        /// </summary>
        public Text buttonText;
        /// <summary>
        /// True from startSettingControl until the frame setControl sees a listed key, a mouse
        /// button or Escape; it decides whether Update polls input or shows the stored binding.
        /// </summary>
        private bool settingControl;
	// Use this for initialization
	void Start () {

        // Requires a child at index 0 carrying a Text component; this is the only text Update
        // writes to.
        buttonText = gameObject.transform.GetChild(0).gameObject.GetComponent<Text>();
        // Looked up once; if the Player object is later replaced, this reference is not refreshed.
        character = GameObject.FindGameObjectWithTag("Player");

        // Makes the flags exclusive so Update edits one binding: jump and left both set leaves
        // only jump, and left with right leaves only left.
        if (isJumpControl){
            isLeftControl = false;
            isRightControl = false;
        }

        // Right stays true only when neither jump nor left is set.
        if (isLeftControl){
            isRightControl = false;
        }
		
	}
	
	// Update is called once per frame
	void Update () {

        // The label is rebuilt from scratch every frame, so it always reflects the current binding
        // rather than a cached one.
        string currentControlText = string.Empty;

        // setControl is called every frame while waiting and its result is stored at once; until
        // a key is read it hands back the current binding, which so stays.
        if (settingControl){
            // The text is chosen before setControl runs, so in the frame a key is accepted the
            // label still reads "press any key"; the new key name appears from the next frame on.
            currentControlText = "press any key";
            if (isJumpControl)
            {
                // After Start, at most one of these three calls runs per frame. Each passes the
                // current binding in and writes back whatever comes out, so a frame with no
                // accepted key rewrites the same value. With no flag set, nothing here runs and
                // settingControl stays true once raised.
                character.GetComponent<CharacterScript>().Up = setControl(character.GetComponent<CharacterScript>().Up);
            }

            if (isLeftControl)
            {
                character.GetComponent<CharacterScript>().Left = setControl(character.GetComponent<CharacterScript>().Left);
            }

            if (isRightControl)
            {
                character.GetComponent<CharacterScript>().Right = setControl(character.GetComponent<CharacterScript>().Right);
            }
        }else{
            // The KeyCode's enum name is shown as is: a top-row 1 reads "Alpha1", the space bar
            // reads "Space".
            if(isJumpControl){
                currentControlText = character.GetComponent<CharacterScript>().Up.ToString();
            }

            if (isLeftControl){
                currentControlText = character.GetComponent<CharacterScript>().Left.ToString();
            }

            if (isRightControl){
                currentControlText = character.GetComponent<CharacterScript>().Right.ToString();
            }
        }

        // Prefix plus text, e.g. "Jump button:press any key" while waiting or "Jump button:W"
        // afterwards; with no flag set, buttonText keeps its previous text.
        if(isJumpControl){
            buttonText.text = "Jump button:"+currentControlText;
        }

        if (isLeftControl)
        {
            buttonText.text = "Left button:" + currentControlText;
        }

        if (isRightControl)
        {
            buttonText.text = "Right button:" + currentControlText;
        }
		
	}


    /// <summary>
    /// Public and parameterless, so it can be the target of a UI event. Only the flag changes here;
    /// the label switches and polling starts on the next Update.
    /// </summary>
    public void startSettingControl()
    {
        settingControl = true;
    }

    /// <summary>
    /// Returns the key pressed this frame from a fixed list, or the given current binding if none
    /// of them went down. Any key in the list also ends waiting by clearing settingControl. Keys
    /// not in the list are ignored and waiting goes on.
    /// </summary>
    KeyCode setControl(KeyCode key){
        // The checks have no else, so every one runs even after a match, and when several listed
        // keys go down in one frame the last one checked wins: Q and Space together give Space.
        // Input.GetKeyDown is true only in the frame a key goes down, so a key already held when
        // waiting began is not taken until pressed again.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            key = KeyCode.Q;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            key = KeyCode.W;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.E))
        {
            key = KeyCode.E;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            key = KeyCode.R;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.T))
        {
            key = KeyCode.T;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Y))
        {
            key = KeyCode.Y;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.U))
        {
            key = KeyCode.U;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.I))
        {
            key = KeyCode.I;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.O))
        {
            key = KeyCode.O;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.P))
        {
            key = KeyCode.P;
            settingControl = false;
        }

        // Letters are checked in keyboard row order, which matters only for the tie rule: A and L
        // in one frame return L.
        if (Input.GetKeyDown(KeyCode.A))
        {
            key = KeyCode.A;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            key = KeyCode.S;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            key = KeyCode.D;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F))
        {
            key = KeyCode.F;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.G))
        {
            key = KeyCode.G;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.H))
        {
            key = KeyCode.H;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.J))
        {
            key = KeyCode.J;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.K))
        {
            key = KeyCode.K;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.L))
        {
            key = KeyCode.L;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Z))
        {
            key = KeyCode.Z;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.X))
        {
            key = KeyCode.X;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.C))
        {
            key = KeyCode.C;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.V))
        {
            key = KeyCode.V;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            key = KeyCode.B;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.N))
        {
            key = KeyCode.N;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.M))
        {
            key = KeyCode.M;
            settingControl = false;
        }

        // Space is accepted as a binding like any letter; the label then reads, for example, "Jump
        // button:Space".
        if (Input.GetKeyDown(KeyCode.Space))
        {
            key = KeyCode.Space;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.BackQuote))
        {
            key = KeyCode.BackQuote;
            settingControl = false;
        }

        // The top-row digits are Alpha0 to Alpha9 and stay separate from Keypad1 to Keypad9 below,
        // so the two 1 keys give different bindings.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            key = KeyCode.Alpha1;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            key = KeyCode.Alpha2;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            key = KeyCode.Alpha3;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            key = KeyCode.Alpha4;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            key = KeyCode.Alpha5;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            key = KeyCode.Alpha6;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            key = KeyCode.Alpha7;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            key = KeyCode.Alpha8;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            key = KeyCode.Alpha9;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            key = KeyCode.Alpha0;
            settingControl = false;
        }

        // Backspace is taken as a binding, not as a cancel; only the mouse buttons and Escape end
        // waiting without changing the key.
        if (Input.GetKeyDown(KeyCode.Minus))
        {
            key = KeyCode.Minus;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Equals))
        {
            key = KeyCode.Equals;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Backspace))
        {
            key = KeyCode.Backspace;
            settingControl = false;
        }

        // These symbol codes are checked after the digits, so if Alpha1 and Exclaim both go down
        // in one frame, Exclaim is returned.
        if (Input.GetKeyDown(KeyCode.Exclaim))
        {
            key = KeyCode.Exclaim;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.At))
        {
            key = KeyCode.At;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Hash))
        {
            key = KeyCode.Hash;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Dollar))
        {
            key = KeyCode.Dollar;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Caret))
        {
            key = KeyCode.Caret;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Ampersand))
        {
            key = KeyCode.Ampersand;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Asterisk))
        {
            key = KeyCode.Asterisk;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftParen))
        {
            key = KeyCode.LeftParen;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.RightParen))
        {
            key = KeyCode.RightParen;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Underscore))
        {
            key = KeyCode.Underscore;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Plus))
        {
            key = KeyCode.Plus;
            settingControl = false;
        }

        // Tab is stored as a binding; it does not move focus to another button here.
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            key = KeyCode.Tab;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftBracket))
        {
            key = KeyCode.LeftBracket;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.RightBracket))
        {
            key = KeyCode.RightBracket;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Backslash))
        {
            key = KeyCode.Backslash;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Semicolon))
        {
            key = KeyCode.Semicolon;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Colon))
        {
            key = KeyCode.Colon;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Quote))
        {
            key = KeyCode.Quote;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.DoubleQuote))
        {
            key = KeyCode.DoubleQuote;
            settingControl = false;
        }

        // Return is accepted as the new binding rather than confirming or cancelling, and
        // KeypadEnter, checked later, is a separate code.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            key = KeyCode.Return;
            settingControl = false;
        }

        // Left and right modifiers are distinct codes and each is stored exactly as pressed, e.g.
        // RightControl shows as "RightControl".
        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            key = KeyCode.LeftShift;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Comma))
        {
            key = KeyCode.Comma;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Slash))
        {
            key = KeyCode.Slash;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.RightShift))
        {
            key = KeyCode.RightShift;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftControl))
        {
            key = KeyCode.LeftControl;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftAlt))
        {
            key = KeyCode.LeftAlt;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.RightAlt))
        {
            key = KeyCode.RightAlt;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Menu))
        {
            key = KeyCode.Menu;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.RightControl))
        {
            key = KeyCode.RightControl;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Greater))
        {
            key = KeyCode.Greater;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Question))
        {
            key = KeyCode.Question;
            settingControl = false;
        }

        // The function keys F1 to F12 are each accepted as a binding and shown by their names,
        // "F1" to "F12".
        if (Input.GetKeyDown(KeyCode.F1))
        {
            key = KeyCode.F1;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F2))
        {
            key = KeyCode.F2;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F3))
        {
            key = KeyCode.F3;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F4))
        {
            key = KeyCode.F4;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F5))
        {
            key = KeyCode.F5;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F6))
        {
            key = KeyCode.F6;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F7))
        {
            key = KeyCode.F7;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F8))
        {
            key = KeyCode.F8;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F9))
        {
            key = KeyCode.F9;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F10))
        {
            key = KeyCode.F10;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F11))
        {
            key = KeyCode.F11;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.F12))
        {
            key = KeyCode.F12;
            settingControl = false;
        }

        // Lock and navigation keys are bindings too; pressing CapsLock, for example, stores
        // CapsLock and ends waiting.
        if (Input.GetKeyDown(KeyCode.Print))
        {
            key = KeyCode.Print;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.ScrollLock))
        {
            key = KeyCode.ScrollLock;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.CapsLock))
        {
            key = KeyCode.CapsLock;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Break))
        {
            key = KeyCode.Break;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Insert))
        {
            key = KeyCode.Insert;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Home))
        {
            key = KeyCode.Home;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.PageUp))
        {
            key = KeyCode.PageUp;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Delete))
        {
            key = KeyCode.Delete;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.End))
        {
            key = KeyCode.End;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.PageDown))
        {
            key = KeyCode.PageDown;
            settingControl = false;
        }

        // Arrow keys give names such as "LeftArrow", so binding left to it shows "Left
        // button:LeftArrow".
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            key = KeyCode.UpArrow;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            key = KeyCode.LeftArrow;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            key = KeyCode.DownArrow;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            key = KeyCode.RightArrow;
            settingControl = false;
        }

        // Numlock and the keypad operators are codes separate from the main-row Minus, Plus and
        // Slash.
        if (Input.GetKeyDown(KeyCode.Numlock))
        {
            key = KeyCode.Numlock;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.KeypadDivide))
        {
            key = KeyCode.KeypadDivide;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.KeypadMultiply))
        {
            key = KeyCode.KeypadMultiply;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.KeypadMinus))
        {
            key = KeyCode.KeypadMinus;
            settingControl = false;
        }

        // Keypad digits start at Keypad1 here; each is stored under its own name, e.g. "Keypad5".
        if (Input.GetKeyDown(KeyCode.Keypad1))
        {
            key = KeyCode.Keypad1;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad2))
        {
            key = KeyCode.Keypad2;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad3))
        {
            key = KeyCode.Keypad3;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad4))
        {
            key = KeyCode.Keypad4;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad5))
        {
            key = KeyCode.Keypad5;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad6))
        {
            key = KeyCode.Keypad6;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad7))
        {
            key = KeyCode.Keypad7;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad8))
        {
            key = KeyCode.Keypad8;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Keypad9))
        {
            key = KeyCode.Keypad9;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.KeypadPlus))
        {
            key = KeyCode.KeypadPlus;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.KeypadEnter))
        {
            key = KeyCode.KeypadEnter;
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.KeypadPeriod))
        {
            key = KeyCode.KeypadPeriod;
            settingControl = false;
        }

        // Mouse buttons end waiting without choosing a key, so the current binding is returned and
        // kept.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // Only the flag changes, so if a listed key also went down this frame, that key is
            // still returned: clicking while pressing Q binds Q.
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Mouse1))
        {
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Mouse2))
        {
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Mouse3))
        {
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Mouse4))
        {
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Mouse5))
        {
            settingControl = false;
        }

        if (Input.GetKeyDown(KeyCode.Mouse6))
        {
            settingControl = false;
        }

        // Escape also ends waiting and returns the current binding, so the earlier key stays.
        if(Input.GetKeyDown(KeyCode.Escape)){
            settingControl = false;
        }
        // Since the binding is passed by value, the change takes effect only because Update
        // assigns this result back to CharacterScript.
        return key;

    }
}
