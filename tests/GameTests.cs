// Each test plays the example's scenes with typed lines, as a player would.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	//starts the game and plays the lines; gives back what the last "show" printed
	static string play (RuntimePlatform platform, params string[] lines){
		Game.Start(platform);
		string screen = "";
		foreach (string line in lines){
			string shown = Game.Run(line);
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
	public void RebindingTakesTheKeyPressedAndAMouseButtonLeavesTheControlUnbound (){
		string screen = play(RuntimePlatform.Android, "click Be a Rock", "Escape", "click Controls", "click Jump control", "KeypadPeriod", "show");
		Assert.Contains("text: Jump button:KeypadPeriod", screen);
		Assert.Contains("text: Jump button:None", play(RuntimePlatform.Android, "click Be a Rock", "Escape", "click Controls", "click Jump control", "Mouse0", "show"));
	}
}
