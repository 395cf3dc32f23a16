// The generic helpers (J33–J38): each group through a few of its scripts that take different paths.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact resets the engine and gives each object one helper script. It moves simulated time
/// with Engine.Run or Engine.Frame and checks the state just before and just after each timer runs
/// out, then ends with Start.NoErrors.
/// </summary>
public class Helpers
{
	[Fact]
	public void J33_objects_come_on_on_time_and_go_away_on_a_key_on_a_broadcast_and_by_their_owners_RPC()
	{
		Engine.Reset();
		GameObject porta = new GameObject("porta"), macaneta = new GameObject("macaneta");
		macaneta.transform.parent = porta.transform;
		// Turning porta off recursively turns its child macaneta off too, so the later check shows
		// that ativar_em brings back the whole hierarchy.
		porta.SetActiveRecursively(false);
		var ativar = new GameObject("ativar_em").AddComponent<ativar_em>();
		// One second: the 0.9 s check still sees porta off, and the 1.1 s check sees both porta
		// and macaneta on.
		ativar.segs = 1f;
		ativar.objeto = porta;
		var dica = new GameObject("dica", typeof(desativar_se_apertar_1));
		var cobra = new GameObject("cobra", typeof(morrer_destruir));
		var enviar = new GameObject("enviar").AddComponent<enviar_mensagemCUSTOM>();
		enviar.msg = "diminuir_volume";
		// The broadcast goes out at 2 s, so cobra is still there at about 1.1 s and gone one
		// second later, about 2.1 s in.
		enviar.segs = 2f;
		// bala outlives cobra: it is still present at about 2.1 s and gone after three more
		// seconds.
		var bala = new GameObject("bala", typeof(NetworkView), typeof(Destruir_Buffered));
		Engine.Run(0.9f);
		Assert.False(porta.activeSelf);
		Engine.Run(0.2f);
		Assert.True(porta.activeSelf && macaneta.activeSelf);
		Engine.Press("1");
		// A destroyed UnityEngine.Object converts to false; the key press alone leaves dica in
		// place, and it is gone after the next frame.
		Assert.True(dica);
		Engine.Frame();
		Assert.False(dica);
		Assert.True(cobra);
		Engine.Run(1f);
		Assert.False(cobra);
		Assert.True(bala);
		Engine.Run(3f);
		Assert.False(bala);
		Start.NoErrors();
	}

	[Fact]
	public void ct_hides_its_object_once_only()
	{
		Engine.Reset();
		var aviso = new GameObject("aviso").AddComponent<ct>();
		aviso.segs = 1f;
		// The message goes out after one frame, so the 1 s count starts there: the object is still
		// shown 0.9 s later and hidden 1.1 s later.
		Engine.Frame();
		aviso.SendMessage("desativar_em");
		Engine.Run(0.9f);
		Assert.True(aviso.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.False(aviso.gameObject.activeSelf);
		// Shown again and sent the same message, it stays shown through 2 s, twice segs, so ct
		// hides its object only the first time.
		aviso.gameObject.SetActive(true);
		aviso.SendMessage("desativar_em");
		Engine.Run(2f);
		Assert.True(aviso.gameObject.activeSelf);
		Start.NoErrors();
	}

	[Fact]
	public void J34_copies_spawn_on_time_on_a_message_on_a_repeat_and_from_the_owners_network_copy()
	{
		Engine.Reset();
		var spawner = new GameObject("spawner").AddComponent<instanciar_obj_em>();
		// The fumaca copy is expected between 0.9 s and 1.1 s, exactly at the spawner's position
		// (5, 0, 5).
		spawner.seg = 1f;
		spawner.obj = Engine.Prefab("fumaca");
		spawner.transform.position = new Vector3(5, 0, 5);
		var pe = new GameObject("pe").AddComponent<intanciar_objeto_random_SONS>();
		// One INSTANCIAR_SOM_RANDOM gives one copy of either prefab, so the copies of both prefabs
		// are counted together and exactly one must exist, sitting on pe.
		pe.passos_default = new[] { Engine.Prefab("passo_1"), Engine.Prefab("passo_2") };
		pe.transform.position = new Vector3(1, 0, 0);
		var calor = new GameObject("calor").AddComponent<HeatWave_Segs>();
		// With a frequency of 1, three Heat copies exist after about 2.6 s of running (one frame,
		// then 0.9, 0.2, 1 and 0.5 s).
		calor.FrequenciaAnimacao = 1f;
		calor.Heat = Engine.Prefab("Heat");
		GameObject granada = Engine.Prefab("granada");
		granada.AddComponent<NetworkView>();
		var explodir = granada.AddComponent<destruir_apos_instanciar_algo_NETWORK>();
		// segs 2: the thrown copy is present 1.1 s after the frame and gone at 2.1 s, leaving one
		// explosao at its own position (0, 0, 9).
		explodir.segs = 2f;
		explodir.instanciar = Engine.Prefab("explosao");
		// A grenade thrown on the server, as the player's weapon script Network.Instantiates it.
		Network.InitializeServer(3, 25104, false);
		var lancada = (GameObject)Network.Instantiate(granada, new Vector3(0, 0, 9), Quaternion.identity, 0);
		Engine.Frame();
		pe.SendMessage("INSTANCIAR_SOM_RANDOM");
		// Cena.Copias looks up one prefab name at a time, hence the Concat over both step sounds.
		GameObject[] passos = Cena.Copias("passo_1").Concat(Cena.Copias("passo_2")).ToArray();
		Assert.Single(passos);
		Cena.Perto(pe.transform.position, passos[0].transform.position, 0f);
		Engine.Run(0.9f);
		Assert.Empty(Cena.Copias("fumaca"));
		Engine.Run(0.2f);
		Cena.Perto(spawner.transform.position, Assert.Single(Cena.Copias("fumaca")).transform.position, 0f);
		Assert.True(lancada);
		Engine.Run(1f);
		Assert.False(lancada);
		Cena.Perto(new Vector3(0, 0, 9), Assert.Single(Cena.Copias("explosao")).transform.position, 0f);
		Engine.Run(0.5f);
		Assert.Equal(3, Cena.Copias("Heat").Length);
		Start.NoErrors();
	}

	[Fact]
	public void J35_followers_snap_ease_or_only_turn_by_the_network_and_locks_hold()
	{
		Engine.Reset();
		var alvo = new GameObject("alvo");
		alvo.transform.position = new Vector3(10, 0, 0);
		alvo.transform.rotation = Quaternion.Euler(0, 90, 0);
		// With a NetworkView but before any server exists, the shadow takes alvo's exact position
		// and rotation within the first second.
		var sombra = new GameObject("sombra", typeof(NetworkView)).AddComponent<Seguir_Instantaneamente>();
		sombra.target = alvo.transform;
		// Offline the follower only turns toward alvo, reaching a yaw of 80 to 90 while it stays
		// at the origin. Once the server is up, it moves to within 0.05 of alvo in 2 s.
		var seguidor = new GameObject("seguidor").AddComponent<Prever_E_Seguir>();
		seguidor.target = alvo.transform;
		var mao = new GameObject("mao");
		mao.transform.position = new Vector3(0, 2, 0);
		var arma = new GameObject("arma").AddComponent<virar_parente_de>();
		// arma is parented to the object named "mao". arma sits at the origin and mao at (0, 2,
		// 0), so its local offset is (0, -2, 0), and moving mao to (0, 5, 0) later puts arma at
		// (0, 3, 0).
		arma.nome = "mao";
		var placa = new GameObject("placa").AddComponent<manter_rotacao>();
		// After placa is turned by (30, 30, 0), it is back at (0, 45, 0) within 2 s.
		placa.rot_y = 45f;
		var inclinado = new GameObject("inclinado").AddComponent<ficar_rotacionado>();
		inclinado.transform.localEulerAngles = new Vector3(0, 20, 0);
		Engine.Run(1f);
		// Starting from (0, 20, 0), x reads 300 one second later, which is -60 in the 0 to 360
		// range Unity reports Euler angles in.
		Cena.Perto(new Vector3(300, 20, 0), inclinado.transform.localEulerAngles, 0.01f);
		Cena.Perto(alvo.transform.position, sombra.transform.position, 0f);
		Assert.True(sombra.transform.rotation == alvo.transform.rotation);
		Cena.Perto(Vector3.zero, seguidor.transform.position, 0f);
		Assert.InRange(seguidor.transform.eulerAngles.y, 80f, 90f);
		Assert.Same(mao.transform, arma.transform.parent);
		mao.transform.position = new Vector3(0, 5, 0);
		placa.transform.Rotate(30, 30, 0);
		// The game goes online, as criar_conectar's Network.InitializeServer does.
		Network.InitializeServer(3, 25104, false);
		Engine.Run(2f);
		Cena.Perto(alvo.transform.position, seguidor.transform.position, 0.05f);
		Cena.Perto(new Vector3(0, 3, 0), arma.transform.position, 0f);
		Cena.Perto(new Vector3(0, 45, 0), placa.transform.localEulerAngles, 0.01f);
		Start.NoErrors();
	}

	// What a client does with the scene's copies its server owns: no network destroy and no snap; the
	// local spawn still happens and the Rigidbody is dropped.
	[Fact]
	public void on_a_client_only_the_owner_acts_for_the_network()
	{
		Engine.Reset();
		// Joined to another machine's server, as criar_conectar's Network.Connect does.
		Engine.AddServer("10.0.0.2", 25104, "zumbis", "sala", "b1");
		Network.Connect("10.0.0.2", 25104);
		var alvo = new GameObject("alvo");
		alvo.transform.position = new Vector3(4, 0, 0);
		var bala = new GameObject("bala", typeof(NetworkView), typeof(Destruir_Buffered));
		var granada = new GameObject("granada", typeof(NetworkView)).AddComponent<destruir_apos_instanciar_algo>();
		// segs is 1 and the run is 6 s, so the timer has long passed, yet the granada stays and
		// exactly one explosao exists.
		granada.segs = 1f;
		granada.instanciar = Engine.Prefab("explosao");
		var sombra = new GameObject("sombra", typeof(NetworkView)).AddComponent<Seguir_Instantaneamente>();
		sombra.target = alvo.transform;
		var caixa = new GameObject("caixa", typeof(Rigidbody), typeof(desabilitar_rigidbody_senet_nao_mine));
		Engine.Run(6f);
		Assert.True(bala && granada);
		Assert.Single(Cena.Copias("explosao"));
		// alvo is at (4, 0, 0), but the shadow stays at the origin, unlike the offline snap in the
		// test above.
		Cena.Perto(Vector3.zero, sombra.transform.position, 0f);
		Assert.Null(caixa.GetComponent<Rigidbody>());
		Start.NoErrors();
	}

	[Fact]
	public void J36_animations_loop_then_switch_textures_cycle_colours_fade_and_a_name_is_drawn()
	{
		Engine.Reset();
		var zumbi = new GameObject("zumbi", typeof(Animation)).AddComponent<loop_animacao2>();
		zumbi.nome_animacao = "zombie_01_andando";
		// segs 1: the attack clip is not playing at 0.6 s and is playing at 1.05 s; the first
		// frame has already set the wrap mode to Loop.
		zumbi.segs = 1f;
		Animation anim = zumbi.GetComponent<Animation>();
		var tela = new GameObject("tela", typeof(MeshRenderer)).AddComponent<loop_texturas>();
		tela.textures = new[] { new Texture2D(8, 8) { name = "t0" }, new Texture2D(8, 8) { name = "t1" }, new Texture2D(8, 8) { name = "t2" } };
		// delay 0.5: the texture is t1 after 0.6 s and t2 after 1.05 s, one step for each half
		// second.
		tela.delay = 0.5f;
		// The material is read once here; its colour goes from mostly green at about 1.05 s to
		// mostly red one second later.
		Material vidro = new GameObject("luz", typeof(MeshRenderer), typeof(FadeOut)).GetComponent<Renderer>().material;
		var nome = new GameObject("nome", typeof(GUIText)).AddComponent<nome_random>();
		// After the first frame, the GUIText shows one of these three names.
		nome.nome = new[] { "Ana", "Bia", "Caio" };
		Engine.Frame();
		Assert.Equal(WrapMode.Loop, anim.wrapMode);
		Assert.Contains(nome.GetComponent<GUIText>().text, nome.nome);
		Engine.Run(0.6f);
		Assert.Equal("t1", tela.GetComponent<Renderer>().material.mainTexture.name);
		Assert.False(anim.IsPlaying("zombie_01_atacando_final"));
		Engine.Run(0.45f);
		Assert.Equal("t2", tela.GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(anim.IsPlaying("zombie_01_atacando_final"));
		Assert.True(vidro.color.g > 0.9f && vidro.color.r < 0.1f);
		Engine.Run(1f);
		Assert.True(vidro.color.r > 0.9f && vidro.color.g < 0.1f);
		Start.NoErrors();
	}

	[Fact]
	public void J37_sounds_play_after_a_delay_on_a_message_at_a_random_pitch_and_after_a_mute()
	{
		Engine.Reset();
		// The play is logged as "play tema on radio": it is not yet logged at 2.9 s and is logged
		// by 3.1 s after the first frame.
		var radio = new GameObject("radio", typeof(AudioSource), typeof(tocar_audio_apos_awake));
		radio.GetComponent<AudioSource>().clip = new AudioClip("tema", 30f);
		var boca = Scene.Fill(new GameObject("boca", typeof(AudioSource)).AddComponent<tocar_audio_animacao>());
		var passos = new GameObject("passos", typeof(AudioSource)).AddComponent<random_pitch_at_start_CUSTOM>();
		passos.valor_1 = 0.5f;
		passos.valor_2 = 0.8f;
		// vento's volume is 0 at 2.9 s and 1 by 3.1 s, the same window as the radio.
		AudioSource vento = new GameObject("vento", typeof(AudioSource), typeof(audioclip_acionar)).GetComponent<AudioSource>();
		var musica = new GameObject("musica", typeof(Animation), typeof(abaixar_volume_apos_morrer));
		Engine.Frame();
		// After the first frame, the pitch lies between valor_1 and valor_2.
		Assert.InRange(passos.GetComponent<AudioSource>().pitch, 0.5f, 0.8f);
		boca.SendMessage("play_audio_3");
		// Checked without a frame: play_audio_3 logs its play as soon as the message arrives.
		Assert.Equal("play audio_3 on boca", Engine.Log.Last());
		musica.SendMessage("diminuir_volume_cobra");
		// Likewise, diminuir_volume_cobra starts this animation on musica at once.
		Assert.True(musica.GetComponent<Animation>().IsPlaying("abaixar_volume_musica_1"));
		Engine.Run(2.9f);
		Assert.DoesNotContain("play tema on radio", Engine.Log);
		Assert.Equal(0f, vento.volume);
		Engine.Run(0.2f);
		Assert.Contains("play tema on radio", Engine.Log);
		Assert.Equal(1f, vento.volume);
		Start.NoErrors();
	}

	[Fact]
	public void J38_scene_fades_hand_over_meshes_show_on_a_message_and_the_cursor_locks_and_switches()
	{
		Engine.Reset();
		GameObject parte2 = Engine.Prefab("fade_parte_2");
		parte2.AddComponent<fade_de_cenas_p2>().fadeOutTexture = new Texture2D(8, 8) { name = "preto" };
		var fade = new GameObject("fade").AddComponent<fade_de_cenas_p1>();
		fade.fadeOutTexture = new Texture2D(8, 8) { name = "branco" };
		// fade_parte_2 is the prefab carrying the black fade, which takes over when the white one
		// ends.
		fade.fade_parte_2 = parte2;
		new GameObject("mira", typeof(lock_cursor_start));
		var cursor = Scene.Fill(new GameObject("cursor").AddComponent<Player_CustomCursor>());
		// The laser's MeshRenderer is off after the first frame and on once
		// ativar_mesh_laser_limite arrives.
		var laser = new GameObject("laser", typeof(MeshRenderer), typeof(ativar_mesh_laser));
		Engine.Frame();
		Assert.True(Screen.lockCursor);
		Assert.False(laser.GetComponent<MeshRenderer>().enabled);
		laser.SendMessage("ativar_mesh_laser_limite");
		Assert.True(laser.GetComponent<MeshRenderer>().enabled);
		cursor.SendMessage("IconeCursorOn");
		Assert.True(cursor.texturaOn);
		// IconeCursorOn sets texturaOn and clears cursorImageFalse; IconeCursorOff then clears
		// texturaOn.
		Assert.False(cursor.cursorImageFalse);
		cursor.SendMessage("IconeCursorOff");
		Assert.False(cursor.texturaOn);
		// The white fade rises for 3 s, then hands over to the black one, which clears.
		Engine.Run(1.5f);
		Assert.True(Engine.Shows("branco"));
		// 1.5 s is halfway through the 3 s rise, so the alpha is about 0.5 (1.5 / 3).
		Assert.InRange(GUI.color.a, 0.4f, 0.5f);
		Engine.Run(1.7f);
		// At about 3.2 s the fade_de_cenas_p1 component is destroyed and only the black texture is
		// drawn, near full alpha. 3.5 s later the alpha has cleared to 0.
		Assert.False(fade);
		Assert.True(Engine.Shows("preto") && !Engine.Shows("branco"));
		Assert.InRange(GUI.color.a, 0.9f, 1f);
		Engine.Run(3.5f);
		Assert.Equal(0f, GUI.color.a);
		Start.NoErrors();
	}
}
