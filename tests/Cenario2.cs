/*
 * Tests the game's scripts J23–J27 inside a simulated engine. Each test first calls Novo to clear
 * the static fields the scripts share, because C# statics outlive the previous test's objects. It
 * then builds the objects it needs and moves time forward with Engine.Frame or Engine.Run. Finally
 * it checks activation, positions, velocities, logged sound plays, drawn controls and PlayerPrefs.
 * Helpers build walls, gravity-free bodies and a listener that records messages by name and
 * arrival time, so delays can be measured as well as counts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The first-person "Cenario" game, J23–J27: flashlight battery, scares/ambience/night, campfire,
// world physics and living scenery, day select and level unlock.
public class Cenario2
{
	// Hears the messages the game sends to every object that no script of this program receives
	// (the snake, the vignette scare), with the time each came.
	public class Ouvinte : MonoBehaviour
	{
		/// <summary>
		/// Each entry keeps the message name and Time.time at arrival, so a test can check both how
		/// often a message came and how long after a cue it came.
		/// </summary>
		public List<(string nome, float quando)> ouvidas = new List<(string, float)>();
		void Ouvir(string nome) { ouvidas.Add((nome, Time.time)); }
		/// <summary>
		/// The handlers are private and are reached only through their message names, so each must
		/// match the sent name exactly or that message goes unrecorded.
		/// </summary>
		void ativar_cobra_imediata() { Ouvir("ativar_cobra_imediata"); }
		void ativar_camera_1_cinematic() { Ouvir("ativar_camera_1_cinematic"); }
		void ativar_cobra() { Ouvir("ativar_cobra"); }
		void dar_susto_vignete() { Ouvir("dar_susto_vignete"); }
		/// <summary>
		/// Counts recorded entries with this name, 0 if it never came.
		/// </summary>
		public int Vezes(string nome) { return ouvidas.Count(o => o.nome == nome); }
	}

	/// <summary>
	/// Engine.Reset comes first, then the static counters the scripts read are put back: no wood
	/// placed, no kills, current level 1 and the black-and-white flag off.
	/// </summary>
	static void Novo()
	{
		Engine.Reset();
		FOGUEIRA_SCRIPT.MADEIRAS_POSICIONADAS = 0;
		Vencer_Partida.monstros_mortos_static = 0;
		Vencer_Partida.estou_levelSTATIC = 1;
		BlackWhite_01.ativar_preto = false;
	}

	static Ouvinte NovoOuvinte() { return new GameObject("ouvinte", typeof(Ouvinte)).GetComponent<Ouvinte>(); }

	/// <summary>
	/// Builds a box collider of the given size at a position; with gatilho set it is a trigger that
	/// bodies pass through instead of bouncing off.
	/// </summary>
	static GameObject Parede(string nome, Vector3 lugar, Vector3 tamanho, bool gatilho = false)
	{
		var parede = new GameObject(nome, typeof(BoxCollider));
		parede.transform.position = lugar;
		parede.GetComponent<BoxCollider>().size = tamanho;
		parede.GetComponent<BoxCollider>().isTrigger = gatilho;
		return parede;
	}

	/// <summary>
	/// The Rigidbody is added after the listed components, with gravity off so only the given
	/// velocity and the scripts under test move the body.
	/// </summary>
	static Rigidbody Corpo(string nome, Vector3 velocidade, params System.Type[] tipos)
	{
		var corpo = new GameObject(nome, tipos).AddComponent<Rigidbody>();
		corpo.useGravity = false;
		corpo.velocity = velocidade;
		return corpo;
	}

	// ---- J23: flashlight battery ----

	static Bateria_Lanterna Bateria()
	{
		Novo();
		var bateria = Scene.Object("Bateria_Lanterna", typeof(Bateria_Lanterna)).GetComponent<Bateria_Lanterna>();
		// One frame lets the battery start up and draw its first gauge before the test presses
		// anything or reads the marker.
		Engine.Frame();
		return bateria;
	}

	// The buttons count when let go, on the frame after the press.
	static void Soltar(params string[] botoes)
	{
		// All listed buttons are held and released in the same two frames, which is how J23
		// presses 1 and 2 at once.
		foreach (string b in botoes) Engine.Hold(b);
		Engine.Frame();
		foreach (string b in botoes) Engine.Release(b);
		Engine.Frame();
	}

	/// <summary>
	/// Single throws unless exactly one Texture control was drawn, so this also checks that the
	/// gauge draws one image.
	/// </summary>
	static string Marcador() { return Engine.Controls("Texture").Single().text; }

	[Fact]
	public void J23_buttons_1_and_2_raise_and_lower_the_battery_and_it_draws_that_step()
	{
		Bateria_Lanterna bateria = Bateria();
		Assert.Equal("textura_energia_10", Marcador());
		// Three releases of 2 take the charge from 10 to 7; one release of 1 then brings it to 8.
		for (int i = 0; i < 3; i++) Soltar("2");
		Assert.Equal(7f, bateria.energia);
		Assert.Equal("textura_energia_7", Marcador());
		Soltar("1");
		Assert.Equal("textura_energia_8", Marcador());
		Start.NoErrors();
	}

	[Fact]
	public void J23_rule_the_gauge_stays_within_0_and_10_and_both_buttons_at_once_cancel()
	{
		Bateria_Lanterna bateria = Bateria();
		// Raising at the top leaves 10, not 11.
		Soltar("1");
		Assert.Equal(10f, bateria.energia);
		Assert.Equal("textura_energia_10", Marcador());
		// Five lowerings go from 10 to 5, then 1 and 2 together leave 5 unchanged.
		for (int i = 0; i < 5; i++) Soltar("2");
		Soltar("1", "2");
		Assert.Equal("textura_energia_5", Marcador());
		// Seven more lowerings from 5 would give -2; the gauge stops at 0.
		for (int i = 0; i < 7; i++) Soltar("2");
		Assert.Equal(0f, bateria.energia);
		Assert.Equal("textura_energia_0", Marcador());
		Start.NoErrors();
	}

	// ---- J24: scares, ambience, night ----

	[Fact]
	public void J24_walking_into_the_scenario_3_trigger_turns_the_sun_off_and_the_night_on()
	{
		Novo();
		var sol = new GameObject("Sol", typeof(Light));
		var camera = new GameObject("Camera_Cenario_01", typeof(Camera));
		var jogador = new GameObject("Player(Clone)", typeof(CharacterMotor), typeof(FPSInputController), typeof(BoxCollider), typeof(AudioSource)) { tag = "Player" };
		var encostar = jogador.AddComponent<ENCOSTAR_CENARIO_3>();
		encostar.lanterna = new GameObject("lanterna", typeof(Light));
		encostar.lanterna.transform.parent = jogador.transform;
		// The test reads encostar.reverb and musica_1 after this call, so they must be set by it.
		Scene.Fill(encostar);
		// This untagged trigger at z 3 lies on the player's way, before the tagged one at z 8.
		Parede("Trigger_Cenario_2", new Vector3(0, 0, 3), Vector3.one, true);
		// Only the trigger carrying the Trigger_Cenario_3 tag is expected to switch the scene to
		// night.
		Parede("Trigger_Cenario_3", new Vector3(0, 0, 8), Vector3.one, true).tag = "Trigger_Cenario_3";
		Engine.Frame();
		// Before the player moves, the lantern, reverb and music are all off.
		Assert.False(encostar.lanterna.activeSelf || encostar.reverb.activeSelf || encostar.musica_1.activeSelf);
		// A Vertical axis of 1 drives the character forward along +z.
		Engine.SetAxis("Vertical", 1);
		Engine.Run(0.5f);
		Assert.True(sol.activeSelf);
		Engine.Run(1f);
		// The tagged box spans z 7.5 to 8.5, and the player's unit box reaches past 7.5 once its
		// centre is beyond 7, so the player is inside the trigger.
		Assert.True(jogador.transform.position.z > 7f);
		Assert.False(sol.activeSelf);
		Assert.True(encostar.lanterna.activeSelf && encostar.reverb.activeSelf && encostar.musica_1.activeSelf);
		Color fundo = camera.GetComponent<Camera>().backgroundColor, ambiente = RenderSettings.ambientLight;
		// Both sums must be exactly 0, meaning the camera background and the ambient light are
		// both black.
		Assert.True(fundo.r + fundo.g + fundo.b == 0f && ambiente.r + ambiente.g + ambiente.b == 0f);
		Assert.Equal(1, Cena1.Played("audio_ativar", "Player(Clone)"));
		Start.NoErrors();
	}

	[Fact]
	public void J24_rule_scare_messages_show_their_objects_with_children_and_play_their_ambience()
	{
		Novo();
		var susto = Scene.Object("Sustos", typeof(AudioSource), typeof(ativar_trigger_susto)).GetComponent<ativar_trigger_susto>();
		Scene.Object("Ambiencias", typeof(AudioSource), typeof(sons_ambiencias_holder));
		// Maps each scare message to the object field it is expected to reveal.
		var objetos = new Dictionary<string, GameObject> {
			["ativar_trigger_igreja"] = susto.susto_igreja, ["ativar_trigger_igreja2"] = susto.susto_igreja2,
			["ativar_lobo_de_costas"] = susto.susto_lobo_costas, ["ativar_trigger_som_cidade_em_chamas"] = susto.trigger_som_cidade_em_chamas };
		foreach (GameObject o in objetos.Values)
		{
			// A child is added and the whole hierarchy is switched off, so the check below needs
			// the message to turn the child back on as well.
			new GameObject(o.name + "_filho").transform.parent = o.transform;
			o.SetActiveRecursively(false);
		}
		Engine.Frame();
		foreach (var par in objetos)
		{
			Assert.False(par.Value.activeSelf);
			// The message goes to the Sustos object, not to the object it reveals.
			GameObject.Find("Sustos").SendMessage(par.Key);
			Engine.Frame();
			// par.Key is passed as the failure message to name the failing scare.
			Assert.True(par.Value.activeSelf && par.Value.transform.Find(par.Value.name + "_filho").gameObject.activeSelf, par.Key);
		}
		// Both holders take the same three ambience messages. Each plays its own clip once,
		// checked right after sending.
		foreach (string lugar in new[] { "igreja", "celeiro", "corpos" })
			foreach (string dono in new[] { "Sustos", "Ambiencias" })
			{
				GameObject.Find(dono).SendMessage("tocar_ambiente_" + lugar);
				Assert.Equal(1, Cena1.Played("som_ambiente_" + lugar, dono));
			}
		// The burning-city message plays a clip whose name differs from the message.
		susto.SendMessage("tocar_ambiente_cidade_em_chamas");
		Assert.Equal(1, Cena1.Played("som_cidade_em_chamas", "Sustos"));
		Start.NoErrors();
	}

	[Fact]
	public void J24_rule_volume_messages_play_their_fades_and_the_ambience_waits_for_its_cue()
	{
		Novo();
		var vento = Scene.Object("ambiencias", typeof(ambiencias)).GetComponent<ambiencias>();
		var tocar = Scene.Object("tocar_ambiencias", typeof(tocar_ambiencias)).GetComponent<tocar_ambiencias>();
		// amb_1 starts off so its later switch-on can be seen.
		tocar.amb_1.SetActive(false);
		// Each fade object carries its script and a 3-second clip under the given name.
		Animation Fade(string nome, System.Type script, string clip)
		{
			var animacao = new GameObject(nome, typeof(Animation), script).GetComponent<Animation>();
			animacao[clip].length = 3f;
			return animacao;
		}
		Animation musica = Fade("musica", typeof(abaixar_volume), "abaixar_volume_musica");
		Animation maximo = Fade("musica_maximo", typeof(abaixar_volume_maximo), "abaixar_volume_maximo");
		Animation cobra = Fade("musica_cobra", typeof(abaixar_volume_apos_morrer), "abaixar_volume_musica_1");
		Engine.Frame();
		Assert.False(vento.ambiencia_vento_arvores_01.activeSelf);
		// One broadcast turns the wind ambience on and starts only the music fade; the other two
		// fades wait for their own messages.
		Cena1.Broadcast("abaixar_volume_agora");
		Assert.True(vento.ambiencia_vento_arvores_01.activeSelf);
		Assert.True(musica.IsPlaying("abaixar_volume_musica"));
		Assert.False(maximo.isPlaying || cobra.isPlaying);
		maximo.SendMessage("abaixar_volume_maximo_function");
		Assert.True(maximo.IsPlaying("abaixar_volume_maximo"));
		cobra.SendMessage("diminuir_volume_cobra");
		Assert.True(cobra.IsPlaying("abaixar_volume_musica_1"));
		Assert.Contains("abaixar vol ", Engine.Log);
		// amb_1 is still off after 9.8 s of running and on after 10.1 s, so its wait is about 10
		// seconds.
		Engine.Run(9.8f);
		Assert.False(tocar.amb_1.activeSelf);
		Engine.Run(0.3f);
		Assert.True(tocar.amb_1.activeSelf);
		Start.NoErrors();
	}

	[Fact]
	public void J24_rule_the_night_camera_fades_to_its_colour_after_its_wait()
	{
		Novo();
		var camera = new GameObject("Camera_Noite", typeof(Camera)).GetComponent<Camera>();
		camera.backgroundColor = new Color(0.4f, 0.6f, 0.8f, 1f);
		var noite = camera.gameObject.AddComponent<ficar_noite_cam>();
		// For the first 2.9 s the flag stays false and blue stays at 0.8.
		Engine.Run(2.9f);
		Assert.False(noite.pode_mudar_cor);
		Assert.Equal(0.8f, camera.backgroundColor.b, 3);
		// By 4.5 s blue has fallen from 0.8 to about 0.2, and by 6 s it is close to 0.
		Engine.Run(1.6f);
		Assert.InRange(camera.backgroundColor.b, 0.18f, 0.22f);
		Engine.Run(1.5f);
		Assert.InRange(camera.backgroundColor.b, 0f, 0.01f);
		Start.NoErrors();
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void J24_rule_the_house_follows_the_occlusion_flag_once_its_delay_is_over(bool dentro)
	{
		Novo();
		var oclusao = Scene.Object("trigger_oclusao", typeof(trigger_oclusao_objeto)).GetComponent<trigger_oclusao_objeto>();
		oclusao.estou_no_trigger = dentro;
		// The house starts in the opposite state, so a switch is visible.
		oclusao.objetos_casa.SetActive(!dentro);
		// The house stays unchanged for 4.9 s, then by 5.1 s it is active exactly when the player
		// is flagged inside.
		Engine.Run(4.9f);
		Assert.Equal(!dentro, oclusao.objetos_casa.activeSelf);
		Engine.Run(0.2f);
		Assert.Equal(dentro, oclusao.objetos_casa.activeSelf);
		Start.NoErrors();
	}

	// ---- J25: campfire ----

	static GameObject[] Fogueira()
	{
		var fogueira = Scene.Object("FOGUEIRA", typeof(FOGUEIRA_SCRIPT)).GetComponent<FOGUEIRA_SCRIPT>();
		// Returns the six stage objects in order, index 0 for no wood through index 5.
		return new[] { fogueira.fogo_nivel_0, fogueira.fogo_nivel_1, fogueira.fogo_nivel_2, fogueira.fogo_nivel_3, fogueira.fogo_nivel_4, fogueira.fogo_nivel_5 };
	}

	static void SoEstagio(GameObject[] estagios, int n)
	{
		// Exactly stage n is active and every other stage is off; the failure text names the stage
		// checked.
		for (int i = 0; i < estagios.Length; i++) Assert.True(estagios[i].activeSelf == (i == n), "stage " + i + " at " + n);
	}

	[Fact]
	public void J25_the_campfire_grows_with_each_wood_and_at_5_the_snake_messages_go_out()
	{
		Novo();
		GameObject[] estagios = Fogueira();
		Ouvinte cobra = NovoOuvinte();
		// The wood count is stepped from 0 to 5, one frame each, and only the matching stage shows
		// each time.
		for (int n = 0; n <= 5; n++)
		{
			FOGUEIRA_SCRIPT.MADEIRAS_POSICIONADAS = n;
			Engine.Frame();
			SoEstagio(estagios, n);
		}
		float aceso = Time.time;
		Assert.Contains("Cobra_Ativada", Engine.Log);
		// At 5 wood only the immediate snake message has gone out so far.
		Assert.Equal(new[] { "ativar_cobra_imediata" }, cobra.ouvidas.Select(o => o.nome));
		Engine.Run(4.9f);
		Assert.Single(cobra.ouvidas);
		// After about 5 more seconds the cinematic camera and snake messages come once each, with
		// no repeats even though the count stays at 5.
		Engine.Run(5f);
		Assert.Equal(1, cobra.Vezes("ativar_camera_1_cinematic"));
		Assert.Equal(1, cobra.Vezes("ativar_cobra"));
		// The last message came 4.9 to 5.1 s after the fire reached stage 5.
		Assert.InRange(cobra.ouvidas.Last().quando - aceso, 4.9f, 5.1f);
		Start.NoErrors();
	}

	[Fact]
	public void J25_rule_Start_clears_a_count_left_over_and_a_count_past_5_keeps_the_last_stage()
	{
		Novo();
		FOGUEIRA_SCRIPT.MADEIRAS_POSICIONADAS = 3;
		GameObject[] estagios = Fogueira();
		Ouvinte cobra = NovoOuvinte();
		Engine.Frame();
		// A count of 3 left by earlier play is set back to 0 by the first frame, showing stage 0.
		Assert.Equal(0f, FOGUEIRA_SCRIPT.MADEIRAS_POSICIONADAS);
		SoEstagio(estagios, 0);
		FOGUEIRA_SCRIPT.MADEIRAS_POSICIONADAS = 4;
		Engine.Frame();
		// A count of 6 matches no stage, so stage 4 stays lit and no snake message is ever sent.
		FOGUEIRA_SCRIPT.MADEIRAS_POSICIONADAS = 6;
		Engine.Run(6f);
		SoEstagio(estagios, 4);
		Assert.Empty(cobra.ouvidas);
		Start.NoErrors();
	}

	// ---- J26: world physics and living scenery ----

	[Fact]
	public void J26_a_falling_crate_sounds_on_impact_then_splashes_into_the_water_and_goes()
	{
		Novo();
		var caixa = new GameObject("caixa", typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource));
		caixa.transform.position = new Vector3(0, 3, 0);
		var queda = caixa.AddComponent<coisas_caindo>();
		queda.audio_01 = new[] { new AudioClip("queda_madeira_01", 1f), new AudioClip("queda_madeira_02", 1f) };
		queda.FrequenciaAudio = 0.5f;
		queda.som_de_agua = Engine.Prefab("som_de_agua");
		queda.som_de_agua.AddComponent<AudioSource>().clip = new AudioClip("splash_agua", 2f);
		Scene.Fill(queda);
		Parede("ponte", Vector3.zero, new Vector3(4, 0.2f, 4));
		// The tagged trigger below stands for water; reaching it is what logs OBJETO_CAIU_AGUA and
		// spawns the splash.
		Parede("agua", new Vector3(0, -4, 0), new Vector3(20, 1, 20), true).tag = "SoloAgua";
		Engine.Run(0.9f);
		// One of the two falling clips plays once in the first 0.9 s. Because audio is held back
		// for the first FrequenciaAudio seconds, that impact must come after 0.5 s.
		Assert.Equal(1, Engine.Log.Count(l => l.StartsWith("play queda_madeira_0") && l.EndsWith(" on caixa")));
		Assert.DoesNotContain("OBJETO_CAIU_AGUA", Engine.Log);
		Engine.Run(0.5f);
		Assert.Contains("OBJETO_CAIU_AGUA", Engine.Log);
		Assert.Equal(1, Cena1.Played("splash_agua", "som_de_agua(Clone)"));
		// Right after the splash the crate still exists; within 2 more seconds it is destroyed,
		// with no second splash.
		Assert.True(caixa);
		Engine.Run(2f);
		Assert.False(caixa);
		Assert.Equal(1, Cena1.Played("splash_agua", "som_de_agua(Clone)"));
		Start.NoErrors();
	}

	[Fact]
	public void J26_rule_an_impact_sounds_only_when_hard_and_not_again_within_FrequenciaAudio()
	{
		Novo();
		// UltimoAudio starts at 0, so the first FrequenciaAudio seconds are silent too: the walls stand past them.
		foreach (var (nome, z, velocidade, paredes) in new[] { ("caixa_rapida", 0f, 10f, new[] { 6f, 7f, 17f }), ("caixa_lenta", 20f, 0.5f, new[] { 1f }) })
		{
			// Both crates start at x 0, and their walls are thin boxes across their path.
			Rigidbody corpo = Corpo(nome, new Vector3(velocidade, 0, 0), typeof(BoxCollider), typeof(AudioSource));
			corpo.transform.position = new Vector3(0, 0, z);
			var queda = corpo.gameObject.AddComponent<coisas_caindo>();
			queda.audio_01 = new[] { new AudioClip("batida", 1f) };
			queda.FrequenciaAudio = 0.5f;
			Scene.Fill(queda);
			foreach (float x in paredes) Parede("parede", new Vector3(x, 0, z), new Vector3(0.2f, 4, 4));
		}
		Engine.Run(1f);
		// The fast crate meets its wall at x 6 once its centre reaches 5.4, about 0.54 s at 10
		// m/s, just past the quiet window.
		Assert.Equal(1, Cena1.Played("batida", "caixa_rapida"));
		Engine.Run(1f);
		Assert.Equal(2, Cena1.Played("batida", "caixa_rapida"));
		// The slow crate touches its wall at x 1 after about 0.8 s (0.4 m at 0.5 m/s), past the
		// quiet window, yet stays silent because the hit is too soft.
		Assert.Equal(0, Cena1.Played("batida", "caixa_lenta"));
		Start.NoErrors();
	}

	[Fact]
	public void J26_rule_the_fallen_bridge_scares_splashes_moves_its_layers_and_drops_its_planks()
	{
		Novo();
		var ponte = Scene.Object("ponte", typeof(Ativar_Se_Ponte_Cair), typeof(mudar_layer)).GetComponent<Ativar_Se_Ponte_Cair>();
		ponte.splash_agua_01.SetActive(false);
		var limites = Scene.Object("limites", typeof(limites_layer));
		limites.GetComponent<limites_layer>().layer_itens = 9;
		var tabua = new GameObject("tabua", typeof(derrubar_ao_cair));
		tabua.transform.parent = ponte.transform;
		tabua.transform.position = new Vector3(0, 2, 0);
		Ouvinte susto = NovoOuvinte();
		Engine.Frame();
		// One broadcast sends the vignette scare and moves the bridge and the limits to their
		// layers at once.
		Cena1.Broadcast("fase_01_caiu_agua");
		Assert.Equal(1, susto.Vezes("dar_susto_vignete"));
		Assert.Equal(2, ponte.gameObject.layer);
		Assert.Equal(9, limites.layer);
		// The splash object appears between 0.9 and 1.1 s after the fall.
		Engine.Run(0.9f);
		Assert.False(ponte.splash_agua_01.activeSelf);
		Engine.Run(0.2f);
		Assert.True(ponte.splash_agua_01.activeSelf);
		// After this message the plank leaves its parent, drops below y 1 within 0.5 s and ends up
		// with a BoxCollider.
		tabua.SendMessage("diminuir_volume");
		Engine.Run(0.5f);
		Assert.Null(tabua.transform.parent);
		Assert.True(tabua.transform.position.y < 1f);
		Assert.NotNull(tabua.GetComponent<BoxCollider>());
		Start.NoErrors();
	}

	[Fact]
	public void J26_rule_plants_move_when_the_player_brushes_them_and_go_back_to_their_idle_sway()
	{
		Novo();
		GameObject Planta(string nome, float z)
		{
			var planta = Scene.Object(nome, typeof(BoxCollider), typeof(Animation), typeof(AudioSource), typeof(MoverPlanta_01));
			planta.transform.position = new Vector3(2, 0, z);
			// Plants are trigger boxes at x 2, so bodies pass through them.
			planta.GetComponent<BoxCollider>().isTrigger = true;
			return planta;
		}
		GameObject tocada = Planta("planta_tocada", 0), intacta = Planta("planta_intacta", 10);
		// The Player-tagged body crosses the plant at z 0 at 4 m/s; an untagged body crosses the
		// plant at z 10, so only the tag should stir a plant.
		Corpo("Player", new Vector3(4, 0, 0), typeof(BoxCollider)).tag = "Player";
		Corpo("pedra", new Vector3(4, 0, 0), typeof(BoxCollider)).transform.position = new Vector3(0, 0, 10);
		var mover = new GameObject("planta_mover", typeof(Animation), typeof(AudioSource)).AddComponent<planta_mover>();
		mover.GetComponent<AudioSource>().clip = new AudioClip("folhas", 1f);
		mover.nome_animacao_loop = "Mover_Planta_01";
		mover.nome_animacao_once = "Mover_Planta_Encostar";
		Engine.Run(1f);
		Assert.True(tocada.GetComponent<Animation>().IsPlaying("Mover_Planta_01"));
		Assert.Equal(1, Cena1.Played("SomPlanta_01", "planta_tocada"));
		Assert.False(intacta.GetComponent<Animation>().isPlaying);
		Assert.Equal(0, Cena1.Played("SomPlanta_01", "planta_intacta"));
		Animation anim = mover.GetComponent<Animation>();
		Assert.True(anim.IsPlaying("Mover_Planta_01"));
		// The message swaps the idle loop for the one-shot brush clip and plays the leaves sound.
		// About a second later the idle loop is back.
		mover.SendMessage("animar_planta");
		Engine.Frame();
		Assert.True(anim.IsPlaying("Mover_Planta_Encostar") && !anim.IsPlaying("Mover_Planta_01"));
		Assert.Equal(1, Cena1.Played("folhas", "planta_mover"));
		Engine.Run(1.1f);
		Assert.True(anim.IsPlaying("Mover_Planta_01"));
		Start.NoErrors();
	}

	[Fact]
	public void J26_rule_the_wheel_keeps_turning_and_billboards_face_the_camera_upright()
	{
		Novo();
		var roda = new GameObject("Roda_Gigante_01", typeof(Animation), typeof(Roda_Gigante_01)).GetComponent<Animation>();
		var camera = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
		camera.transform.position = new Vector3(10, 5, 0);
		// The camera sits at y 5 and the boards at y 0, so a plain look-at would tilt them; the
		// check wants them turned only around the vertical.
		var placas = new[] { new GameObject("placa").AddComponent<billboard_final>().transform, new GameObject("planta").AddComponent<billboard_final1_PLANTASJAVASCRIPT>().transform };
		placas[0].GetComponent<billboard_final>().cameraToLookAt = camera;
		placas[1].GetComponent<billboard_final1_PLANTASJAVASCRIPT>().cameraToLookAt = camera;
		placas[1].position = new Vector3(0, 0, 10);
		Engine.Run(3f);
		Assert.True(roda.IsPlaying("RG_Girando_01"));
		foreach (Transform placa in placas)
		{
			// The wanted facing is the direction to the camera with its height dropped, and the
			// board's forward must match it with no vertical part.
			Vector3 para = camera.transform.position - placa.position;
			para.y = 0;
			Assert.True(Vector3.Angle(placa.forward, para) < 0.1f && Mathf.Abs(placa.forward.y) < 1e-4f, placa.name);
		}
		Start.NoErrors();
	}

	[Fact]
	public void J26_rule_force_helpers_push_bodies_by_their_settings()
	{
		Novo();
		Rigidbody gravidade = Corpo("gravidade", Vector3.zero, typeof(Gravidade));
		// With gravity off on the body, a gravidade of -20 should give about -20 m/s downward
		// after 1 s.
		gravidade.GetComponent<Gravidade>().gravidade = -20;
		Rigidbody reto = Corpo("ir_reto", Vector3.zero, typeof(ir_reto));
		reto.GetComponent<ir_reto>().forca_x = 60;
		Rigidbody pulo = Corpo("add_force_start_up", Vector3.zero);
		// Turned 90 degrees about y, the body faces +x, so its back points to -x.
		pulo.transform.rotation = Quaternion.Euler(0, 90, 0);
		var forca = pulo.gameObject.AddComponent<add_force_start_up>();
		forca.forca_cima = 600;
		forca.forca_costas = 300;
		Engine.Frame();
		// 600 up and 300 back become 10 and -5 m/s after one frame, both scaled by 1/60, and the
		// same velocity after 1 more second shows the push is given once.
		Assert.True((pulo.velocity - new Vector3(-5, 10, 0)).magnitude < 0.01f);
		Engine.Run(1f);
		Assert.True((pulo.velocity - new Vector3(-5, 10, 0)).magnitude < 0.01f);
		Assert.InRange(gravidade.velocity.y, -20.5f, -19.5f);
		// forca_x of 60 gives about 60 m/s along x after one second.
		Assert.InRange(reto.velocity.x, 58f, 61f);
		Start.NoErrors();
	}

	[Fact]
	public void J26_rule_stopping_helpers_halt_cap_and_pin_bodies()
	{
		Novo();
		Rigidbody parado = Corpo("parar_rigid", new Vector3(5, 0, 0), typeof(parar_rigid));
		Rigidbody limitado = Corpo("limitar", new Vector3(30, 0, 40), typeof(limitar_velocidade_rigidbody));
		Rigidbody bala = Corpo("bala", new Vector3(60, 0, 0), typeof(Nao_Atravessar_Coisas));
		Rigidbody lenta = Corpo("bala_lenta", new Vector3(20, 0, 0), typeof(Nao_Atravessar_Coisas));
		bala.transform.position = new Vector3(0, 0, 10);
		lenta.transform.position = new Vector3(0, 0, 20);
		Parede("muro", new Vector3(20, 0, 10), Vector3.one);
		Parede("muro_2", new Vector3(20, 0, 20), Vector3.one);
		Engine.Run(0.1f);
		// The fast body moves freely at first: 60 m/s for 0.1 s puts it near x 6.
		Assert.InRange(bala.transform.position.x, 5f, 7f);
		Engine.Run(1.9f);
		// parar_rigid holds its body at the origin despite the starting 5 m/s.
		Assert.Equal(Vector3.zero, parado.transform.position);
		// A velocity of (30, 0, 40), speed 50, is cut to (6, 0, 8), speed 10, keeping its
		// direction.
		Assert.True((limitado.velocity - new Vector3(6, 0, 8)).magnitude < 0.01f);
		// The fast body stops at 19.5, the near face of the unit wall at x 20, with no velocity
		// left.
		Assert.Equal(19.5f, bala.transform.position.x, 3);
		Assert.Equal(Vector3.zero, bala.velocity);
		// The 20 m/s body is not stopped at its wall and travels about 40 m in 2 s.
		Assert.True(lenta.transform.position.x > 39f);
		Start.NoErrors();
	}

	// ---- J27: day select and level unlock ----

	static void Dias()
	{
		// Builds the day-select scene: the chooser with its fade prefab, and menu music whose fade
		// clip lasts 2 s.
		var mapa = new GameObject("Escolher_Mapa", typeof(AudioSource)).AddComponent<Escolher_Mapa>();
		mapa.fade_out_object_2 = Engine.Prefab("fade_out_object_2");
		Scene.Fill(mapa);
		new GameObject("musica_menu", typeof(Animation), typeof(abaixar_volume)).GetComponent<Animation>()["abaixar_volume_musica"].length = 2f;
	}

	// A day of the game: its win script with the unlock message, and the player's arrow.
	static void Dia(float dia)
	{
		// Each day's win script names its own day, unlocks dia + 1 and needs 10 kills. It carries
		// a slow-motion prefab and a hidden "Day N unlocked" message.
		var vencer = new GameObject("Vencer_Partida").AddComponent<Vencer_Partida>();
		vencer.estou_level = dia;
		vencer.proximo_level = dia + 1;
		vencer.monstros_necessarios_para_ir_mapa_02 = 10;
		vencer.slow_motioner = Engine.Prefab("slow_motioner");
		vencer.slow_motioner.AddComponent<timescale>();
		var aviso = Scene.Object("Level_Unlocked", typeof(Mensagem));
		aviso.GetComponent<Mensagem>().mensagem = "Day " + (dia + 1) + " unlocked";
		aviso.SetActive(false);
		vencer.Level_02_Unlocked = aviso;
		Scene.Fill(vencer);
		new GameObject("flecha_player", typeof(flecha_player_tamanho));
	}

	/// <summary>
	/// Casts the first object of type T found in the scene.
	/// </summary>
	static T Um<T>() where T : Object { return (T)Object.FindObjectOfType(typeof(T)); }

	[Fact]
	public void J27_a_won_day_unlocks_the_next_in_the_day_select_with_the_points_added()
	{
		Novo();
		Engine.RegisterLevel(2, "Escolher_Mapa", Dias);
		Engine.RegisterLevel(3, "Dia", () => Dia(3));
		// With day 3 unlocked and 1500 points saved, the chooser lists days through III and loads
		// those points.
		PlayerPrefs.SetFloat("level_desbloqueado", 3);
		PlayerPrefs.SetInt("pontos_finais", 1500);
		Engine.LoadLevelNow(2);
		Engine.Run(1.1f);
		Assert.Equal(1500, Um<Escolher_Mapa>().pontos_que_tenho);
		Assert.True(Engine.Shows("Day III") && !Engine.Shows("Day IV"));
		// Clicking a day plays the teleport sound, spawns the fade and starts the music fade. The
		// level loads about a second later.
		Start.Click("Day III");
		Assert.Equal(1, Cena1.Played("som_teleport", "Escolher_Mapa"));
		Assert.True(GameObject.Find("fade_out_object_2(Clone)") && GameObject.Find("musica_menu").GetComponent<Animation>().isPlaying);
		Engine.Run(1.1f);
		Assert.Contains("LoadLevel 3", Engine.Log);
		// Twelve kills on day 3, the highest unlocked, clear the 10 needed.
		Vencer_Partida.monstros_mortos_static = 12;
		Engine.Run(0.5f);
		// The win saves day 4 as unlocked and adds the 12 kills to the points: 1500 + 12 = 1512.
		Assert.Equal(4f, PlayerPrefs.GetFloat("level_desbloqueado"));
		Assert.Equal(1512, PlayerPrefs.GetInt("pontos_finais"));
		// Winning also slows time to 0.2, sets the black-and-white flag, shows the unlock message
		// and scales the arrow to 5.
		Assert.Equal(0.2f, Time.timeScale);
		Assert.True(BlackWhite_01.ativar_preto);
		Assert.Equal(2, Engine.Controls("Box").Count(d => d.text == "Day 4 unlocked"));
		Assert.Equal(new Vector3(5, 5, 5), GameObject.Find("flecha_player").transform.localScale);
		Engine.LoadLevelNow(2);
		Engine.Run(1.1f);
		// Back in the chooser time runs at 1 again, day IV is listed and the points read 1512.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Engine.Shows("Day IV") && !Engine.Shows("Day V"));
		Assert.Equal(1512, Um<Escolher_Mapa>().pontos_que_tenho);
		Start.NoErrors();
	}

	[Fact]
	public void J27_rule_a_day_clicked_in_the_first_second_is_ignored_and_Back_loads_the_menu_once()
	{
		Novo();
		Engine.RegisterLevel(2, "Escolher_Mapa", Dias);
		PlayerPrefs.SetFloat("level_desbloqueado", 9);
		Engine.LoadLevelNow(2);
		// Half a second in, a click on a day plays no sound and loads nothing.
		Engine.Run(0.5f);
		Start.Click("Day IX");
		Assert.Equal(0, Cena1.Played("som_teleport", "Escolher_Mapa"));
		Engine.Run(1f);
		Assert.True(Engine.Shows("Day IX") && Engine.Shows("Day I"));
		// The first Back hides the day list; the second adds no second load or sound.
		Start.Click("Back");
		Start.Click("Back");
		Assert.False(Engine.Shows("Day I"));
		Engine.Run(1f);
		Assert.Equal(new[] { "LoadLevel 1" }, Engine.Log.Where(l => l.StartsWith("LoadLevel")));
		Assert.Equal(1, Cena1.Played("som_teleport", "Escolher_Mapa"));
		Start.NoErrors();
	}

	[Fact]
	public void J27_rule_Delete_all_asks_first_and_Yes_leaves_only_Day_I()
	{
		Novo();
		Engine.RegisterLevel(2, "Escolher_Mapa", Dias);
		PlayerPrefs.SetFloat("level_desbloqueado", 5);
		PlayerPrefs.SetInt("pontos_finais", 300);
		Engine.LoadLevelNow(2);
		Engine.Run(1.1f);
		// Delete all only asks; No closes the question and keeps the saved day 5.
		Start.Click("Delete all");
		Assert.True(Engine.Shows("Delete all progress?"));
		Start.Click("No");
		Assert.False(Engine.Shows("Yes"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("level_desbloqueado"));
		Start.Click("Delete all");
		Start.Click("Yes");
		Assert.False(Engine.Shows("Yes"));
		Assert.False(PlayerPrefs.HasKey("level_desbloqueado") || PlayerPrefs.HasKey("pontos_finais"));
		Assert.Equal(0, Um<Escolher_Mapa>().pontos_que_tenho);
		Assert.True(Engine.Shows("Day I") && !Engine.Shows("Day II"));
		Start.NoErrors();
	}

	[Fact]
	public void J27_rule_a_win_needs_enough_kills_on_the_highest_unlocked_day_and_slows_time_once()
	{
		Novo();
		Engine.RegisterLevel(3, "Dia_2", () => Dia(2));
		Engine.RegisterLevel(4, "Dia_4", () => Dia(4));
		PlayerPrefs.SetFloat("level_desbloqueado", 4);
		Engine.LoadLevelNow(3);
		// Twelve kills on day 2 while day 4 is unlocked change nothing: no unlock, no points,
		// normal time and arrow size.
		Vencer_Partida.monstros_mortos_static = 12;
		Engine.Run(0.5f);
		Assert.Equal(4f, PlayerPrefs.GetFloat("level_desbloqueado"));
		Assert.False(PlayerPrefs.HasKey("pontos_finais"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(Vector3.one, GameObject.Find("flecha_player").transform.localScale);
		Engine.LoadLevelNow(4);
		// On day 4, 9 kills are not enough; 10 unlock day 5.
		Vencer_Partida.monstros_mortos_static = 9;
		Engine.Run(0.5f);
		Assert.Equal(4f, PlayerPrefs.GetFloat("level_desbloqueado"));
		Assert.False(Engine.Shows("Day 5 unlocked"));
		Vencer_Partida.monstros_mortos_static = 10;
		Engine.Run(1f);
		Assert.Equal(5f, PlayerPrefs.GetFloat("level_desbloqueado"));
		// With no points saved before, the win stores just the 10 kills.
		Assert.Equal(10, PlayerPrefs.GetInt("pontos_finais"));
		// Only one slow-motion object exists after a further second of frames, so the win fires
		// once.
		Assert.Single(Object.FindObjectsOfType(typeof(timescale)));
		Assert.Equal(0.2f, Time.timeScale);
		Start.NoErrors();
	}
}
