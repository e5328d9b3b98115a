// Each test plays the example's scenes with typed lines, as a player would.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example through Game.Start and Game.Run as a player would, then checks Show's text or
/// Engine's objects. play with a platform restarts the engine, while play with lines alone
/// continues the current run, so one test can chain several runs. All tests share the static engine
/// state, which is why the assembly turns off parallel tests.
/// </summary>
public class GameTests {

	static string play (RuntimePlatform platform, params string[] lines){
		Game.Start(platform);
		return play(lines);
	}

	//plays the lines on; gives back what the last "show" printed
	static string play (params string[] lines){
		string screen = "";
		foreach (string line in lines){
			string shown = Game.Run(line);
			// A line without show returns an empty string, so the earlier screen is kept and the
			// last non-empty one is returned.
			screen = shown == "" ? screen : shown;
		}
		return screen;
	}

	static GameObject find (string name){
		return Engine.objects.Find(o => o.name == name);
	}

	[Fact]
	public void ChoosingACharacterLoadsTheWorldWithItsSprite (){
		Assert.Contains("character: Rock at", play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "show"));
		Assert.Contains("character: Flower at", play(RuntimePlatform.LinuxPlayer, "click Be a Flower", "show"));
	}

	[Fact]
	public void RebindingTakesTheKeyPressedAndAMouseButtonKeepsTheEarlierKey (){
		// Android is used so that Escape opens the menu; on a desktop it quits, as the later
		// Escape test checks.
		string screen = play(RuntimePlatform.Android, "click Be a Rock", "Escape", "click Controls", "click Jump control", "KeypadPeriod", "show");
		Assert.Contains("text: Jump button:KeypadPeriod", screen);
		Assert.Contains("text: Jump button:UpArrow", play(RuntimePlatform.Android, "click Be a Rock", "Escape", "click Controls", "click Jump control", "Mouse0", "show"));
	}

	static Rigidbody2D body => find("character").GetComponent<Rigidbody2D>();

	//the blocks in the column below a tile
	static GameObject[] under (GameObject tile){
		// Finds blocks carrying a MineingScript within 0.01 of the tile's x and below it; the
		// prefabs also carry one but are not in Engine.objects.
		return Engine.objects.Where(o => o.GetComponent<MineingScript>() != null && System.Math.Abs(o.transform.position.x - tile.transform.position.x) < .01f && o.transform.position.y < tile.transform.position.y).ToArray();
	}

	[Fact]
	public void ArrowKeysWalkAndGrowTheTerrainRange (){
		// Thirty idle frames come before RightArrow is held for ten; range, set to 10 by Scenes,
		// must then equal 12 to three decimals.
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "RightArrow x10");
		float x = body.transform.position.x;
		Assert.True(x > .8f && body.velocity.x > 4.5f);
		Assert.Equal(12, find("generation").GetComponent<grassGenScript>().range, 3);
		Game.Run("LeftArrow x5");
		Assert.True(body.transform.position.x < x && body.velocity.x < -4.5f);
	}

	[Fact]
	public void UpJumpsOnlyFromTheGround (){
		// After a jump and five frames, a second UpArrow in the air must not raise the velocity,
		// but after 80 more frames one on the ground must.
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "UpArrow", "x5");
		float rising = body.velocity.y;
		Assert.True(body.transform.position.y > 1 && rising > 0);
		Game.Run("UpArrow");
		Assert.True(body.velocity.y < rising);
		Game.Run("x80");
		Game.Run("UpArrow");
		Assert.True(body.velocity.y > 5);

		//the tile left behind is mined while the character still stands on the next one
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "RightArrow x3", "Mouse0", "", "UpArrow");
		Assert.True(body.velocity.y > 5);
	}

	[Fact]
	public void TerrainGrowsOnBothSidesWithTwentyBlocksUnderEachTile (){
		// After twelve frames, ten tiles are expected on each side, neighbouring heights must
		// differ by less than one 0.64 block, and each tile must have twenty blocks below it.
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x12");
		GameObject[] right = Engine.objects.Where(o => o.name == "grass(Clone)" && o.transform.position.x > 0).ToArray();
		Assert.Equal(10, right.Length);
		Assert.Equal(10, Engine.objects.Count(o => o.name == "grass(Clone)" && o.transform.position.x < 0));
		for (int i = 1; i < right.Length; i++){
			Assert.True(System.Math.Abs(right[i].transform.position.y - right[i - 1].transform.position.y) < .65f);
		}
		Assert.Equal(20, under(right[3]).Length);
	}

	[Fact]
	public void LeftClickMinesTheBlockUnderThePointer (){
		Assert.Contains("text: 2 Grass: 1", play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "mouse 0 0", "Mouse0", "show"));
		Assert.DoesNotContain(Engine.objects, o => o.name == "grass" && o.GetComponent<MineingScript>() != null);
	}

	[Fact]
	public void RightClickPlacesTheCurrentBlock (){
		// Mines the origin grass, selects it with Alpha2, then right-clicks at (1, 1.5), where the
		// placed block must land at (1.28, 1.28).
		string screen = play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "mouse 0 0", "Mouse0", "Alpha2", "mouse 1 1.5", "Mouse1", "show");
		Assert.Contains("text: Current Block: grass", screen);
		Assert.Contains("text: 2 Grass: 0", screen);
		Vector3 placed = find("placed_grass(Clone)").transform.position;
		Assert.Equal(1.28f, placed.x, .01f);
		Assert.Equal(1.28f, placed.y, .01f);
	}

	[Fact]
	public void InventoryLabelsStartAtZero (){
		string screen = play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "show");
		Assert.Contains("text: 1 Stone: 0\ntext: 2 Grass: 0\ntext: 3 CoalOre: 0", screen);
	}

	[Fact]
	public void EscapeOnAPhoneOpensThePausingMenuWhoseButtonsGoBetweenFrames (){
		string screen = play(RuntimePlatform.Android, "click Be a Rock", "Escape show");
		Assert.Contains("timeScale 0", screen);
		Assert.Contains("button: Controls", screen);
		screen = Game.Run("click Controls show");
		Assert.Contains("button: Back", screen);
		Assert.Contains("button: Jump control", screen);
		Assert.DoesNotContain("button: Controls", screen);
		Assert.Contains("button: Controls", Game.Run("click Back show"));
		screen = Game.Run("click Close show");
		Assert.Contains("timeScale 1", screen);
		Assert.DoesNotContain("button: Close", screen);
		// play with lines keeps the run, so Escape reopens the menu; the empty line then releases
		// Escape so the next one counts as a fresh press and closes it.
		Assert.Contains("timeScale 0", play("Escape show"));
		Assert.Contains("timeScale 1", play("", "Escape show"));
	}

	[Fact]
	public void AControlsButtonBindsTheNextKey (){
		Assert.Contains("text: Jump button:press any key", play(RuntimePlatform.Android, "click Be a Rock", "x30", "Escape", "click Controls", "click Jump control", "show"));
		Assert.Contains("text: Jump button:K", play("K", "show"));
		Game.Run("Escape");
		Game.Run("K");
		Assert.True(body.velocity.y > 5);
	}

	[Fact]
	public void PhoneButtonsActWhileHeldAndHideOffThePhone (){
		play(RuntimePlatform.Android, "click Be a Rock", "x30");
		Vector3 right = find("right").transform.position;
		// One frame with Mouse0 held over the right pad must give the scene's speed of 5 as
		// velocity.
		Game.Run($"Mouse0 mouse {right.x} {right.y}");
		Assert.Equal(5f, body.velocity.x);
		Vector3 stone = find("stone").transform.position;
		Assert.Contains("text: Current Block: stone", Game.Run($"Mouse0 mouse {stone.x} {stone.y} show"));

		Assert.DoesNotContain("button: right", play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "Mouse0 mouse 1.28 2.54 show"));
		Assert.Equal(0f, body.velocity.x);
	}

	[Fact]
	public void EscapeOnADesktopAndTheMenusExitQuit (){
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x2", "Escape");
		Assert.True(Engine.quit);
		play(RuntimePlatform.Android, "click Be a Rock", "x2", "Escape", "click Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlacingSnapsToTheGridOnBothSidesAndNeedsTheBlock (){
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "mouse 0 0", "Mouse0", "Alpha2", "mouse -1 -1.1", "Mouse1");
		Vector3 placed = find("placed_grass(Clone)").transform.position;
		Assert.Equal(-1.28f, placed.x, .01f);
		Assert.Equal(-1.28f, placed.y, .01f);
		// Alpha1 selects stone, of which none is held, so the right-click must add no object.
		int blocks = Engine.objects.Count;
		Game.Run("Alpha1");
		Game.Run("mouse 1 1.5");
		Game.Run("Mouse1");
		Assert.Equal(blocks, Engine.objects.Count);
	}

	[Fact]
	public void MiningCountsBlocksByName (){
		// Mines and places the origin grass, then mines the placed block back, so the grass count
		// returns to 1 before a block under a generated tile is mined.
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock", "x30", "mouse 0 0", "Mouse0", "Alpha2", "mouse 1 1.5", "Mouse1", "", "mouse 1.28 1.28", "Mouse0");
		GameObject block = under(find("grass(Clone)"))[0];
		Vector3 p = block.transform.position;
		string screen = play($"mouse {p.x} {p.y}", "Mouse0", "show");
		Assert.Contains("text: 2 Grass: 1", screen);
		Assert.Contains(block.name.StartsWith("stone") ? "text: 1 Stone: 1" : "text: 3 CoalOre: 1", screen);
	}

	[Fact]
	public void ACoalFrequencyOfAHundredPutsOnlyCoalOreUnderATile (){
		play(RuntimePlatform.LinuxPlayer, "click Be a Rock");
		((GameObject)Resources.Load("grass/grass")).GetComponent<StoneGenScript>().coalOreFrequency = 100;
		// The frequency is set on the prefab after world is built but before any frame has run its
		// scripts, so tiles cloned from then on copy the new value.
		Game.Run("x3");
		Assert.Equal(20, under(find("grass(Clone)")).Count(block => block.name == "coalOre_prefab(Clone)"));
	}
}
