// The zombie game's match (J8 match flow, J9 arena scenery, J14 kill count and badges, J15 chat) on level 1 as
// example/Scene.cs builds it: the menu and the arena, the class prefabs of the players and the host's network object
// that the server's own player puts on the network (PLAYER_PRESET.objeto).
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Helpers that drive level 1 through the menu with clicks and timed runs. They read state through
/// static fields and FindObjectOfType, so they are called in the order the menu allows: Start, then
/// SinglePlayer, then Ok.
/// </summary>
public static class MatchArena
{
	// Level 1 (example/Scene.cs) after its first frame, with these prefs saved by earlier sessions.
	public static void Start(params (string key, int value)[] prefs) { Arena.Load(null, prefs); }

	// SAVE on the profile, Single Player, Start Game: the host's network object shows the controls screen.
	public static DADOS_SERVIDOR SinglePlayer(int mapClicks = 0)
	{
		global::Start.Click("SAVE");
		global::Start.Click("Single Player");
		// Each click presses the second ">" drawn, which is the map arrow on this screen;
		// mapClicks 2 goes from map 1 to map 3.
		for (int i = 0; i < mapClicks; i++) global::Start.Click(">", 2);
		Engine.Run(0.5f);
		global::Start.Click("Start Game");
		Engine.Run(3.5f);
		// FindObjectOfType returns null when no DADOS_SERVIDOR exists yet, so the lookup relies on
		// the 3.5 s run above.
		return (DADOS_SERVIDOR)Object.FindObjectOfType(typeof(DADOS_SERVIDOR));
	}

	// OK on the controls screen, then the 7 s until the host's ready buttons may show.
	public static void Ok()
	{
		global::Start.Click("OK");
		Engine.Run(7.1f);
	}

	/// <summary>
	/// Round 10 has its own wording; the other rounds end with "*" and the number, as in
	/// "ready\nfor\nround\n*2".
	/// </summary>
	public static string Ready(int round) { return round == 10 ? "ready\nfor\nlast\nround" : "ready\nfor\nround\n*" + round; }
	/// <summary>
	/// Unity names an instantiated copy after its source followed by "(Clone)".
	/// </summary>
	public static GameObject Clone(string name) { return GameObject.Find(name + "(Clone)"); }
	/// <summary>
	/// Single throws unless exactly one MOVER exists; its choices count is read as the store
	/// credit.
	/// </summary>
	public static int Credits() { return Object.FindObjectsOfType<MOVER>().Single().choices; }
}

public class J8_Match
{
	[Fact]
	public void J8_the_host_starts_the_rounds_by_kills_and_is_rewarded_at_the_end()
	{
		// pref_timer_GLOBAL starts at 100 and is expected at 103 once the round timer has counted
		// 3.
		MatchArena.Start(("RANK_POINTS_PREF", 300), ("TOURNAMENTS_WON_PREF", 2), ("pref_timer_GLOBAL", 100));
		DADOS_SERVIDOR d = MatchArena.SinglePlayer();
		Assert.True(Engine.Shows("OK") && DADOS_SERVIDOR.mostrar_comandos);
		MatchArena.Ok();
		Assert.False(GameObject.Find("00_CAMERA_MENU").GetComponent<GrayscaleEffect>().enabled);
		Start.Click(MatchArena.Ready(1));
		Engine.Run(3);
		Assert.True(DADOS_SERVIDOR.game_started_true);
		Assert.Equal(1, DADOS_SERVIDOR.round);
		Assert.Equal(3, d.timer);
		Assert.True(Engine.Shows("3"));
		Assert.Equal(103, PlayerPrefs.GetInt("pref_timer_GLOBAL"));
		// Round 2's button stays hidden until the kill count reaches its band.
		Assert.False(Engine.Shows(MatchArena.Ready(2)));

		// 13 kills reaches round 2's band and gives the first credit.
		zombie_spawn.zombies_killed = 13;
		Engine.Frame();
		Assert.Equal(1, MatchArena.Credits());
		Start.Click(MatchArena.Ready(2));
		Engine.Run(1);
		Assert.NotNull(MatchArena.Clone("zombie_02"));

		// 222 kills end the tournament. With no difficulty pref saved this pays +500, so 300 rank
		// points become 800 and the 2 wins become 3.
		zombie_spawn.zombies_killed = 222;
		Engine.Run(2 * Engine.Step);
		Assert.True(Engine.Shows("Congratulations\nYou have survived the tournament\n(+500 Rank Points)"));
		Assert.Equal(800, PlayerPrefs.GetInt("RANK_POINTS_PREF"));
		Assert.Equal(3, PlayerPrefs.GetInt("TOURNAMENTS_WON_PREF"));
		Start.NoErrors();
	}

	// Each band of zombie_spawn.zombies_killed shows its own ready button, gives one store credit when it is
	// reached and sends its WAVE_0N to the spawners when clicked; 222 kills end the tournament.
	[Fact]
	public void Wave_thresholds_on_the_kill_count()
	{
		MatchArena.Start();
		DADOS_SERVIDOR d = MatchArena.SinglePlayer();
		Assert.False(Engine.Shows(MatchArena.Ready(1)));
		MatchArena.Ok();
		// Round r's band runs from from[r - 1] to from[r] - 1, for example 26 to 40 for round 3.
		// Rounds 6 and 8 are single counts, 123 and 152, so both ends checked are the same value.
		int[] from = { 0, 13, 26, 41, 81, 123, 124, 152, 153, 209, 222 };
		for (int round = 1; round <= 10; round++)
		{
			foreach (int kills in new[] { from[round - 1], from[round] - 1 })
			{
				zombie_spawn.zombies_killed = kills;
				Engine.Frame();
				Assert.Equal(round - 1, MatchArena.Credits());
				// Of the ten ready buttons only this round's is drawn, and the credits equal the
				// number of rounds already passed.
				Assert.Equal(new[] { MatchArena.Ready(round) }, Enumerable.Range(1, 10).Select(MatchArena.Ready).Where(Engine.Shows));
			}
			Start.Click(MatchArena.Ready(round));
			// A click hides the button at once, before any frame.
			Assert.False(Engine.Shows(MatchArena.Ready(round)));
		}
		// Nine credits, one for reaching each of rounds 2 to 10; the final 222 kills add none.
		Assert.Equal(9, MatchArena.Credits());
		zombie_spawn.zombies_killed = 222;
		Engine.Frame();
		Assert.Equal(9, MatchArena.Credits());
		Assert.True(d.win_dificuldade_1);
		Start.NoErrors();
	}
}

public class J8_Match_Rules
{
	// Difficulty 1 is J8's own path; each difficulty has its own victory branch.
	[Fact]
	public void Reward_per_difficulty_and_the_Main_Menu_after_the_victory()
	{
		// Difficulty 2 pays 1000 and difficulty 3 pays 2000 on top of the saved 300.
		foreach (var (difficulty, points) in new[] { (2, 1000), (3, 2000) })
		{
			// Each pass starts level 1 over with its own prefs, so the two passes share no saved
			// values.
			MatchArena.Start(("DIFFICULTY_PREF", difficulty), ("RANK_POINTS_PREF", 300), ("TOURNAMENTS_WON_PREF", 2));
			MatchArena.SinglePlayer();
			MatchArena.Ok();
			Start.Click(MatchArena.Ready(1));
			zombie_spawn.zombies_killed = 222;
			Engine.Run(2 * Engine.Step);
			Assert.True(Engine.Shows("Congratulations\nYou have survived the tournament\n(+" + points + " Rank Points)"));
			Assert.Equal(300 + points, PlayerPrefs.GetInt("RANK_POINTS_PREF"));
			Assert.Equal(3, PlayerPrefs.GetInt("TOURNAMENTS_WON_PREF"));
			Start.Click("Main Menu");
			Engine.Run(4);
			// Main Menu leaves the network and reloads level 1 within 4 s.
			Assert.True(Start.Logged("Disconnect") && Start.Logged("LoadLevel 1"));
			Start.NoErrors();
		}
	}

	[Fact]
	public void The_defeat_window_follows_its_own_flag_and_its_Main_Menu_leaves_the_game()
	{
		const string defeat = "Time is\nover!\n\nDefeated";
		MatchArena.Start();
		DADOS_SERVIDOR d = MatchArena.SinglePlayer();
		MatchArena.Ok();
		DADOS_SERVIDOR.VOCE_PERDEU = true;
		// With VOCE_PERDEU set but pode_mandar_mensagem_YOU_LOST false, the defeat window stays
		// hidden.
		d.pode_mandar_mensagem_YOU_LOST = false;
		Engine.Frame();
		Assert.False(Engine.Shows(defeat));
		d.pode_mandar_mensagem_YOU_LOST = true;
		// With YOU_LOST allowed and YOU_WIN blocked, the window shows within two steps.
		d.pode_mandar_mensagem_YOU_WIN = false;
		Engine.Run(2 * Engine.Step);
		Assert.True(Engine.Shows(defeat));
		// The defeat hides the round timer and the ready button and greys the menu camera. After
		// several frames exactly one obj_defeated copy exists.
		Assert.False(Engine.Shows("0") || Engine.Shows(MatchArena.Ready(1)));
		Assert.True(GameObject.Find("00_CAMERA_MENU").GetComponent<GrayscaleEffect>().enabled);
		Assert.Single(Object.FindObjectsOfType<GameObject>(), g => g.name == "obj_defeated(Clone)");
		Start.Click("Main Menu");
		// Main Menu hides the window at once; the disconnect and the reload follow within 4 s.
		Assert.False(Engine.Shows(defeat));
		Engine.Run(4);
		Assert.True(Start.Logged("Disconnect") && Start.Logged("LoadLevel 1"));
		Start.NoErrors();
	}

	[Fact]
	public void The_host_toggles_the_minimap_with_Q_is_told_of_joins_and_leaves_and_kicks_the_players()
	{
		MatchArena.Start();
		Start.Click("SAVE");
		Start.Click("Multiplayer");
		Start.Click("Host Game");
		Engine.Run(0.5f);
		Start.Click("Start Game");
		Engine.Run(3.5f);
		DADOS_SERVIDOR d = Arena.Find<DADOS_SERVIDOR>();
		// Before OK on the controls screen, Q does not open the minimap.
		Engine.Press("q");
		Engine.Frame();
		Assert.False(d.MINIMAP.activeSelf);
		MatchArena.Ok();
		// After OK, Q first opens and then closes the minimap, and the ready button is drawn only
		// while the minimap is closed.
		foreach (bool open in new[] { true, false })
		{
			Engine.Press("q");
			Engine.Frame();
			Assert.Equal(open, d.MINIMAP.activeSelf);
			Assert.Equal(!open, Engine.Shows(MatchArena.Ready(1)));
		}
		Engine.ConnectClient("10.0.0.2");
		Engine.ConnectClient("10.0.0.3");
		Engine.Frame();
		Assert.True(Engine.Shows("a player has joined the game."));
		// Kick Players stays hidden until Esc is pressed.
		Assert.False(Engine.Shows("Kick Players"));
		Engine.Press("esc");
		Engine.Frame();
		while (Engine.Shows("Kick Players")) Start.Click("Kick Players");
		Assert.Equal(2, Engine.Log.Count(l => l.StartsWith("CloseConnection")));
		Assert.True(Engine.Shows("a player has left the game\n(difficulty has decreased)"));
		Assert.False(Engine.Shows("Kick Players"));
		// Both notices are gone 5.1 s later.
		Engine.Run(5.1f);
		Assert.False(Engine.Shows("a player has joined the game.") || Engine.Shows("a player has left the game\n(difficulty has decreased)"));
		Start.NoErrors();
	}

	// A client that joins a running game gets the host's object with its buffered calls: the build, the start,
	// wave 1 and the finished platform, which then snaps into place. Another build sends it back to the menu.
	[Theory]
	[InlineData("1.0")]
	[InlineData("0.9")]
	public void A_late_joiner_gets_the_hosts_buffered_calls_and_another_build_sends_it_back_to_the_menu(string hostBuild)
	{
		MatchArena.Start();
		// The listed host reports hostBuild; the test expects a return to the menu only for builds
		// other than "1.0".
		Engine.AddServer("127.0.0.1", 25104, "redriskSolravik", "Host Server Name", hostBuild);
		Start.Click("SAVE");
		Start.Click("Multiplayer");
		Start.Click("Join Server");
		// The host's network object, copied from MELEE_01's PLAYER_PRESET.objeto, receives the
		// calls a joining client gets buffered, in the same order.
		var host = (GameObject)Object.Instantiate(Arena.Find<criar_conectar>().MELEE_01.GetComponent<PLAYER_PRESET>().objeto);
		NetworkView view = host.GetComponent<NetworkView>();
		view.RPC("build_atual_RPC", RPCMode.All, hostBuild);
		foreach (string call in new[] { "game_started", "WAVE_1_RPC", "ANIMACAO_PLATAFORMA_COMPLETA" }) view.RPC(call, RPCMode.All);
		Engine.Frame();
		// After one frame the platform is at y 0 and "NAO PODE MOVER PLATAFORMA" is logged, while
		// "WAVE 1 RPC" is not.
		Assert.Equal(0f, Arena.Find<modulos>().transform.position.y);
		Assert.True(Start.Logged("NAO PODE MOVER PLATAFORMA") && !Start.Logged("WAVE 1 RPC"));
		Engine.Run(6);
		// Within 6 s a build other than "1.0" disconnects and loads level 1; with "1.0" the client
		// stays.
		Assert.Equal(hostBuild != "1.0", Start.Logged("Disconnect"));
		Assert.Equal(hostBuild != "1.0", Start.Logged("LoadLevel 1"));
		Start.NoErrors();
	}
}

public class J9_Arena
{
	[Fact]
	public void J9_the_chosen_map_is_shown_and_the_stage_follows_the_rounds()
	{
		// 1500 rank points is map 3's gate, so the two map clicks below can start it.
		MatchArena.Start(("RANK_POINTS_PREF", 1500));
		var maps = Arena.Find<MAPAS_E_SPAWN>();
		GameObject[] all = { maps.map_1, maps.map_2, maps.map_3, maps.map_4, maps.map_5, maps.map_6, maps.map_7, maps.map_8 };
		// No map is active before a game starts.
		Assert.DoesNotContain(all, m => m.activeSelf);
		Engine.Run(0.6f);
		MatchArena.SinglePlayer(mapClicks: 2);
		Assert.Equal(3, DADOS_SERVIDOR.map);
		Assert.Equal(new[] { maps.map_3 }, all.Where(m => m.activeSelf));

		var mapa = Arena.Find<MAPA>();
		var striper = Arena.Find<STRIPER>();
		Animation dance = striper.striper.GetComponent<Animation>();
		Assert.True(mapa.logo.activeSelf && mapa.store_glow.activeSelf);
		// Starting the game already logs the wave 1 call and the cage drop once each.
		Assert.True(Start.Logged("WAVE 1 RPC") && Start.Logged("JAULA_DESCER"));
		MatchArena.Ok();
		// After OK the logo hides, both store glows are on and the dancer idles.
		Assert.False(mapa.logo.activeSelf);
		Assert.True(mapa.store_glow.activeSelf && mapa.store_glow2.activeSelf);
		Assert.True(dance.IsPlaying("idle"));

		Start.Click(MatchArena.Ready(1));
		// Round 1 logs both calls a second time, shows the logo, hides the glows and makes the
		// dancer dance and turn.
		Engine.Run(5.1f);
		Assert.True(mapa.logo.activeSelf);
		Assert.False(mapa.store_glow.activeSelf || mapa.store_glow2.activeSelf);
		Assert.True(dance.IsPlaying("dancando"));
		Assert.NotEqual(0f, striper.transform.eulerAngles.y);
		Assert.Equal(2, Engine.Log.Count(l => l == "WAVE 1 RPC"));
		Assert.Equal(2, Engine.Log.Count(l => l == "JAULA_DESCER"));

		zombie_spawn.zombies_killed = 13;
		// Reaching round 2's band hides the logo and sets the dancer idle within 1 s; the glows
		// return 2.1 s later.
		Engine.Run(1);
		Assert.False(mapa.logo.activeSelf);
		Assert.True(dance.IsPlaying("idle"));
		Engine.Run(2.1f);
		Assert.True(mapa.store_glow.activeSelf && mapa.store_glow2.activeSelf);
		Start.NoErrors();
	}
}

public class J14_Badges
{
	static void Kill()
	{
		// Every GameObject gets the kill message; DontRequireReceiver lets objects without
		// aumentar_zombies_killed ignore it without an error.
		foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) go.SendMessage("aumentar_zombies_killed", SendMessageOptions.DontRequireReceiver);
		Engine.Frame();
	}

	[Fact]
	public void J14_kills_raise_the_saved_count_and_a_new_levels_messages_go_out_once()
	{
		// 28 kills is level 2 (10 to 29), and the saved flags for levels 1 and 2 mark their
		// messages as already sent.
		MatchArena.Start(("PREF_ZOMBIES_KILLED", 28), ("PREF_pode_efeito_level_1", 1), ("PREF_pode_efeito_level_2", 1));
		Engine.Frame();
		Assert.True(Engine.Shows("Level 2/10") && Engine.Shows("Hunter") && Engine.Shows("Infected Killed\n28"));
		MatchArena.SinglePlayer();
		for (int i = 0; i < 3; i++) Kill();
		// Three kills make 31, inside level 3 (30 to 59), so only level 3's message goes out and
		// its flag is saved as 1.
		Assert.Equal(31, PlayerPrefs.GetInt("PREF_ZOMBIES_KILLED"));
		Assert.Equal(3, ZOMBIES_KILLED_AND_BADGE.badge_level);
		Assert.Equal(new[] { "EVENTO LEVEL UP 3" }, Engine.Log.Where(l => l.StartsWith("EVENTO")));
		Assert.Equal(1, PlayerPrefs.GetInt("PREF_pode_efeito_level_3"));
		Start.NoErrors();
	}

	// A saved count past several levels whose messages are still pending: each passed level's go out once the
	// session starts, in order.
	[Fact]
	public void Levels_passed_before_a_session_send_their_messages_when_it_starts()
	{
		MatchArena.Start(("PREF_ZOMBIES_KILLED", 45));
		MatchArena.SinglePlayer();
		Engine.Frame();
		// 45 kills with no flags saved: levels 1, 2 and 3 each send their message once, lowest
		// first.
		Assert.Equal(new[] { "EVENTO LEVEL UP 1", "EVENTO LEVEL UP 2", "EVENTO LEVEL UP 3" }, Engine.Log.Where(l => l.StartsWith("EVENTO")));
		Assert.Equal(3, ZOMBIES_KILLED_AND_BADGE.badge_level);
		Start.NoErrors();
	}

	// The saved count gives the level and its title on the profile; offline no level message goes out.
	[Theory]
	[InlineData(9, 1, "Survivor")]
	[InlineData(10, 2, "Hunter")]
	[InlineData(29, 2, "Hunter")]
	[InlineData(30, 3, "Ranger")]
	[InlineData(59, 3, "Ranger")]
	[InlineData(60, 4, "Thinker")]
	[InlineData(119, 4, "Thinker")]
	[InlineData(120, 5, "Tactical")]
	[InlineData(299, 5, "Tactical")]
	[InlineData(300, 6, "Adept")]
	[InlineData(599, 6, "Adept")]
	[InlineData(600, 7, "Expert")]
	[InlineData(999, 7, "Expert")]
	[InlineData(1000, 8, "Specialist Survivor")]
	[InlineData(1499, 8, "Specialist Survivor")]
	[InlineData(1500, 9, "Enhanced Survivor")]
	[InlineData(1999, 9, "Enhanced Survivor")]
	[InlineData(2000, 10, "Professional Survivor")]
	public void Badge_thresholds(int kills, int level, string title)
	{
		MatchArena.Start(("PREF_ZOMBIES_KILLED", kills));
		Engine.Frame();
		Assert.Equal(level, ZOMBIES_KILLED_AND_BADGE.badge_level);
		Assert.True(Engine.Shows("Level " + level + "/10") && Engine.Shows(title));
		// Before any session starts, no EVENTO line is logged, even where a level has been passed.
		Assert.False(Start.Logged("EVENTO"));
		Start.NoErrors();
	}
}

public class J15_Chat
{
	// A mouse press shows the chat, "enter" focuses its field, the typed text goes out with Return.
	static void Say(string text)
	{
		// The text is typed after Enter and given two steps before Return sends it; the last frame
		// draws the result.
		Engine.Press("enter");
		Engine.Type(text);
		Engine.Run(2 * Engine.Step);
		Engine.Press("return");
		Engine.Frame();
	}

	/// <summary>
	/// The chat lines are read as the text of every Label drawn.
	/// </summary>
	static string[] Lines() { return Engine.Controls("Label").Select(l => l.text).ToArray(); }

	[Fact]
	public void J15_enter_typing_and_Return_put_the_line_in_the_chat_window()
	{
		MatchArena.Start();
		// The name typed on the profile before SAVE becomes the chat name, "Zed".
		Engine.Type("Zed");
		Engine.Frame();
		MatchArena.SinglePlayer();
		Engine.Press("mouse 0");
		Engine.Frame();
		Say("hello all");
		Assert.Contains("Zed : hello all", Lines());
		// The draft field is empty after sending.
		Assert.Equal("", Arena.Find<Chat>().EscreverMensagem);
		Start.NoErrors();
	}

	[Fact]
	public void The_chat_keeps_50_lines_sends_no_empty_line_and_tells_of_leaves_and_joins()
	{
		MatchArena.Start();
		MatchArena.SinglePlayer();
		Engine.Press("mouse 0");
		Engine.Frame();
		for (int i = 1; i <= 52; i++) Say("m" + i);
		Say("");
		// 52 lines are sent, and only the last 50, m3 to m52, remain; the empty Say adds nothing.
		// With no name typed, the name is "Player".
		Assert.Equal(Enumerable.Range(3, 50).Select(i => "Player : m" + i), Lines());
		Engine.DisconnectClient(Engine.ConnectClient("10.0.0.2"));
		// A client that connects and then leaves adds "Player disconnected." within 1.1 s.
		Engine.Run(1.1f);
		Assert.Equal("Player disconnected.", Lines().Last());
		Start.NoErrors();

		MatchArena.Start();
		Engine.AddServer("127.0.0.1", 25104, "redriskSolravik", "Host Server Name", "1.0");
		Start.Click("SAVE");
		Start.Click("Multiplayer");
		Start.Click("Join Server");
		Engine.Press("mouse 0");
		Engine.Run(1.1f);
		// Joining as a client shows only the connection line in the chat.
		Assert.Equal(new[] { "Player connected (Player)" }, Lines());
		Start.NoErrors();
	}

	// Each player's phrase box: at most 15 characters, sent to the TextMesh of its own player by Enviar;
	// Player_Chat1 also shows the draft there before it is sent.
	[Fact]
	public void The_players_phrase_goes_on_its_TextMesh()
	{
		foreach (System.Type type in new[] { typeof(Player_Chat), typeof(Player_Chat1) })
		{
			Engine.Reset();
			Network.InitializeServer(0, 25104);
			var player = new GameObject("Player", typeof(NetworkView), typeof(AudioSource), typeof(TextMesh));
			Scene.Fill(player.AddComponent(type));
			TextMesh text = player.GetComponent<TextMesh>();
			Engine.Frame();
			Engine.Type("I survive every night");
			Engine.Frame();
			Assert.True(Engine.Shows("I survive every"));
			// Before Enviar, only Player_Chat1 puts the draft on the TextMesh.
			Assert.Equal(type == typeof(Player_Chat1) ? "I survive every" : "", text.text);
			Start.Click("Enviar");
			Assert.Equal("I survive every", text.text);
			Assert.True(Engine.Shows("Salvando a frase..."));
			Engine.Run(0.6f);
			// 0.6 s after Enviar the save is confirmed with botao_02, and 0.6 s later the prompt
			// returns.
			Assert.True(Engine.Shows("Salva!") && Start.Logged("play botao_02 on Player"));
			Engine.Run(0.6f);
			Assert.True(Engine.Shows("Defina-se em uma frase curta:"));
			Start.NoErrors();
		}
	}
}
