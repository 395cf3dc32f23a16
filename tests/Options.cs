// J1 (intro, logo, loading), J6 (options, pause menu, saved settings), J7 (menu music, camera mood).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Shared steps for the menu tests: Menu builds level 1 on the given saved prefs and returns its
/// Cenario_01, Shown finds the current one, Save writes prefs, Play starts a single player game
/// from the main screen, and Esc gives one Esc press.
/// </summary>
static class OptionsHelp
{
	// The menu after its first frame, started on what the last session saved; the statics that outlive a
	// scene (and so a test) are cleared as a fresh program holds them.
	public static Cenario_01 Menu(params (string key, object value)[] saved)
	{
		// These flags and timestamps are statics, so a menu left open or a click time left over
		// from the last test would carry into this one if they were not cleared.
		Cenario_01.options = Cenario_01.help = Cenario_01.quit_game = false;
		Cenario_01.UltimoAbrirMenu = 0f;
		criar_conectar.UltimoClique = 0f;
		criar_conectar.criando_sala = criar_conectar.falha_conectar = false;
		Engine.Reset();
		// Saving after Reset and before the level loads means the scene's scripts see these values
		// from their first frame on.
		Save(saved);
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", Scene.Menu);
		Engine.LoadLevelNow(1);
		// One frame lets every script in the new scene run its first update before the caller
		// clicks or asserts.
		Engine.Frame();
		return Shown();
	}

	/// <summary>
	/// Returns whichever Cenario_01 exists now, or null if there is none; after the menu level
	/// reloads, this is the new instance and not the one an earlier call returned.
	/// </summary>
	public static Cenario_01 Shown() { return (Cenario_01)UnityEngine.Object.FindObjectOfType(typeof(Cenario_01)); }

	public static void Save(params (string key, object value)[] saved)
	{
		// The stored type follows the boxed value, so ("String_mouse_sensitivity", 20f) saves a
		// float while 20 would save an int; any other value is cast to string, and that cast
		// throws for types such as double or bool.
		foreach (var (key, value) in saved)
			if (value is int i) PlayerPrefs.SetInt(key, i);
			else if (value is float f) PlayerPrefs.SetFloat(key, f);
			else PlayerPrefs.SetString(key, (string)value);
	}

	// From the main screen, a single player game started: the server is up and estou_jogando is set.
	public static void Play()
	{
		Start.Click("Single Player");
		Engine.Run(1f);
		Start.Click("Start Game");
		// Asserting here stops the test at once if the game did not start, so no step meant for
		// play runs against the menu.
		Assert.True(criar_conectar.estou_jogando && Network.isServer);
	}

	// Esc pressed and let go: the menu reads the button's release.
	public static void Esc() { Engine.Press("esc"); Engine.Frame(); }

}

/// <summary>
/// Each test builds its own scene from scripts, then checks what it draws, logs and loads over
/// timed frames.
/// </summary>
public class J1_Intro
{
	// The intro scene: the movie under "- Press any key -" and the timer that moves on without a key.
	static void Intro()
	{
		var intro = new GameObject("intro", typeof(Animation)).AddComponent<skip_esc>();
		intro.fade = Engine.Prefab("fade");
		Scene.Fill(intro);
		// The 20-second timer is far behind the key press, so the level load seen at about 2.1
		// seconds can only come from the key.
		var timer = new GameObject("timer").AddComponent<Load_Level_Em>();
		timer.tempo = 20f;
		timer.level = 1f;
	}

	[Fact]
	public void J1_any_key_on_the_intro_fades_and_loads_the_menu()
	{
		Engine.Reset();
		Engine.RegisterLevel(0, "intro", Intro);
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", Scene.Menu);
		Engine.LoadLevelNow(0);
		Engine.Run(1f);
		var intro = (skip_esc)UnityEngine.Object.FindObjectOfType(typeof(skip_esc));
		Assert.True(Engine.Shows("- Press any key -") && intro.movie.isPlaying);
		Engine.Press("space");
		Engine.Frame();
		Assert.False(Engine.Shows("- Press any key -"));
		Assert.False(Cursor.visible);
		Assert.NotNull(GameObject.Find("fade(Clone)"));
		// Right after the key nothing is loaded yet: the load waits for the fade, which the
		// following 1.1 seconds cover.
		Assert.False(Start.Logged("LoadLevel"));
		Engine.Run(1.1f);
		// Exactly one load entry: the key loads level 1 once, and the timer, still short of its 20
		// seconds, adds none.
		Assert.Equal(new[] { "LoadLevel 1" }, Engine.Log.Where(l => l.StartsWith("LoadLevel")));
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Engine.Shows("SAVE"));
		Start.NoErrors();
	}

	[Theory]
	[InlineData(typeof(Load_Level_Em), false)]
	[InlineData(typeof(Load_Level_MaisLoad), true)]
	[InlineData(typeof(Load_Level_MaisLoad1), true)]
	[InlineData(typeof(carregar_level_tempo), true)]
	public void Timed_loaders_load_their_inspector_level_after_their_time(Type loader, bool showsLoading)
	{
		Engine.Reset();
		Engine.RegisterLevel(3, "next", () => { });
		Component script = Scene.Object("loading", loader).GetComponent(loader);
		// GetField finds public fields only, so every loader type in the data must expose tempo
		// and level; both are set as floats, the level index included.
		loader.GetField("tempo").SetValue(script, 2f);
		loader.GetField("level").SetValue(script, 3f);
		// With tempo at 2 s, the 1.9 s check falls just before it and the next 0.2 s just after,
		// so each check lands clearly on one side.
		Engine.Run(1.9f);
		Assert.False(Engine.Shows("Loading...") || Start.Logged("LoadLevel"));
		Engine.Run(0.2f);
		// Past its time: the one that draws nothing loads now; the others show "Loading..." for a second first.
		Assert.Equal(showsLoading, Engine.Shows("Loading..."));
		Assert.Equal(!showsLoading, Start.Logged("LoadLevel 3"));
		// One more second, 3.1 s in all, covers the second of Loading... that the drawing loaders
		// show before they load.
		Engine.Run(1f);
		Assert.Equal(new[] { "LoadLevel 3" }, Engine.Log.Where(l => l.StartsWith("LoadLevel")));
		Assert.Equal(3, Application.loadedLevel);
		Start.NoErrors();
	}

	[Fact]
	public void A_key_on_the_loading_screen_loads_before_its_time()
	{
		Engine.Reset();
		Engine.RegisterLevel(3, "next", () => { });
		var screen = Scene.Object("loading", typeof(Load_Level_MaisLoad1)).GetComponent<Load_Level_MaisLoad1>();
		// The ten-second tempo keeps the timer out of play: the load at about 2.1 s can only
		// follow the Return key.
		screen.tempo = 10f;
		screen.level = 3f;
		Engine.Run(1f);
		Assert.True(Engine.Shows("- Press any key -") && !Engine.Shows("Loading..."));
		Engine.Press("return");
		Assert.True(Engine.Shows("Loading..."));
		Engine.Run(1.1f);
		Assert.Equal(3, Application.loadedLevel);
		Start.NoErrors();
	}

	// The logo scene: the studio logo hidden for two seconds, the logos fading in over "Loading, Please wait",
	// the loading bar; its animation's end event lets the menu scene load asynchronously.
	[Fact]
	public void The_logo_scene_shows_its_logos_and_its_animation_loads_the_menu_asynchronously()
	{
		Engine.Reset();
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", () => { });
		GameObject studio = Scene.Object("studio_logo", typeof(Solravik_Games_Script));
		var pre = new GameObject("pre_load").AddComponent<pre_load_level>();
		pre.solravik_games = studio;
		Scene.Fill(pre);
		Scene.Object("logo", typeof(fade_in_logo), typeof(logo_script), typeof(logo_script1));
		GameObject bar = Scene.Object("loading_bar", typeof(GUIText), typeof(Barra_De_Load), typeof(loadinOBJ));
		Engine.Run(1f);
		// At one second the loader flag is set and the studio logo is hidden; by 2.1 s both have
		// flipped.
		Assert.True(pre.loading && !studio.activeSelf);
		Assert.Equal(2, Engine.Controls("Texture").Count(d => d.text == "textura"));
		// GUI.color keeps the alpha last set by the drawing scripts: about 0.3 at one second and
		// fully opaque by 4.6 s, which is the fade in.
		Assert.InRange(GUI.color.a, 0.25f, 0.35f);
		Assert.True(Engine.Shows("Loading, Please wait") && Engine.Shows("text_loading"));
		Assert.Equal("Menu principal foi carregado.", bar.GetComponent<GUIText>().text);
		Engine.Run(1.1f);
		Assert.True(!pre.loading && studio.activeSelf);
		// Once the studio object is active again, the textura draws go from two to three.
		Assert.Equal(3, Engine.Controls("Texture").Count(d => d.text == "textura"));
		Engine.Run(2.5f);
		Assert.Equal(1f, GUI.color.a);
		// The animation's end event is sent by its method name, and one frame later the
		// asynchronous load of the menu scene is logged and done.
		pre.SendMessage("deixar_ir_proximo_level");
		Engine.Frame();
		Assert.Contains("LoadLevelAsync GAME_ZOMBIES_SCENE_01", Engine.Log);
		Assert.Equal("GAME_ZOMBIES_SCENE_01", Application.loadedLevelName);
		Start.NoErrors();
	}

	[Fact]
	public void The_intro_movies_play_on_their_screens_and_the_loop_loops()
	{
		Engine.Reset();
		var screen = new GameObject("screen", typeof(MeshRenderer)).AddComponent<play_video_intro>();
		Scene.Fill(screen);
		var movie = Scene.Object("movie", typeof(ew)).GetComponent<ew>();
		var loop = Scene.Object("loop", typeof(texture_play)).GetComponent<texture_play>();
		Engine.Frame();
		// The movie texture must be the very object on the renderer's material, not another
		// texture, for the screen to show it playing.
		Assert.Same(screen.movTexture, screen.GetComponent<Renderer>().material.mainTexture);
		Assert.True(screen.movTexture.isPlaying && movie.movie.isPlaying && loop.movTexture.isPlaying && loop.movTexture.loop);
		Start.NoErrors();
	}
}

/// <summary>
/// Options, video settings, the pause menu and saved prefs; each test starts from the menu built by
/// OptionsHelp.Menu or from bare start-up scripts.
/// </summary>
public class J6_Options
{
	[Fact]
	public void J6_options_save_name_volume_music_and_video_and_Main_Menu_reloads_the_menu_with_them()
	{
		Cenario_01 options = OptionsHelp.Menu();
		Start.Click("SAVE");
		Start.Click("Options");
		Engine.Type("Zed");
		Engine.Slide(3f);
		// Two steps let the slider's change reach the listener; a slider value of 3 gives volume
		// 0.3, because the saved PREF_VOLUME is kept at ten times the listener volume.
		Engine.Run(2 * Engine.Step);
		Assert.Equal(0.3f, AudioListener.volume, 3);
		// OFF stores MUSICA_ON_PREFS as 1, so 1 means music off and 2 music on, as the
		// saved-settings runs below also show.
		Start.Click("OFF");
		Assert.False(options.music.activeSelf || Cenario_01.musica_on_off);
		Start.Click("Video Settings");
		Engine.Run(0.2f);
		Start.Click("Windowed");
		Start.Click("Low");
		// Low maps to QualityLevel.Fastest; High maps to Fast, and in the saved-settings runs a
		// saved Ultra also comes out as Fast.
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
		Start.Click("Back");
		Start.Click("Back");
		// After both Backs the prefs hold the typed name, the slider value 3, music off as 1, and
		// Windowed as the 1024 x 768 label.
		Assert.Equal(("Zed", 3f, 1), (PlayerPrefs.GetString("nome_player_salvo"), PlayerPrefs.GetFloat("PREF_VOLUME"), PlayerPrefs.GetInt("MUSICA_ON_PREFS")));
		Assert.Equal(("Low", "1024 x 768"), (PlayerPrefs.GetString("String_qualidadeativada"), PlayerPrefs.GetString("String_resolucaoativada")));
		Start.Click("Options");
		Start.Click("Exit Game");
		Start.Click("Main Menu");
		// Main Menu loads level 1 after about four seconds; 4.1 s of frames and one more frame
		// bring in the new scene.
		Engine.Run(4.1f);
		Engine.Frame();
		Assert.True(Start.Logged("LoadLevel 1"));
		Cenario_01 reloaded = OptionsHelp.Shown();
		Assert.NotSame(options, reloaded);
		// The new Cenario_01 is a different instance, so it can get the name and the music-off
		// state only from the saved prefs.
		Assert.Equal("Zed", reloaded.Player_Name);
		Assert.False(reloaded.music.activeSelf);
		Start.NoErrors();
	}

	[Fact]
	public void Saved_settings_are_applied_each_time_the_menu_starts()
	{
		OptionsHelp.Menu();
		// This is registered after Menu, so the first build uses the plain menu and each
		// LoadLevelNow below also adds carregar_coisas_Salvas.
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", () => { Scene.Menu(); Scene.Object("saved", typeof(carregar_coisas_Salvas)); });
		var runs = new[]
		{
			// saved by the last session → quality level and label, resolution label and full screen, mouse sensitivity, volume, music on
			(new (string, object)[0], QualityLevel.Fast, "High", "Full Screen", true, 3f, 1f, true),
			(new (string, object)[] { ("String_qualidadeativada", "Low"), ("String_resolucaoativada", "1024 x 768"), ("String_mouse_sensitivity", 20f), ("PREF_VOLUME", 4f), ("MUSICA_ON_PREFS", 1) },
				QualityLevel.Fastest, "Low", "1024 x 768", false, 10f, 0.4f, false),
			(new (string, object)[] { ("String_qualidadeativada", "Ultra"), ("String_resolucaoativada", "Full Screen"), ("String_mouse_sensitivity", 1f), ("MUSICA_ON_PREFS", 2) },
				QualityLevel.Fast, "Ultra", "Full Screen", true, 1.5f, 0.4f, true),
		};
		// Prefs are not cleared between runs, so each run saves on top of the last: the third
		// saves no PREF_VOLUME and still gets 0.4 from the second run's 4. A saved sensitivity of
		// 20 comes out as 10, and 1 as 1.5.
		foreach (var (saved, quality, label, res, full, sensitivity, volume, music) in runs)
		{
			OptionsHelp.Save(saved);
			Engine.LoadLevelNow(1);
			Engine.Frame();
			Cenario_01 scene = OptionsHelp.Shown();
			Assert.Equal((quality, label, res, full), (QualitySettings.currentLevel, Cenario_01.qualidadeativada, scene.resolucaoativada, Screen.fullScreen));
			Assert.Equal(sensitivity, Cenario_01.mouse_sensitivity);
			Assert.Equal(volume, AudioListener.volume, 3);
			Assert.Equal(music, scene.music.activeSelf && Cenario_01.musica_on_off);
		}
		// The second run turns the music off and the third turns it back on, so both log lines
		// appear.
		Assert.True(Start.Logged("MUSICA OFF") && Start.Logged("MUSICA ON"));
		Start.NoErrors();
	}

	[Fact]
	public void Start_up_scripts_force_quality_full_screen_1280x800_silence_and_wipe_the_saved_settings()
	{
		Engine.Reset();
		OptionsHelp.Save(("String_qualidadeativada", "Low"), ("String_resolucaoativada", "1024 x 768"));
		Scene.Object("saved", typeof(carregar_coisas_Salvas));
		Engine.Frame();
		// carregar_coisas_Salvas alone applies the saved Low as Fastest, so the Good seen next
		// shows that the later scripts override a saved choice.
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
		// Each group of scripts gets its own frame, so each assertion sees that group's effect
		// alone: first Good at 1024 x 768 full screen with silence, then LIMITAR_RESOLUCAO's 1280
		// x 800, then the wipe of the saved keys.
		Scene.Object("settings", typeof(qualidade_alta), typeof(tela_cheia), typeof(volumeInicial), typeof(mostrar_qualidade_ativa), typeof(SOMBRAS_QUALIDADE_ULTRA));
		Engine.Frame();
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Assert.Equal((1024, 768, true), (Screen.width, Screen.height, Screen.fullScreen));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Engine.Shows("Good"));
		Scene.Object("limit", typeof(LIMITAR_RESOLUCAO));
		Engine.Frame();
		Assert.Equal((1280, 800, true), (Screen.width, Screen.height, Screen.fullScreen));
		Scene.Object("wipe", typeof(deletar_player_prefs));
		Engine.Frame();
		Assert.False(PlayerPrefs.HasKey("String_qualidadeativada") || PlayerPrefs.HasKey("String_resolucaoativada"));
		Start.NoErrors();
	}

	[Fact]
	public void Video_Settings_show_the_saved_choice_switch_to_Full_Screen_and_High_and_Back_saves_them()
	{
		// The saved Low and 1024 x 768 must show as the current choices when Video Settings opens.
		OptionsHelp.Menu(("String_qualidadeativada", "Low"), ("String_resolucaoativada", "1024 x 768"));
		Start.Click("SAVE");
		Start.Click("Options");
		Start.Click("Video Settings");
		Engine.Run(0.1f);
		Assert.True(Engine.Shows("RES - 1024 x 768") && Engine.Shows("QUALITY : Low"));
		Start.Click("Full Screen");
		Assert.True(Screen.fullScreen && Engine.Shows("RES - Full Screen"));
		Start.Click("High");
		Assert.True(QualitySettings.currentLevel == QualityLevel.Fast && Engine.Shows("QUALITY : High"));
		Start.Click("Back");
		// Back saves the default sensitivity 3 along with the new choices, and leaves the Options
		// screen showing its Video Settings button.
		Assert.Equal(("High", "Full Screen", 3f), (PlayerPrefs.GetString("String_qualidadeativada"), PlayerPrefs.GetString("String_resolucaoativada"), PlayerPrefs.GetFloat("String_mouse_sensitivity")));
		Assert.True(Engine.Shows("Video Settings"));
		Start.NoErrors();
	}

	[Fact]
	public void In_play_Esc_opens_the_pause_menu_once_allowed_closes_it_saving_all_and_Main_Menu_disconnects()
	{
		OptionsHelp.Menu();
		Start.Click("SAVE");
		OptionsHelp.Play();
		// Esc is ignored in play until mensagem_pode_apertar_esc_in_game has been received.
		OptionsHelp.Esc();
		Assert.False(Cenario_01.menu);
		Cena1.Broadcast("mensagem_pode_apertar_esc_in_game"); // DADOS_SERVIDOR's, on the controls screen's OK
		OptionsHelp.Esc();
		Assert.True(Cenario_01.menu && Engine.Shows("VOLUME") && Start.Logged("abrir menu"));
		OptionsHelp.Esc(); // within FrequenciaAbrirMenu of the opening: the same press does not close it
		Assert.True(Cenario_01.menu);
		Engine.Type("Ana");
		// Half a second after opening, an Esc does close the menu, so the block set by
		// FrequenciaAbrirMenu is shorter than that.
		Engine.Run(0.5f);
		OptionsHelp.Esc();
		Assert.False(Cenario_01.menu || Engine.Shows("VOLUME"));
		Assert.True(Start.Logged("fechar menu"));
		// Closing saves every setting; PREF_VOLUME 10 is the untouched listener volume of 1 at its
		// saved scale of ten.
		Assert.Equal(("Ana", 10f, "High", "Full Screen", 3f), (PlayerPrefs.GetString("nome_player_salvo"), PlayerPrefs.GetFloat("PREF_VOLUME"),
			PlayerPrefs.GetString("String_qualidadeativada"), PlayerPrefs.GetString("String_resolucaoativada"), PlayerPrefs.GetFloat("String_mouse_sensitivity")));
		// Another 0.6 s passes before the menu is opened again for Exit Game.
		Engine.Run(0.6f);
		OptionsHelp.Esc();
		Start.Click("Exit Game");
		Start.Click("Main Menu");
		// Main Menu stops the server at once but loads level 1 only after about four seconds.
		Assert.False(Network.isServer);
		Assert.False(Start.Logged("LoadLevel"));
		Engine.Run(4.1f);
		Assert.True(Start.Logged("LoadLevel 1"));
		Start.NoErrors();
	}

	[Fact]
	public void Credits_open_the_studio_page_and_Exit_Game_goes_back_or_quits_after_its_wait()
	{
		OptionsHelp.Menu();
		Start.Click("SAVE");
		Start.Click("Options");
		Start.Click("Credits");
		Engine.Run(0.1f);
		Start.Click("StudioGames.example");
		Assert.True(Start.Logged("OpenURL http://www.studiogames.example"));
		Start.Click("Back");
		Assert.True(!Cenario_01.help && Engine.Shows("Credits"));
		Start.Click("Exit Game");
		Start.Click("Back");
		// Back from Exit Game clears both flags and returns to the main screen.
		Assert.False(Cenario_01.menu || Cenario_01.quit_game);
		Assert.True(Engine.Shows("Options") && Engine.Shows("Single Player"));
		Start.Click("Options");
		Start.Click("Exit Game");
		Start.Click("Quit Game");
		// Quit is logged only after about four seconds: not at 3.9 s, but by 4.1 s.
		Engine.Run(3.9f);
		Assert.False(Start.Logged("Quit"));
		Engine.Run(0.2f);
		Assert.Contains("Quit", Engine.Log);
		Start.NoErrors();
	}

	[Fact]
	public void The_camera_effects_follow_the_profile_screen_the_menu_and_play()
	{
		Cenario_01 scene = OptionsHelp.Menu();
		GameObject cam = scene.camera_objeto;
		// GetComponent returns null for a missing effect, so each listed effect must be on the
		// camera or this cast call throws.
		Func<Type, bool> on = t => ((Behaviour)cam.GetComponent(t)).enabled;
		Type[] menuEffects = { typeof(NoiseEffect), typeof(MotionBlur), typeof(FastBloom) };
		Type[] profileEffects = { typeof(SunShafts), typeof(ColorCorrectionCurves), typeof(Vignetting), typeof(ScreenOverlay) };
		Assert.True(profileEffects.All(on) && on(typeof(Crease)) && !menuEffects.Any(on));
		Assert.Equal(scene.cor_ambiente_offgame, RenderSettings.ambientLight);
		Start.Click("SAVE");
		Assert.True(menuEffects.All(on) && !profileEffects.Any(on));
		// A colour distinct from the menu's, so equality after Play can only mean the in-game
		// colour was applied.
		scene.cor_ambiente_ingame = new Color(0.5f, 0.1f, 0.1f);
		OptionsHelp.Play();
		Assert.False(menuEffects.Any(on) || on(typeof(Crease)));
		Assert.Equal(scene.cor_ambiente_ingame, RenderSettings.ambientLight);
		Start.NoErrors();
	}
}

public class J7_MenuMusic
{
	/// <summary>
	/// Name of the theme's fade clip, checked by both tests.
	/// </summary>
	const string Fade = "abaixar_volume_default musica menu";

	[Fact]
	public void J7_the_menu_camera_narrows_on_SAVE_widens_on_YOU_and_the_theme_fades_when_play_starts()
	{
		Cenario_01 scene = OptionsHelp.Menu();
		Camera cam = Camera.main;
		Animation theme = scene.music.GetComponent<Animation>();
		Start.Click("SAVE");
		// The second SAVE returns the view to 45 as well, so the narrowing repeats rather than
		// happening only once.
		Assert.Equal(45f, cam.fieldOfView);
		Assert.True(cam.GetComponent<Animation>().IsPlaying("noise effect menu"));
		Start.Click("YOU");
		Assert.Equal(60f, cam.fieldOfView);
		Start.Click("SAVE");
		Assert.Equal(45f, cam.fieldOfView);
		Assert.False(theme.IsPlaying(Fade));
		Start.Click("Single Player");
		Engine.Run(1f);
		Start.Click("Start Game");
		// The fade clip starts on Start Game and not on any earlier menu click.
		Assert.True(theme.IsPlaying(Fade));
		Cena1.Broadcast("FIELD_OF_VIEW_MENOR"); // DADOS_SERVIDOR's, as the match starts
		Assert.Equal(25f, cam.fieldOfView);
		Start.NoErrors();
	}

	[Fact]
	public void In_play_the_theme_fades_once_and_MUSIC_OFF_in_the_pause_menu_stops_it()
	{
		Cenario_01 scene = OptionsHelp.Menu();
		Start.Click("SAVE");
		OptionsHelp.Play();
		Animation theme = scene.music.GetComponent<Animation>();
		Assert.True(theme.IsPlaying(Fade));
		// 1.5 s after play starts, the fade clip is no longer playing.
		Engine.Run(1.5f);
		Assert.False(theme.IsPlaying(Fade));
		Cena1.Broadcast("mensagem_pode_apertar_esc_in_game");
		OptionsHelp.Esc();
		Start.Click("OFF");
		// OFF in the pause menu saves 1, the same music-off value the options screen uses.
		Assert.Equal(1, PlayerPrefs.GetInt("MUSICA_ON_PREFS"));
		Assert.False(scene.music.activeSelf);
		Start.NoErrors();
	}

	[Fact]
	public void The_playlist_always_plays_one_random_track_and_picks_another_when_it_ends()
	{
		Engine.Reset();
		var playlist = new GameObject("tracks").AddComponent<tracks>();
		playlist.musicas = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			playlist.musicas[i] = new GameObject("track_0" + (i + 1), typeof(AudioSource));
			// Clips of 2, 3 and 4 s keep tracks ending often, so the loop sees many switches.
			playlist.musicas[i].GetComponent<AudioSource>().clip = new AudioClip("track_0" + (i + 1), 2f + i);
		}
		// If the 1200 frames make 20 s, tracks of 4 s would start five times and tracks of 2 s up
		// to eleven times, which are the bounds checked at the end.
		for (int frame = 0; frame < 20 * 60; frame++)
		{
			Engine.Frame();
			// Assert.Single with a predicate fails if no track or more than one is active, and
			// returns the one that is.
			GameObject playing = Assert.Single(playlist.musicas, m => m.activeSelf);
			Assert.Same(playlist.musicas[playlist.randNumber], playing);
			Assert.True(playing.GetComponent<AudioSource>().isPlaying);
		}
		Assert.InRange(Engine.Log.Count(l => l.StartsWith("play track_0")), 5, 11);
		Start.NoErrors();
	}

	[Fact]
	public void The_match_messages_animate_the_field_of_view_and_network_play_turns_the_sun_shafts_off()
	{
		OptionsHelp.Menu();
		Camera cam = Camera.main;
		Animation anim = cam.GetComponent<Animation>();
		var shafts = cam.GetComponent<blur_camera_itens>();
		Assert.True(shafts.pode_shafts_ingame);
		Start.Click("SAVE");
		OptionsHelp.Play();
		// The sun shafts flag is set on the menu and cleared once the networked game plays.
		Assert.False(shafts.pode_shafts_ingame);
		Cena1.Broadcast("MUDAR_FIELD_OF_VIEW");
		Assert.True(anim.IsPlaying("FIELD_OF_VIEW_ANIM"));
		Cena1.Broadcast("FIELD_OF_VIEW_END_GAME");
		// The end-game animation starts about four seconds after its message: not by 3.9 s, but by
		// 4.1 s.
		Engine.Run(3.9f);
		Assert.False(anim.IsPlaying("FIELD_OF_VIEW_END_GAME_ANIM"));
		Engine.Run(0.2f);
		Assert.True(anim.IsPlaying("FIELD_OF_VIEW_END_GAME_ANIM"));
		Start.NoErrors();
	}
}
