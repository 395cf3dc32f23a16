using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static frame loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Start
{
	// The zombie game's menu (level 1) as the start command builds it, after its first frame.
	public static void Menu()
	{
		Engine.Reset();
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", Scene.Menu);
		Engine.LoadLevelNow(1);
		Engine.Frame();
	}

	// A click on the control with this label, and the frame that draws what it changed.
	public static void Click(string label, int n = 1)
	{
		Assert.True(Engine.Shows(label), label + " is not drawn");
		Engine.Click(label, n);
		Engine.Run(2 * Engine.Step);
	}

	public static bool Logged(string line) { return Engine.Log.Any(l => l.StartsWith(line)); }

	// No script threw on the path the test drove (the engine logs an exception and goes on).
	public static void NoErrors() { Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Error")); }
}

public class J0_Start
{
	[Fact]
	public void J0_the_menu_starts_on_the_profile_and_SAVE_opens_the_main_menu()
	{
		Start.Menu();
		Assert.True(Engine.Shows("SAVE"));
		Assert.False(Engine.Shows("Multiplayer"));
		Start.Click("SAVE");
		Assert.False(Engine.Shows("SAVE"));
		Assert.True(Engine.Shows("Multiplayer") && Engine.Shows("Single Player") && Engine.Shows("Options"));
		Start.NoErrors();
	}
}
