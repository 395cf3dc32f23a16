// J2–J5: the zombie game's menu (profile, single player, host, join) on the scene example/Scene.cs builds,
// driven through GUI clicks, typing and frames; then the rules they rest on.
using UnityEngine;
using Xunit;

static class MenuScene
{
	public const string Mismatch = "Failed.\nThe server is running a different version of the game.";
	public const string Offline = "Failed.\nThe server is either full or offline.";

	public static criar_conectar Game { get { return (criar_conectar)Object.FindObjectOfType(typeof(criar_conectar)); } }

	// The menu scene after its first frame. Statics the scene's Starts leave alone are reset as a fresh run has them;
	// saved rank points, or another build in the inspector, need level 1 loaded again with them, as the game reloads it.
	public static criar_conectar Open(int rank = 0, string build = "1.0")
	{
		criar_conectar.falha_conectar = criar_conectar.criando_sala = false;
		criar_conectar.UltimoClique = 0f;
		Cenario_01.exiting_game_by_main_menu = false;
		OBJ_CUSTOMIZACAO_CHAR.rank_points_total = 0;
		ZOMBIES_KILLED_AND_BADGE.zombies_killed = ZOMBIES_KILLED_AND_BADGE.time_survived = 0;
		ZOMBIES_KILLED_AND_BADGE.badge_level = 1;
		Start.Menu();
		if (rank == 0 && build == "1.0") return Game;
		PlayerPrefs.SetInt("RANK_POINTS_PREF", rank);
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", () => { Scene.Menu(); Game.build = build; });
		return Reload();
	}

	public static criar_conectar Reload()
	{
		Engine.LoadLevelNow(1);
		Engine.Frame();
		return Game;
	}

	// From the profile to the host setup (host) or the single player setup.
	public static void Setup(bool host)
	{
		Start.Click("SAVE");
		if (host) { Start.Click("Multiplayer"); Start.Click("Host Game"); }
		else Start.Click("Single Player");
	}

	// The multiplayer screen: the server list, the address field and Join Server.
	public static void List()
	{
		Start.Click("SAVE");
		Start.Click("Multiplayer");
	}

	// Text into the first field drawn, and the frame that takes it (buttons drawn above the field read the old text).
	public static void Type(string text)
	{
		Engine.Type(text);
		Engine.Frame();
	}

	// Map arrows: on the host screen the third "<" / ">" pair (players, difficulty, map), on the single player screen the second.
	public static void Map(bool host, string arrow, int times)
	{
		for (int i = 0; i < times; i++) Start.Click(arrow, host ? 3 : 2);
	}

	// Start Game, once the half second between presses has passed.
	public static void StartGame()
	{
		Engine.Run(0.5f);
		Start.Click("Start Game");
	}

}

public class Menus
{
	[Fact]
	public void J2_profile_names_the_player_picks_a_class_saves_and_resets_the_score()
	{
		MenuScene.Open(rank: 2500);
		ZOMBIES_KILLED_AND_BADGE.zombies_killed = 100; // level 4 by the scene's ZOMBIES_KILLED_AND_BADGE (60–119 kills)
		Engine.Run(0.5f);
		Assert.True(Engine.Shows("Rank Points\n2500") && Engine.Shows("Level 4/10") && Engine.Shows("Thinker") && Engine.Shows("Infected Killed\n100"));
		Assert.True(Engine.Shows("Jason performs a 360 spin\ncausing damage in a circle"));
		MenuScene.Type("Christopher Lee");
		Start.Click("<");
		Assert.True(Engine.Shows("Christopher") && Engine.Shows("Elise fires faster for\na short period of time"));
		Start.Click(">");
		Start.Click(">");
		Assert.True(Engine.Shows("Walter fires a bullet\ncausing damage in a line"));
		Start.Click("SAVE");
		Assert.Equal("Christopher", PlayerPrefs.GetString("nome_player_salvo"));
		Assert.Equal("CLASS_PLAYER_SNIPER_01", PlayerPrefs.GetString("PREF_CLASS_PLAYER"));
		Assert.Equal(3, PlayerPrefs.GetInt("PREF_CLASS_PLAYER_INT"));
		Assert.False(Engine.Shows("SAVE"));
		Start.Click("YOU");
		Start.Click("Reset Score");
		Start.Click("No");
		Assert.True(PlayerPrefs.HasKey("nome_player_salvo") && Engine.Shows("Rank Points\n2500"));
		Start.Click("Reset Score");
		Start.Click("Yes");
		Assert.False(PlayerPrefs.HasKey("nome_player_salvo") || PlayerPrefs.HasKey("RANK_POINTS_PREF"));
		Assert.True(Engine.Shows("Rank Points\n0") && Engine.Shows("Level 1/10"));
		Start.NoErrors();
	}

	[Fact]
	public void J3_single_player_is_a_lone_unlisted_server_with_the_chosen_class()
	{
		MenuScene.Open();
		Assert.Contains(Engine.Drawn, d => d.text.StartsWith("EARLY ACCESS BUILD"));
		Start.Click(">");
		MenuScene.Setup(host: false);
		Start.Click(">");
		Assert.True(Engine.Shows("Difficulty\nScratches") && Engine.Shows("Red Arena"));
		MenuScene.StartGame();
		Engine.Run(2.5f);
		Assert.True(Start.Logged("InitializeServer 0 connections, port 25104"));
		Assert.False(Start.Logged("RegisterHost"));
		Assert.NotNull(GameObject.Find("SNIPER_01(Clone)"));
		Assert.True(criar_conectar.estou_jogando && criar_conectar.SINGLEPLAYER_PARTIDA);
		Assert.Equal(2, PlayerPrefs.GetInt("DIFFICULTY_PREF"));
		Assert.False(Engine.Shows("Single Player") || Engine.Shows("Multiplayer") || Engine.Shows("Start Game"));
		Start.NoErrors();
	}

	[Fact]
	public void J4_host_starts_a_registered_server_and_a_locked_map_does_not()
	{
		MenuScene.Open();
		MenuScene.Type("Alice");
		MenuScene.Setup(host: true);
		Start.Click("<", 1);
		Start.Click(">", 2);
		Assert.True(Engine.Shows("Players\n*2") && Engine.Shows("Difficulty\nScratches"));
		MenuScene.Map(true, ">", 1);
		MenuScene.StartGame();
		Assert.True(Start.Logged("play som_botao_error on 02_ADMINISTRACAO"));
		Assert.False(Start.Logged("InitializeServer"));
		Assert.True(Engine.Shows("Bloody Grass"));
		MenuScene.Map(true, "<", 1);
		MenuScene.StartGame();
		Engine.Run(0.1f);
		Assert.True(Start.Logged("InitializeServer 1 connections, port 25104"));
		Assert.True(Start.Logged("RegisterHost redriskSolravik \"Alice Server Name\" 1.0"));
		Assert.Equal(2, PlayerPrefs.GetInt("DIFFICULTY_PREF"));
		Assert.NotNull(GameObject.Find("MELEE_01(Clone)"));
		Assert.True(criar_conectar.estou_jogando && criar_conectar.MULTIPLAYER_PARTIDA);
		Start.NoErrors();
	}

	[Fact]
	public void J5_join_from_the_server_list_connects_to_the_same_build_only()
	{
		string gameName = MenuScene.Open().gameName;
		Engine.AddServer("10.0.0.7", 25104, gameName, "Bob Server Name", "1.0", 2, 3);
		Engine.AddServer("10.0.0.8", 25104, gameName, "Eve Server Name", "0.9");
		MenuScene.List();
		Assert.True(Engine.Shows("Bob Server Name ( 2/3 )") && Engine.Shows("Eve Server Name ( 1/3 )"));
		Start.Click("Eve Server Name ( 1/3 )");
		Assert.True(Engine.Shows(MenuScene.Mismatch));
		Engine.Run(4.9f);
		Assert.True(Engine.Shows(MenuScene.Mismatch) && !Engine.Shows("Join Server"));
		Engine.Run(0.2f);
		Assert.False(Engine.Shows(MenuScene.Mismatch));
		Assert.False(Start.Logged("Connect"));
		Start.Click("Bob Server Name ( 2/3 )");
		Assert.True(Start.Logged("Connect 10.0.0.7:25104"));
		Assert.NotNull(GameObject.Find("MELEE_01(Clone)"));
		Assert.True(criar_conectar.estou_jogando);
		Assert.False(Engine.Shows("Join Server") || Engine.Shows("Bob Server Name ( 2/3 )"));
		Start.NoErrors();
	}

	// Each map's rank-point gate, on both setup screens: one point short plays the error clip and starts nothing,
	// the gate itself starts the game; the name and the hint shown match the gate.
	[Theory]
	[InlineData(1, 0, "Red Arena", "No Rank points required")]
	[InlineData(2, 500, "Bloody Grass", "500 Rank points required")]
	[InlineData(3, 1500, "Laser Field", "1500 points required")]
	[InlineData(4, 2500, "Dungeon", "2500 points required")]
	[InlineData(5, 4000, "Scrapyard", "4000 points required")]
	[InlineData(6, 5500, "Red Ice", "5500 points required")]
	[InlineData(7, 8000, "Flesh Pieces", "8000 points required")]
	[InlineData(8, 10000, "Funny Red", "10000 points required")]
	public void Map_rank_point_gates(int map, int gate, string name, string hint)
	{
		foreach (bool host in new[] { true, false })
			for (int rank = gate - 1; rank <= gate; rank++)
			{
				if (rank < 0) continue;
				MenuScene.Open(rank);
				MenuScene.Setup(host);
				MenuScene.Map(host, ">", map - 1);
				Assert.True(Engine.Shows(name) && Engine.Shows(hint), name);
				MenuScene.StartGame();
				Engine.Run(0.1f);
				bool open = rank >= gate;
				Assert.Equal(open, Start.Logged("InitializeServer"));
				Assert.Equal(!open, Start.Logged("play som_botao_error"));
				Assert.Equal(!open, Engine.Shows(name));
				Assert.Equal(open && host, Start.Logged("RegisterHost"));
				Start.NoErrors();
			}
	}

	// The arrows go past the ends; players stay in 2..3, difficulty in 1..3 (a saved one too) and the map in 1..8.
	[Fact]
	public void Player_difficulty_and_map_clamps()
	{
		MenuScene.Open();
		PlayerPrefs.SetInt("DIFFICULTY_PREF", 7);
		MenuScene.Reload();
		MenuScene.Setup(host: true);
		Assert.True(Engine.Shows("Players\n*3") && Engine.Shows("Difficulty\nBloody"));
		Start.Click(">", 1);
		Start.Click(">", 2);
		Assert.True(Engine.Shows("Players\n*3") && Engine.Shows("Difficulty\nBloody"));
		string[] players = { "Players\n*2", "Players\n*2" }, difficulty = { "Difficulty\nScratches", "Difficulty\nPainless", "Difficulty\nPainless" };
		foreach (string shown in players) { Start.Click("<", 1); Assert.True(Engine.Shows(shown), shown); }
		foreach (string shown in difficulty) { Start.Click("<", 2); Assert.True(Engine.Shows(shown), shown); }
		MenuScene.Map(true, "<", 1);
		Assert.True(Engine.Shows("Red Arena"));
		MenuScene.Map(true, ">", 9);
		Assert.True(Engine.Shows("Funny Red"));
		MenuScene.Map(true, "<", 1);
		Assert.True(Engine.Shows("Flesh Pieces"));
		Start.NoErrors();
	}

	// The build in the inspector is saved at Start and is what a listed host's comment must equal, exactly.
	[Fact]
	public void Build_comparison_uses_the_inspector_build_exactly()
	{
		string gameName = MenuScene.Open(build: "1.1").gameName;
		Assert.Equal("1.1", PlayerPrefs.GetString("build_atual"));
		Engine.AddServer("10.0.0.5", 25104, gameName, "Old", "1.0");
		Engine.AddServer("10.0.0.6", 25104, gameName, "Spaced", "1.1 ");
		Engine.AddServer("10.0.0.7", 25104, gameName, "New", "1.1");
		MenuScene.List();
		foreach (string row in new[] { "Old ( 1/3 )", "Spaced ( 1/3 )" })
		{
			Start.Click(row);
			Assert.True(Engine.Shows(MenuScene.Mismatch), row);
			Engine.Run(5.1f);
		}
		Assert.False(Start.Logged("Connect"));
		Start.Click("New ( 1/3 )");
		Assert.True(Start.Logged("Connect 10.0.0.7:25104") && criar_conectar.estou_jogando);
		Start.NoErrors();
	}

	// "Join Server" connects to the typed address: a server there joins at once; nobody there shows the failure
	// screen 3 s after the click (not before), then the list again. The typed address is back at the next Start.
	[Fact]
	public void Join_Server_by_typed_address()
	{
		MenuScene.Open();
		Engine.AddServer("10.0.0.7", 25104, "another game", "Bob", "1.0");
		MenuScene.List();
		Engine.Run(5f);
		MenuScene.Type("10.9.9.9");
		Start.Click("Join Server");
		Assert.True(Start.Logged("Connect 10.9.9.9:25104"));
		Engine.Run(2.8f);
		Assert.True(Engine.Shows("Connecting to server.") && !Engine.Shows(MenuScene.Offline));
		Engine.Run(0.3f);
		Assert.True(Engine.Shows(MenuScene.Offline) && !Engine.Shows("Join Server"));
		Engine.Run(5f);
		Assert.True(Engine.Shows("Join Server") && Engine.Shows("10.9.9.9"));
		Assert.False(criar_conectar.estou_jogando);

		MenuScene.Reload();
		MenuScene.List();
		Assert.True(Engine.Shows("10.9.9.9"));
		MenuScene.Type("10.0.0.7");
		Start.Click("Join Server");
		Assert.True(criar_conectar.estou_jogando);
		Assert.NotNull(GameObject.Find("MELEE_01(Clone)"));
		Assert.Equal("10.0.0.7", PlayerPrefs.GetString("ip_customizado_salvo"));
		Start.NoErrors();
	}
}
