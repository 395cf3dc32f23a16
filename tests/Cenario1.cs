// J18–J22: the first-person "Cenario" game (intro, movement and weapons, props, grab, keys), on objects built
// as its scenes would hold them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Helpers shared by the Cenario tests: they build objects, reach every object the way the game's
/// scripts do, and count objects and played clips.
/// </summary>
static class Cena1
{
	// An object holding these components, every unset reference filled; inactive when the scene holds it so.
	public static GameObject Obj(string name, bool active, params Type[] types)
	{
		GameObject go = Scene.Object(name, types);
		go.SetActive(active);
		return go;
	}

	public static T Get<T>(this GameObject go) where T : Component { return go.GetComponent<T>(); }

	// How the game's scripts reach every object: FindObjectsOfType(GameObject) and SendMessage.
	public static void Broadcast(string message)
	{
		foreach (GameObject go in (GameObject[])Object.FindObjectsOfType(typeof(GameObject))) go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Instantiated copies carry "(Clone)" after the prefab name, so Count("fade_esc(Clone)") tells
	/// how many such fades the scripts have made.
	/// </summary>
	public static int Count(string name) { return ((GameObject[])Object.FindObjectsOfType(typeof(GameObject))).Count(g => g.name == name); }
	/// <summary>
	/// Counts Engine.Log lines of the form "play &lt;clip&gt; on &lt;object&gt;", read by the sound
	/// asserts as how often that clip was played there.
	/// </summary>
	public static int Played(string clip, string on) { return Engine.Log.Count(l => l == "play " + clip + " on " + on); }
}

public class Cenario1
{
	/// <summary>
	/// T is only known as a MonoBehaviour, so the four caption fields are set by name through
	/// reflection; the caption starts inactive and waits to be switched on.
	/// </summary>
	static GameObject Legenda<T>(string name, string texto, float ativar, float duracao, GameObject proxima) where T : MonoBehaviour
	{
		GameObject go = Cena1.Obj(name, false, typeof(T));
		T l = go.Get<T>();
		typeof(T).GetField("texto_legenda").SetValue(l, texto);
		typeof(T).GetField("ativar_legenda_em").SetValue(l, ativar);
		typeof(T).GetField("duracao_legenda").SetValue(l, duracao);
		typeof(T).GetField("proxima_legenda").SetValue(l, proxima);
		return go;
	}

	[Fact]
	public void J18_captions_follow_in_turn_cameras_chain_behind_fades_and_esc_skips()
	{
		Engine.Reset();
		// Captions are built last to first so that each can be handed the one after it: textos,
		// then legenda_1, legenda_2, legenda_3.
		GameObject leg3 = Legenda<legenda_esolher_lugar>("legenda_3", "Choose a place", 0.5f, 2f, null);
		GameObject leg2 = Legenda<legenda_2>("legenda_2", "The village burned", 0.5f, 2f, leg3);
		GameObject leg1 = Legenda<legenda_1>("legenda_1", "Long ago", 1f, 3f, leg2);
		var textos = Cena1.Obj("textos", true, typeof(acionar_Texto_apos)).Get<acionar_Texto_apos>();
		// textos switches legenda_1 on at segs_1 = 1 s and legenda_1 waits a further 1 s, so at
		// 1.5 s it is active but not drawn, and at 2.5 s its text shows.
		textos.segs_1 = 1f;
		textos.texto_1 = leg1;
		GameObject fadeBlack = Engine.Prefab("fade_rapido_black"), cam3 = Cena1.Obj("Camera_03", false, typeof(Camera), typeof(timescale));
		GameObject cam2 = Cena1.Obj("Camera_02", false, typeof(Camera), typeof(Faixas), typeof(troca_camera_cinematic));
		GameObject cam1 = Cena1.Obj("Camera_01", true, typeof(Camera), typeof(Faixas), typeof(troca_camera_cinematic), typeof(Cinematic_Intro));
		// Camera_01 hands over to Camera_02 and Camera_02 to Camera_03, each change adding a
		// fade_rapido_black clone; the asserts show Camera_03's timescale slowing time to 0.2.
		foreach (var (cam, next) in new[] { (cam1, cam2), (cam2, cam3) }) { cam.Get<troca_camera_cinematic>().fade_rapido_black = fadeBlack; cam.Get<troca_camera_cinematic>().proxima_cam = next; }
		GameObject musica = Cena1.Obj("musica", true, typeof(AudioSource), typeof(Animation), typeof(abaixar_volume));
		Cena1.Obj("Esc", true, typeof(Esc_cinematic)).Get<Esc_cinematic>().fade = Engine.Prefab("fade_esc");

		Engine.Run(1.5f);
		Assert.True(leg1.activeSelf && !Engine.Shows("Long ago"));
		// Faixas draws two "faixa" bars, one at y = -70 and one at Screen.height - 70.
		Assert.Equal(new[] { -70f, Screen.height - 70f }, Engine.Controls("Texture").Where(d => d.text == "faixa").Select(d => d.rect.y));
		Assert.True(Screen.lockCursor);
		Engine.Run(1f);
		Assert.True(Engine.Shows("Long ago") && Cena1.Count("fade_rapido_black(Clone)") == 1 && cam1.activeSelf);
		Engine.Run(1.8f);
		// At 4.3 s legenda_1 is off and legenda_2 is still in its 0.5 s wait, so no caption shows;
		// by 4.8 s legenda_2 shows.
		Assert.False(leg1.activeSelf || Engine.Shows("Long ago") || Engine.Shows("The village burned"));
		Assert.True(cam2.activeSelf && !cam1.activeSelf);
		Engine.Run(0.5f);
		Assert.True(Engine.Shows("The village burned"));
		Engine.Run(3.7f);
		Assert.True(Engine.Shows("Choose a place") && !Engine.Shows("The village burned"));
		Assert.True(cam3.activeSelf && !cam2.activeSelf && Cena1.Count("fade_rapido_black(Clone)") == 2 && Time.timeScale == 0.2f);
		Assert.False(musica.Get<Animation>().isPlaying);

		// Esc puts timeScale back to 1, makes one fade_esc and starts the music's Animation; a
		// second Esc adds no second fade and the last caption stays.
		Engine.Press("esc");
		Engine.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Cena1.Count("fade_esc(Clone)") == 1 && musica.Get<Animation>().isPlaying);
		Engine.Press("esc");
		Engine.Frame();
		Assert.Equal(1, Cena1.Count("fade_esc(Clone)"));
		Assert.True(Engine.Shows("Choose a place"));
		Start.NoErrors();
	}

	[Fact]
	public void J18_each_caption_kind_draws_its_box_and_one_shorter_than_its_delay_hands_on_unseen()
	{
		Engine.Reset();
		GameObject depois = Legenda<legenda_2>("depois", "After", 0f, 9f, null);
		// curta waits 2 s but lasts only 1 s, so the asserts expect it never to draw "Never" and
		// still to hand on to depois.
		Legenda<legenda_1>("curta", "Never", 2f, 1f, depois).SetActive(true);
		Legenda<legenda_1>("baixo", "Bottom", 0f, 9f, null).SetActive(true);
		Legenda<legenda_2>("meio", "Middle", 0f, 9f, null).SetActive(true);
		GameObject lugar = Legenda<legenda_esolher_lugar>("lugar", "Placed", 0f, 9f, null);
		lugar.Get<legenda_esolher_lugar>().lugar_x = 40f;
		lugar.Get<legenda_esolher_lugar>().lugar_y = -30f;
		lugar.SetActive(true);
		Engine.Run(0.1f);
		// Each box is 600 by 100, centred: on an 800-wide screen x is 800/2 - 300 = 100; legenda_1
		// sits at height - 87, legenda_2 at mid-height, and lugar_x, lugar_y shift the bottom box
		// by 40 and -30.
		float x = Screen.width / 2 - 300;
		Assert.Equal(new Rect(x, Screen.height - 87, 600, 100), Engine.Drawn.Single(d => d.text == "Bottom").rect);
		Assert.Equal(new Rect(x, Screen.height / 2 - 50, 600, 100), Engine.Drawn.Single(d => d.text == "Middle").rect);
		Assert.Equal(new Rect(x + 40, Screen.height - 87 - 30, 600, 100), Engine.Drawn.Single(d => d.text == "Placed").rect);
		// Each of the 150 frames is checked, so drawing "Never" for a single frame fails;
		// afterwards depois shows and curta is no longer found by name.
		for (int i = 0; i < 150; i++) { Engine.Frame(); Assert.False(Engine.Shows("Never")); }
		Assert.True(Engine.Shows("After") && !GameObject.Find("curta"));
		Start.NoErrors();
	}

	[Fact]
	public void J18_esc_skips_once_where_it_stands_and_the_quick_fade_is_fade_rapido()
	{
		Engine.Reset();
		// The plain Esc sits beside timescale, which the first assert shows setting timeScale to
		// 0.2 on the first frame.
		GameObject esc = Cena1.Obj("Esc", true, typeof(Esc), typeof(timescale));
		esc.Get<Esc>().fade = Engine.Prefab("fade");
		esc.transform.position = new Vector3(1f, 2f, 3f);
		GameObject musica = Cena1.Obj("musica", true, typeof(AudioSource), typeof(Animation), typeof(abaixar_volume));
		GameObject proxima = Cena1.Obj("Camera_02", false, typeof(Camera));
		GameObject cam = Cena1.Obj("Camera_01", true, typeof(Camera), typeof(troca_camera_cinematic));
		var troca = cam.Get<troca_camera_cinematic>();
		troca.fade_rapido = Engine.Prefab("fade_rapido");
		troca.fade_rapido_black = Engine.Prefab("fade_rapido_black");
		troca.proxima_cam = proxima;
		troca.segundos_para_instanciar_fade = 60f;
		Engine.Frame();
		Assert.Equal(0.2f, Time.timeScale);
		// Two presses still give one fade, placed at the Esc object's position; unlike
		// Esc_cinematic, this script leaves the music's Animation stopped.
		for (int i = 0; i < 2; i++) { Engine.Press("esc"); Engine.Frame(); }
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new Vector3(1f, 2f, 3f), GameObject.Find("fade(Clone)").transform.position);
		Assert.True(Cena1.Count("fade(Clone)") == 1 && !musica.Get<Animation>().isPlaying);

		// The message makes the plain fade_rapido, not the black one, and within 2.1 s the camera
		// hands over to proxima_cam.
		cam.SendMessage("Instanciar_Fade_Rapido");
		Assert.True(Cena1.Count("fade_rapido(Clone)") == 1 && Cena1.Count("fade_rapido_black(Clone)") == 0);
		Engine.Run(2.1f);
		Assert.True(proxima.activeSelf && !cam.activeSelf);
		Start.NoErrors();
	}

	/// <summary>
	/// Parallel tables by weapon: key k+1 draws armas[k], whose Animation plays puxar[k], and its
	/// choice plays sons[k] on the camera; hammer and crossbow share Puxar_Item.
	/// </summary>
	static readonly string[] armas = { "Arma_Marreta_01", "Arma_Besta_01", "Arma_Estilingue_01", "Arma_12_01" };
	static readonly string[] puxar = { "Puxar_Item", "Puxar_Item", "Estilingue_01_Puxar", "Arma_12_Puxar" };
	static readonly string[] sons = { "Escolheu_Marreta", "Escolheu_Besta", "Escolheu_Estilingue", "Escolheu_12" };

	// The player as its prefab spawns, and the first-person camera with its four weapons (the hammer drawn).
	static GameObject Jogador(out GameObject camera, params Type[] cameraScripts)
	{
		// The movement components go on the prefab before Instantiate, so the player clone carries
		// them.
		GameObject prefab = Engine.Prefab("Player");
		prefab.AddComponent<CharacterMotor>();
		prefab.AddComponent<FPSInputController>();
		// Turned 90° about y, the body's forward is +x and its right is -z; the expected movement
		// vectors depend on this.
		var player = (GameObject)Object.Instantiate(prefab, new Vector3(0f, 1f, 0f), Quaternion.Euler(0f, 90f, 0f));
		camera = new GameObject("Main Camera", new[] { typeof(Camera), typeof(AudioSource) }.Concat(cameraScripts).ToArray()) { tag = "MainCamera" };
		camera.transform.position = new Vector3(0f, 1.8f, 0f);
		foreach (string arma in armas)
		{
			var go = new GameObject(arma, typeof(Animation), typeof(GunMovement));
			go.transform.parent = camera.transform;
			go.SetActive(arma == armas[0]);
			// A weapon goes to each camera script declaring a field with its name; the
			// null-conditional skips scripts without one, and Scene.Fill then runs on every camera
			// script.
			foreach (MonoBehaviour mb in camera.GetComponents<MonoBehaviour>()) mb.GetType().GetField(arma)?.SetValue(mb, go);
		}
		foreach (MonoBehaviour mb in camera.GetComponents<MonoBehaviour>()) Scene.Fill(mb);
		return player;
	}

	[Fact]
	public void J19_the_body_walks_and_jumps_the_camera_follows_the_player_and_keys_switch_weapons()
	{
		Engine.Reset();
		Cenario_01.options = Cenario_01.help = false;
		GameObject player = Jogador(out GameObject camera, typeof(MouseLookScript), typeof(Player_Camera), typeof(CrossHairAdmins));
		var item = Cena1.Obj("Item", true, typeof(Movimentar_Item)).Get<Movimentar_Item>();
		item.cameraObject = camera;
		GameObject lanterna = Cena1.Obj("lanterna", true, typeof(VirarParentePlayer));
		Engine.SetAxis("Vertical", 1f);
		Engine.Run(1f);
		Engine.SetAxis("Vertical", 0f);
		// Vertical 1 for 1 s at the motor's maxSpeed 6 moves about 6 along forward, which is +x
		// after the turn, and nothing in z.
		Assert.InRange(player.transform.position.x, 5.8f, 6.01f);
		Assert.InRange(player.transform.position.z, -0.01f, 0.01f);
		Assert.True(camera.transform.parent == player.transform && lanterna.transform.parent == player.transform);
		Assert.Equal(player.transform.position + new Vector3(0f, 0.8f, 0f), camera.transform.position);
		// With jumpSpeed 8 and gravity 20 the body is 8·0.2 - 10·0.2² = 1.2 up after 0.2 s and
		// lands after 0.8 s, so one more second leaves it exactly at y 1, where the motor clamps
		// it.
		Engine.Press("Jump");
		Engine.Run(0.2f);
		Assert.True(player.transform.position.y > 1.5f);
		Engine.Run(1f);
		Assert.Equal(1f, player.transform.position.y);

		// One frame of Mouse X 2 turns the look 10°; in the 2 s after, the item settles to that
		// yaw, 0.5 right of and 0.5 below the camera.
		Engine.SetAxis("Mouse X", 2f);
		Engine.Frame();
		Engine.SetAxis("Mouse X", 0f);
		Engine.Run(2f);
		Assert.InRange(camera.transform.eulerAngles.y, 9.99f, 10.01f);
		Assert.InRange(item.transform.eulerAngles.y, 9.9f, 10.1f);
		Assert.True((camera.transform.position + Quaternion.Euler(0f, item.targetYRotation, 0f) * new Vector3(0.5f, -0.5f, 0f) - item.transform.position).magnitude < 0.01f);

		// Keys 2, 3, 4, then 1: each press shows only its weapon, plays its draw animation and
		// plays its pick sound exactly once.
		foreach (int k in new[] { 1, 2, 3, 0 })
		{
			Engine.Press((k + 1).ToString());
			for (int j = 0; j < 4; j++) Assert.Equal(j == k, camera.transform.Find(armas[j]).gameObject.activeSelf);
			Assert.True(camera.transform.Find(armas[k]).gameObject.Get<Animation>().IsPlaying(puxar[k]));
			Assert.Equal(1, Cena1.Played(sons[k], "Main Camera"));
		}
		Assert.True(Engine.Shows("Inmysicty_Logo"));
		Start.NoErrors();
	}

	[Fact]
	public void J19_input_is_shaped_by_its_length_turned_by_the_body_and_a_held_jump_jumps_again()
	{
		Engine.Reset();
		GameObject player = Jogador(out _);
		// Horizontal 0.5 alone moves 1.5 = 6 × 0.5² along the body's right (-z), so the input
		// length is squared; (1, 1) is cut to length 1 and moves 6 along (+x, -z)/√2.
		foreach (var (h, v, moved) in new[] { (0.5f, 0f, new Vector3(0f, 0f, -1.5f)), (1f, 1f, new Vector3(6f, 0f, -6f) / Mathf.Sqrt(2f)) })
		{
			Vector3 from = player.transform.position;
			Engine.SetAxis("Horizontal", h);
			Engine.SetAxis("Vertical", v);
			Engine.Run(1f);
			Engine.SetAxis("Horizontal", 0f);
			Engine.SetAxis("Vertical", 0f);
			Engine.Run(0.1f);
			Assert.True((player.transform.position - from - moved).magnitude < 0.01f, h + "," + v + ": " + (player.transform.position - from));
		}
		Engine.Hold("Jump");
		int saltos = 0;
		// A jump counts when a frame starts at y 1 and ends above it, so a held Jump must take off
		// again each time the body lands.
		for (int i = 0; i < 180; i++)
		{
			bool chao = player.transform.position.y == 1f;
			Engine.Frame();
			if (chao && player.transform.position.y > 1f) saltos++;
		}
		Assert.Equal(4, saltos);
		Start.NoErrors();
	}

	[Fact]
	public void J19_both_cameras_take_keys_in_their_order_skip_a_missing_weapon_and_noAr_draws_the_12()
	{
		// Each case holds both keys in one frame: Cenario_01_Camera keeps the hammer for 1+2 but
		// draws the 12 for 3+4, and Player_Camera takes the crossbow for 1+2.
		foreach (var (script, keys, wins) in new[] { (typeof(Cenario_01_Camera), new[] { "1", "2" }, 0), (typeof(Cenario_01_Camera), new[] { "3", "4" }, 3), (typeof(Player_Camera), new[] { "1", "2" }, 1) })
		{
			Engine.Reset();
			Jogador(out GameObject camera, script);
			foreach (string k in keys) Engine.Hold(k);
			Engine.Frame();
			for (int j = 0; j < 4; j++) Assert.Equal(j == wins, camera.transform.Find(armas[j]).gameObject.activeSelf);
			foreach (string k in keys) Engine.Release(k);
			int sons12 = Cena1.Played("Escolheu_12", "Main Camera");
			// noAr draws the 12 with its draw animation but no Escolheu_12 sound, and sets the
			// script's icone_armas flag.
			camera.SendMessage("noAr");
			for (int j = 0; j < 4; j++) Assert.Equal(j == 3, camera.transform.Find(armas[j]).gameObject.activeSelf);
			Assert.True(camera.transform.Find(armas[3]).gameObject.Get<Animation>().IsPlaying("Arma_12_Puxar"));
			Assert.Equal(sons12, Cena1.Played("Escolheu_12", "Main Camera"));
			Assert.True((bool)script.GetField("icone_armas").GetValue(camera.GetComponent(script)));
			Start.NoErrors();
		}
		Engine.Reset();
		Jogador(out GameObject cam, typeof(Player_Camera));
		// With the crossbow reference cleared, key 2 leaves the hammer drawn and plays no crossbow
		// sound.
		cam.Get<Player_Camera>().Arma_Besta_01 = null;
		Engine.Press("2");
		Assert.True(cam.transform.Find(armas[0]).gameObject.activeSelf && Cena1.Played("Escolheu_Besta", "Main Camera") == 0);
		GameObject noAr = Cena1.Obj("noAr", true, typeof(Habilitar_noAr));
		noAr.Get<Habilitar_noAr>().habilitar.SetActive(false);
		noAr.SendMessage("noAr");
		Assert.True(noAr.Get<Habilitar_noAr>().habilitar.activeSelf);
		Start.NoErrors();
	}

	[Fact]
	public void J19_logos_and_particles_follow_the_options_and_help_flags_and_the_crosshair_returns_after_7_s()
	{
		Engine.Reset();
		Jogador(out GameObject camera, typeof(Player_Camera));
		GameObject menu = Cena1.Obj("menu", true, typeof(Player_Camera_Menu_Inicial));
		menu.Get<Player_Camera_Menu_Inicial>().Inmysicty_Logo = new Texture2D(1024, 576) { name = "logo_menu" };
		GameObject fumaca = Cena1.Obj("fumaca", true, typeof(ParticleEmitter), typeof(Emitir_Particula));
		GameObject neve = Cena1.Obj("neve", true, typeof(ParticleEmitter), typeof(Nao_Emitir_Particula));
		// The logos draw only while neither flag is set; fumaca emits and hides menu_coisas while
		// a menu is open, and neve emits only while none is.
		foreach (var (options, help) in new[] { (false, false), (true, false), (false, true) })
		{
			Cenario_01.options = options;
			Cenario_01.help = help;
			Engine.Frame();
			bool aberto = options || help;
			Assert.Equal(!aberto, Engine.Shows("Inmysicty_Logo") && Engine.Shows("logo_menu"));
			Assert.True(fumaca.Get<ParticleEmitter>().emit == aberto && fumaca.Get<Emitir_Particula>().menu_coisas.activeSelf == !aberto);
			Assert.Equal(!aberto, neve.Get<ParticleEmitter>().emit);
		}
		Cenario_01.help = false;
		// Tirar_Logo hides both logos and MostrarLogoMenu brings them back, each reaching the
		// scripts through the broadcast.
		Cena1.Broadcast("Tirar_Logo");
		Engine.Frame();
		Assert.False(Engine.Shows("Inmysicty_Logo") || Engine.Shows("logo_menu"));
		Cena1.Broadcast("MostrarLogoMenu");
		Engine.Frame();
		Assert.True(Engine.Shows("Inmysicty_Logo") && Engine.Shows("logo_menu"));

		// nao_mostrar_mira_variavel is static; after ativar_nao_mostrar_mira it is still true at
		// 6.9 s and false by 7.1 s.
		GameObject mira = Cena1.Obj("mira", true, typeof(nao_mostrar_mira_se_tiver_ativo), typeof(ativar_mira_apos));
		Engine.Frame();
		mira.SendMessage("ativar_nao_mostrar_mira");
		Engine.Run(6.9f);
		Assert.True(nao_mostrar_mira_se_tiver_ativo.nao_mostrar_mira_variavel);
		Engine.Run(0.2f);
		Assert.False(nao_mostrar_mira_se_tiver_ativo.nao_mostrar_mira_variavel);
		Start.NoErrors();
	}

	[Fact]
	public void J19_the_weapon_lags_a_turn_of_the_look_by_a_quarter_of_the_gap_each_frame()
	{
		Engine.Reset();
		Jogador(out GameObject camera, typeof(MouseLookScript));
		Transform marreta = camera.transform.Find(armas[0]);
		Engine.Frame();
		// One frame of Mouse X 18 turns the camera 90° (5° per unit, as in the walking test); the
		// hammer closes a quarter of the gap, leaving 90 × 3/4 = 67.5°, and catches up within 1 s.
		Engine.SetAxis("Mouse X", 18f);
		Engine.Frame();
		Engine.SetAxis("Mouse X", 0f);
		Assert.InRange(Quaternion.Angle(marreta.rotation, camera.transform.rotation), 67.4f, 67.6f);
		Engine.Run(1f);
		Assert.True(Quaternion.Angle(marreta.rotation, camera.transform.rotation) < 0.1f && camera.transform.eulerAngles.y > 89.9f);
		Start.NoErrors();
	}

	static GameObject Prop(string name, Type vida, Vector3 at)
	{
		GameObject go = Cena1.Obj(name, true, vida);
		go.transform.position = at;
		// Only health types declaring virar_ragdool get the broken prefab named after the prop;
		// for the others the null-conditional skips the assignment.
		vida.GetField("virar_ragdool")?.SetValue(go.GetComponent(vida), Engine.Prefab(name + "_Quebrada"));
		return go;
	}

	[Fact]
	public void J20_weapon_hits_lower_health_and_break_or_destroy_the_props()
	{
		Engine.Reset();
		GameObject caixa = Prop("Caixa", typeof(Vida_Coisas), new Vector3(2f, 0f, 5f)), janela = Prop("Janela", typeof(Vida_Janela), Vector3.zero);
		GameObject garrafa = Prop("Garrafa", typeof(Dano), Vector3.zero), lobo = Prop("Lobo", typeof(EnemyHealth), Vector3.zero), alvo = Prop("Alvo", typeof(como_mandarmsg), Vector3.zero);
		Engine.Frame();
		// Crossbow 35 and slingshot 30 leave the box at 100 - 65 = 35, still whole; the shotgun's
		// 40 then takes it to -5 and breaks it.
		caixa.SendMessage("Dano_Besta_01");
		Engine.Frame();
		caixa.SendMessage("Dano_Estilingue_01");
		Engine.Frame();
		Assert.True(caixa && caixa.Get<Vida_Coisas>().vidaPlayer == 35f && Cena1.Count("Caixa_Quebrada(Clone)") == 0);
		caixa.SendMessage("Dano_Arma_12_01");
		janela.SendMessage("Dano_Estilingue_01");
		garrafa.SendMessage("Dano_Besta_01");
		// EnemyHealth takes ApplyDammage as an int: 60 leaves 40 and a second 60 destroys the
		// wolf; como_mandarmsg logs its ApplyDamage amount, so the last log line is "5".
		lobo.SendMessage("ApplyDammage", 60);
		alvo.SendMessage("ApplyDamage", 5f);
		Engine.Frame();
		Assert.False(caixa || janela || garrafa);
		// The broken box appears 3 above the prop's position (2, 0, 5).
		Assert.Equal(new Vector3(2f, 3f, 5f), GameObject.Find("Caixa_Quebrada(Clone)").transform.position);
		Assert.Equal(1, Cena1.Count("Janela_Quebrada(Clone)"));
		Assert.True(lobo && lobo.Get<EnemyHealth>().Health == 40 && Engine.Log.Last() == "5");
		lobo.SendMessage("ApplyDammage", 60);
		Engine.Frame();
		Assert.False(lobo);
		Start.NoErrors();
	}

	[Fact]
	public void J20_each_weapon_takes_its_damage_and_health_at_zero_breaks()
	{
		// Damage per hit: the box takes 40, 80, 35, 30 and 300, the window 100 from each ranged
		// weapon and 300 from the hammer; 100 or more breaks the prop within 0.05 s.
		string[] golpes = { "Arma_12_01", "Arma_2", "Besta_01", "Estilingue_01", "Marreta_01" };
		foreach (var (vida, danos) in new[] { (typeof(Vida_Coisas), new[] { 40, 80, 35, 30, 300 }), (typeof(Vida_Janela), new[] { 100, 100, 100, 100, 300 }) })
			for (int i = 0; i < golpes.Length; i++)
			{
				Engine.Reset();
				GameObject prop = Prop("Prop", vida, Vector3.zero);
				prop.SendMessage("Dano_" + golpes[i]);
				Assert.Equal(100f - danos[i], (float)vida.GetField("vidaPlayer").GetValue(prop.GetComponent(vida)));
				Engine.Run(0.05f);
				Assert.Equal(danos[i] >= 100 ? 1 : 0, Cena1.Count("Prop_Quebrada(Clone)"));
				Assert.Equal(danos[i] < 100, (bool)prop);
			}
		Engine.Reset();
		GameObject caixa = Prop("Caixa", typeof(Vida_Coisas), Vector3.zero), lobo = Prop("Lobo", typeof(EnemyHealth), Vector3.zero), quase = Prop("Quase", typeof(EnemyHealth), Vector3.zero);
		// 35 + 35 + 30 = 100 brings the box to exactly 0, which breaks it; likewise 100 destroys
		// an enemy while 99 leaves it at 1.
		foreach (string golpe in new[] { "Besta_01", "Besta_01", "Estilingue_01" }) caixa.SendMessage("Dano_" + golpe);
		lobo.SendMessage("ApplyDammage", 100);
		quase.SendMessage("ApplyDammage", 99);
		Engine.Frame();
		Assert.True(!caixa && Cena1.Count("Caixa_Quebrada(Clone)") == 1 && !lobo && quase.Get<EnemyHealth>().Health == 1);
		Start.NoErrors();
	}

	// The first-person camera with the hand cursor, at eye height looking down +z, and the mouse at the screen's centre.
	static GameObject Olhar()
	{
		// With no rotation the camera at (0, 1, 0) looks along +z, so the centre ray runs along
		// that axis at the props' height.
		GameObject camera = Cena1.Obj("Main Camera", true, typeof(Camera), typeof(maozinha));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 1f, 0f);
		Engine.MouseAt(Screen.width / 2f, Screen.height / 2f);
		return camera;
	}

	static GameObject Coisa(string name, Vector3 at, bool corpo, params Type[] types)
	{
		GameObject go = Cena1.Obj(name, true, new[] { typeof(BoxCollider), typeof(MeshRenderer) }.Concat(types).ToArray());
		go.transform.position = at;
		// The physics stub never moves a kinematic body; the hand tests turn on whether a prop has
		// one.
		if (corpo) go.AddComponent<Rigidbody>().isKinematic = true;
		return go;
	}

	[Fact]
	public void J21_the_hand_shows_within_reach_drawers_open_highlight_carry_and_rollover_text()
	{
		Engine.Reset();
		Cenario_01.menu = false;
		GameObject camera = Olhar(), player = new GameObject("Player(Clone)") { tag = "Player" };
		// The drawer's near face is at z 2, in reach of the centre ray from z 0.
		GameObject gaveta = Coisa("Gaveta", new Vector3(0f, 1f, 2.5f), true, typeof(Animation), typeof(AudioSource), typeof(raycast_item), typeof(raycast_cor));
		gaveta.Get<raycast_item>().animacao = "Abrir_Gaveta";
		gaveta.Get<raycast_cor>().cor_sublinhado = Color.yellow;
		gaveta.Get<Renderer>().material.color = Color.gray;
		GameObject pedra = Coisa("Pedra", new Vector3(3f, 1f, 0f), true, typeof(raycast_parente));
		GameObject placa = Coisa("Placa", new Vector3(-2.5f, 1f, 0f), false, typeof(como_mandarmsg_mouse));
		placa.Get<como_mandarmsg_mouse>().rolloverText = "Church";
		GUIText rollover = new GameObject("Rollover Text Display", typeof(GUIText)).Get<GUIText>();
		Engine.Run(0.05f);
		Assert.True(maozinha.mao && Engine.Shows("mao_tex"));
		Engine.MouseAt(0f, 0f);
		Engine.Frame();
		Assert.False(maozinha.mao || Engine.Shows("mao_tex"));

		// These play Abrir_Gaveta and som_gaveta_01 and paint the drawer cor_sublinhado; the
		// stone's mudar_cor instead parents it to the object tagged Player.
		gaveta.SendMessage("abrir");
		gaveta.SendMessage("tocar_som_gaveta_01");
		gaveta.SendMessage("mudar_cor");
		pedra.SendMessage("mudar_cor");
		Engine.Frame();
		Assert.True(gaveta.Get<Animation>().IsPlaying("Abrir_Gaveta") && Cena1.Played("som_gaveta_01", "Gaveta") == 1);
		Assert.True(gaveta.Get<Renderer>().material.color == Color.yellow && pedra.transform.parent == player.transform);
		gaveta.SendMessage("mudar_cor_devolta");
		pedra.SendMessage("mudar_cor_devolta");
		// Ten seconds after the _devolta messages the drawer is grey, the stone unparented, and
		// the drawer's Animation disabled yet still on Abrir_Gaveta, with pode_abrir cleared.
		Engine.Run(10f);
		Assert.True(gaveta.Get<Renderer>().material.color == Color.gray && pedra.transform.parent == null);
		Assert.True(!gaveta.Get<Animation>().enabled && gaveta.Get<Animation>().IsPlaying("Abrir_Gaveta") && !gaveta.Get<raycast_item>().pode_abrir);

		// Facing -x the ray meets the sign at x = -2.5; with no body it gets rollover text but no
		// hand, and turning back to the drawer empties the text.
		camera.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
		Engine.MouseAt(Screen.width / 2f, Screen.height / 2f);
		Engine.Frame();
		Assert.Equal("Church", rollover.text);
		Assert.Equal("Rollover Text Display", Engine.Log.Last());
		Assert.False(maozinha.mao);
		camera.transform.rotation = Quaternion.identity;
		Engine.Frame();
		Assert.Equal("", rollover.text);
		Start.NoErrors();
	}

	[Fact]
	public void J21_no_hand_for_monsters_the_player_ignored_things_loose_props_far_props_or_over_the_menu()
	{
		// Cases: tags Monstro, Player and Igonorar_Maozinha; a prop without a body; one at z 5.6,
		// near face 5.1, out of reach where 2.0 was in; and a prop under the open menu, which sets
		// mao but draws no texture.
		foreach (var (tag, corpo, z, menu) in new[] { ("Monstro", true, 2.5f, false), ("Player", true, 2.5f, false), ("Igonorar_Maozinha", true, 2.5f, false),
			("Untagged", false, 2.5f, false), ("Untagged", true, 5.6f, false), ("Untagged", true, 2.5f, true) })
		{
			Engine.Reset();
			Cenario_01.menu = menu;
			Olhar();
			Coisa("Coisa", new Vector3(0f, 1f, z), corpo).tag = tag;
			Engine.Run(0.05f);
			Assert.Equal(menu, maozinha.mao);
			Assert.False(Engine.Shows("mao_tex"));
		}
		Cenario_01.menu = false;
		// Without a Reset the last case's camera and prop remain; the sign's near face at z 1.0 is
		// hit before that prop's at 2.0, and with no rolloverText set by the test its name is
		// expected.
		Coisa("Placa_2", new Vector3(0f, 1f, 1.5f), false, typeof(como_mandarmsg_mouse));
		new GameObject("Rollover Text Display", typeof(GUIText));
		Engine.Run(0.05f);
		Assert.Equal("Placa_2", GameObject.Find("Rollover Text Display").Get<GUIText>().text);
		Start.NoErrors();
	}

	[Fact]
	public void J22_keys_items_and_teeth_set_the_flags_show_the_items_send_the_objective_and_widen_the_flashlight()
	{
		Engine.Reset();
		GameObject chave = Cena1.Obj("chaves", true, typeof(AudioSource), typeof(chaves), typeof(Objetivo));
		ITENS_3D itens = Cena1.Obj("ITENS_3D", true, typeof(ITENS_3D)).Get<ITENS_3D>();
		// The three 3D items start hidden so each message can be seen showing its own.
		foreach (GameObject item in new[] { itens.chave_3d, itens.bala_3d, itens.dentes_3d }) item.SetActive(false);
		pontos_ativos pontos = Cena1.Obj("pontos", true, typeof(pontos_ativos)).Get<pontos_ativos>();
		GameObject lanterna = new GameObject("lanterna", typeof(Light));
		Cena1.Obj("evento_dentes", true, typeof(EVENTO_PEGOU_DENTES)).Get<EVENTO_PEGOU_DENTES>().lanterna = lanterna;
		GameObject barreiras = Cena1.Obj("barreiras", true, typeof(destruir_barreiras)), obstaculo = Cena1.Obj("obstaculo", true, typeof(Desativar_Obstaculo)), segurador = Cena1.Obj("segurador", true, typeof(segurador_1));
		Engine.Frame();
		Assert.Equal(29f, lanterna.Get<Light>().range);

		Cena1.Broadcast("Liberar_Chave_1");
		Engine.Frame();
		// Key 1 sets only the static chave_1, plays som_pegou_chave once on chaves, shows the 3D
		// key, and leaves ponto_6 active and ponto_1 inactive.
		Assert.True(chaves.chave_1 && !chaves.chave_2 && Cena1.Played("som_pegou_chave", "chaves") == 1);
		Assert.True(itens.chave_3d.activeSelf && pontos.ponto_6.activeSelf && !pontos.ponto_1.activeSelf && !itens.dentes_3d.activeSelf);
		// The objective message reaches the Objetivo beside chaves between 3.9 s and 4.1 s after
		// the key.
		Engine.Run(3.9f);
		Assert.Equal(0, chave.Get<Objetivo>().recebidos);
		Engine.Run(0.2f);
		Assert.Equal(1, chave.Get<Objetivo>().recebidos);

		Cena1.Broadcast("municao_01");
		Cena1.Broadcast("dentes_01");
		barreiras.SendMessage("destruir_barreira_1");
		obstaculo.SendMessage("Desativar_Obstaculos");
		segurador.SendMessage("dar_susto_1");
		Engine.Frame();
		Assert.True(itens.bala_3d.activeSelf && itens.dentes_3d.activeSelf && lanterna.Get<Light>().range == 70f);
		// destruir_barreira_1 clears the barreira_1 reference but keeps the barreiras object;
		// dar_susto_1 deactivates segurador, and Ativar_Obstaculos turns obstaculos back on with
		// no frame between.
		Assert.True(!barreiras.Get<destruir_barreiras>().barreira_1 && barreiras && !obstaculo.Get<Desativar_Obstaculo>().obstaculos.activeSelf && !segurador.activeSelf);
		obstaculo.SendMessage("Ativar_Obstaculos");
		Assert.True(obstaculo.Get<Desativar_Obstaculo>().obstaculos.activeSelf);
		Start.NoErrors();
	}

	[Fact]
	public void J22_each_key_sets_its_own_flag_key_4_wakes_the_church_scare_and_each_key_leaves_its_markers()
	{
		Engine.Reset();
		Cena1.Obj("chaves", true, typeof(AudioSource), typeof(chaves));
		pontos_ativos pontos = Cena1.Obj("pontos", true, typeof(pontos_ativos)).Get<pontos_ativos>();
		GameObject igreja = Cena1.Obj("sustos", true, typeof(AudioSource), typeof(ativar_trigger_susto)).Get<ativar_trigger_susto>().susto_igreja;
		igreja.SetActive(false);
		GameObject[] marcas = { pontos.ponto_1, pontos.ponto_2, pontos.ponto_3, pontos.ponto_4, pontos.ponto_5, pontos.ponto_6 };
		// ficam[n - 1] lists, numbered 1 to 6, the markers still active after key n when all six
		// were switched on first; keys 5 and 6 leave none.
		int[][] ficam = { new[] { 6 }, new[] { 3, 4 }, new[] { 5 }, new[] { 2 }, new int[0], new int[0] };
		Engine.Frame();
		// Each key from 2 to 10 sets its own static flag on top of the earlier ones while chave_1
		// stays false, plays the pickup sound once more, and from key 4 the church scare is
		// active.
		for (int n = 2; n <= 10; n++)
		{
			Assert.False((bool)typeof(chaves).GetField("chave_" + n).GetValue(null));
			Cena1.Broadcast("Liberar_Chave_" + n);
			Engine.Frame();
			for (int k = 1; k <= 10; k++) Assert.Equal(k > 1 && k <= n, (bool)typeof(chaves).GetField("chave_" + k).GetValue(null));
			Assert.Equal(n - 1, Cena1.Played("som_pegou_chave", "chaves"));
			Assert.Equal(n >= 4, igreja.activeSelf);
		}
		for (int n = 1; n <= 6; n++)
		{
			foreach (GameObject m in marcas) m.SetActive(true);
			pontos.SendMessage("Liberar_Chave_" + n);
			for (int j = 0; j < 6; j++) Assert.Equal(ficam[n - 1].Contains(j + 1), marcas[j].activeSelf);
		}
		Start.NoErrors();
	}

	// Stands in for the scene's objective display, which no script of the program holds: it counts the objetivo_1 messages.
	public class Objetivo : MonoBehaviour
	{
		public int recebidos;
		/// <summary>
		/// SendMessage reaches this private method by its name.
		/// </summary>
		void objetivo_1() { recebidos++; }
	}
}
