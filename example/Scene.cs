// The game's scenes, built in code as the editor's scene would hold them: no scene file is written.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	const int Ground = 8; // the layer of the arena's floor, the only one the click-to-move marker's ray takes

	// Each unset reference the inspector would hold gets a blank stand-in named after its field:
	// an object (with the component the field asks for), a texture, skin, clip or material.
	// A prefab's script (prefab) points its object fields at prefabs named after them (ragdolls, effects, sounds).
	public static T Fill<T>(T script, bool prefab = false) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			if (t == typeof(GameObject)) f.SetValue(script, prefab ? Engine.Prefab(f.Name) : new GameObject(f.Name));
			else if (typeof(Component).IsAssignableFrom(t)) f.SetValue(script, new GameObject(f.Name).AddComponent(t));
			else if (t == typeof(Texture2D)) f.SetValue(script, new Texture2D(64, 64) { name = f.Name });
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) { var blank = (UnityEngine.Object)Activator.CreateInstance(t); blank.name = f.Name; f.SetValue(script, blank); }
			else if (t.IsArray) f.SetValue(script, Array.CreateInstance(t.GetElementType(), 0));
		}
		return script;
	}

	// An object holding these components, each filled.
	public static GameObject Object(string name, params Type[] components)
	{
		var go = new GameObject(name, components);
		foreach (Component c in go.GetComponents<MonoBehaviour>()) Fill(c);
		return go;
	}

	// The camera of the zombie game's menu with the image effects its scripts switch.
	public static GameObject Camera(string name)
	{
		var camera = new GameObject(name, typeof(Camera), typeof(AudioSource), typeof(GrayscaleEffect), typeof(SepiaToneEffect), typeof(NoiseEffect),
			typeof(MotionBlur), typeof(FastBloom), typeof(SunShafts), typeof(ColorCorrectionCurves), typeof(Crease), typeof(Vignetting), typeof(ScreenOverlay));
		camera.tag = "MainCamera";
		return camera;
	}

	// Level 1 of the zombie game: the menu (profile, single player, host and join) and the options, then the arena.
	public static void Menu()
	{
		GameObject camera = Camera("00_CAMERA_MENU");
		var music = new GameObject("music", typeof(AudioSource), typeof(Animation));
		var musicAmbient = new GameObject("music_ambient", typeof(AudioSource), typeof(Animation));
		// The menu camera's mood (noise and field of view on the menu's messages) and the theme's fade into play.
		camera.AddComponent<Animation>(); camera.AddComponent<blur_camera_itens>(); camera.AddComponent<er>();
		new GameObject("ae").AddComponent<ae>().musica_tema = music;
		var cenario = new GameObject("Cenario_01", typeof(AudioSource)).AddComponent<Cenario_01>();
		cenario.camera_objeto = camera;
		cenario.music = music;
		cenario.music_ambient = musicAmbient;
		Fill(cenario);
		var servidor = new GameObject("02_ADMINISTRACAO", typeof(AudioSource), typeof(NetworkView)).AddComponent<criar_conectar>();
		servidor.cameraOBJ = camera;
		GameObject dados = Dados();
		servidor.HANDGUN_01 = Player("HANDGUN_01", 1, dados);
		servidor.MELEE_01 = Player("MELEE_01", 2, dados);
		servidor.SNIPER_01 = Player("SNIPER_01", 3, dados);
		servidor.fade_azul = Engine.Prefab("fade_azul");
		Fill(servidor);
		Fill(new GameObject("OBJ_CUSTOMIZACAO_CHAR", typeof(AudioSource)).AddComponent<OBJ_CUSTOMIZACAO_CHAR>());
		Fill(new GameObject("who_are_you").AddComponent<who_are_you>());
		beta_build beta = Fill(new GameObject("beta_build").AddComponent<beta_build>());
		beta.x = 520;
		beta.z = 260;
		Arena(camera);
	}

	// The arena: the menu camera under the rig that follows the player, the floor, the kill count and badges, the maps
	// (map 1 with two wave spawners, the first picking the boss points), the sign and its lights, the dancer, the
	// platform and the laser cage.
	static void Arena(GameObject camera)
	{
		var rig = new GameObject("camera_rig").AddComponent<Prever_E_Seguir_camera>();
		rig.transform.position = new Vector3(0f, 67.14107f, 0f);
		var offset = new Vector3(2.07f, -41.14f, -29.78f);
		camera.transform.parent = rig.transform;
		camera.transform.localPosition = offset;
		camera.transform.rotation = Quaternion.LookRotation(-(offset + Vector3.up * 66.64107f));
		camera.AddComponent<shake_camera>().ObjToShake = camera.transform;
		var lateral = new GameObject("camera_lateral", typeof(Animation)).AddComponent<tremer_camera>();
		lateral.ObjToShake = lateral.transform;
		var ground = new GameObject("chao", typeof(BoxCollider));
		ground.layer = Ground;
		ground.transform.position = new Vector3(0f, -0.5f, 0f);
		ground.GetComponent<BoxCollider>().size = new Vector3(400f, 1f, 400f);
		Object("ZOMBIES_KILLED_AND_BADGE", typeof(ZOMBIES_KILLED_AND_BADGE), typeof(EVENTOS));

		var maps = new GameObject("MAPAS_E_SPAWN").AddComponent<MAPAS_E_SPAWN>();
		maps.map_1 = new GameObject("map_1");
		Fill(maps);
		GameObject[] common = { Zombie("zombie_comum", 6f) }, runner = { Zombie("zombie_02", 8f) };
		GameObject boss = Boss(common[0]);
		zombie_spawn[] spawners = new[] { new Vector3(30f, 1f, 0f), new Vector3(-30f, 1f, 0f) }.Select(p =>
		{
			var s = Child(maps.map_1, "zombie_spawn", p, typeof(zombie_spawn)).GetComponent<zombie_spawn>();
			s.SPAWN_COMUM = true;
			s.zombies_wave_1 = common;
			s.zombies_wave_2 = s.zombies_wave_3 = s.zombies_wave_4 = s.zombies_wave_5 = s.zombies_wave_5b = s.zombies_wave_6 = s.zombies_wave_7
				= s.zombies_wave_8 = s.zombies_wave_9 = s.zombies_wave_10 = runner;
			s.zombie_boss_01 = s.zombie_boss_02 = s.zombie_boss_03 = s.zombie_boss_04 = s.zombie_boss_05 = s.zombie_boss_06 = s.zombie_boss_07
				= s.zombie_boss_08 = s.zombie_boss_09 = s.zombie_boss_10 = boss;
			return s;
		}).ToArray();
		spawners[0].MAIN_SPAWNER = true;
		spawners[0].SPAWN_POINT_BOSS = spawners.Select(s => s.gameObject).ToArray();

		Object("MAPA", typeof(MAPA));
		var striper = new GameObject("STRIPER").AddComponent<STRIPER>();
		striper.striper = Child(striper.gameObject, "striper", Vector3.zero, typeof(Animation));
		striper.animacao_dancando = "dancando";
		striper.animacao_idle = "idle";
		striper.girar_y = 90;
		striper.posicao_inicial = striper.transform.position = new Vector3(0, 2, 0);
		Object("modulos", typeof(Animation), typeof(modulos)).transform.position = new Vector3(0, -40, 0);
		Object("JAULA_LASER", typeof(Animation), typeof(JAULA_LASER));
	}

	// The host's network object (rounds, timer, ready buttons, rewards) that the server's own player puts on the network,
	// with its join and leave notices and the minimap it switches.
	static GameObject Dados()
	{
		GameObject dados = Prefab("DADOS_SERVIDOR", typeof(NetworkView), typeof(AudioSource));
		var d = dados.AddComponent<DADOS_SERVIDOR>();
		d.player_connected_obj = Prefab("player_connected_obj", typeof(player_connected_obj), typeof(Destruir));
		d.player_dc_obj = Prefab("player_dc_obj", typeof(player_dc_obj), typeof(Destruir));
		d.player_connected_obj.GetComponent<Destruir>().tempo = d.player_dc_obj.GetComponent<Destruir>().tempo = 5;
		d.MINIMAP = Object("MINIMAP", typeof(flecha_minimap));
		Fill(d, true);
		return dados;
	}

	// A class prefab (1 handgun, 2 melee, 3 sniper): on the root PLAYER_PRESET (the host's object, name tags, shots)
	// and the chat; the body MOVER (tag Player, layer 30) with SKILLS, weapon, name tags and the skill area; the marker
	// SETA; the model CHAR_01 that follows the body; the follow camera's zoom.
	static GameObject Player(string name, int cls, GameObject dados)
	{
		GameObject root = Prefab(name, typeof(NetworkView), typeof(AudioSource));
		var preset = root.AddComponent<PLAYER_PRESET>();
		root.AddComponent<enviar_nome_player>();
		Fill(root.AddComponent<Chat>()).MostrarChatWindow = true;
		GameObject body = Child(root, "MOVER", Vector3.up, typeof(NetworkView), typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(MOVER), typeof(SKILLS));
		body.tag = "Player";
		body.layer = 30;
		body.GetComponent<Rigidbody>().useGravity = false;
		body.GetComponent<Rigidbody>().freezeRotation = true;
		body.GetComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		GameObject seta = Child(root, "SETA", Vector3.up, typeof(SETA));
		seta.SetActive(false);
		GameObject model = Child(root, "CHAR_01", Vector3.up, typeof(Animation), typeof(CHAR_01), typeof(RENOMEAR_SE_NETMINHA));
		GameObject skill = Child(body, "area_dmg_aoe_all", Vector3.zero, typeof(SphereCollider), typeof(area_dmg_aoe_all));
		skill.layer = 2;
		skill.GetComponent<SphereCollider>().isTrigger = true;
		skill.GetComponent<SphereCollider>().radius = 6f;
		skill.SetActive(false);
		Child(root, "camera_follow_player", Vector3.zero, typeof(camera_follow_player)).GetComponent<camera_follow_player>().PlayerObject = body;

		preset.objeto = dados;
		preset.seta_movimentadora = seta;
		preset.skill_01 = skill;
		preset.muzzle_point = Child(body, "muzzle_point", Vector3.forward);
		preset.som_tiro_01 = Sound("som_tiro_01");
		preset.som_tiro_02 = Sound("som_tiro_02");
		preset.som_tiro_03 = Sound("som_tiro_03");
		preset.arma_atual = Child(body, "arma_atual", Vector3.zero, typeof(Animation), typeof(AudioSource), typeof(movimento_itens));
		preset.arma_atual.GetComponent<movimento_itens>().som_mirando = new AudioClip("som_mirando", 0.3f);
		preset.texto_01 = Child(body, "texto_01", 2 * Vector3.up, typeof(GUIText));
		preset.texto_02 = Child(body, "texto_02", 2 * Vector3.up, typeof(GUIText));
		Fill(preset, true);

		bool h = cls == 1, m = cls == 2, s = cls == 3;
		var mover = body.GetComponent<MOVER>();
		mover.HANDGUN_01 = h; mover.MELEE_01 = m; mover.SNIPER_01 = s;
		mover.MarkerTarget = seta.transform;
		mover.Player_Animar = model;
		mover.ponta_axe = Child(model, "ponta_axe", Vector3.zero);
		mover.sangue_01_point = preset.muzzle_point;
		Fill(mover, true);
		var skills = body.GetComponent<SKILLS>();
		skills.handgun = h; skills.melee = m; skills.sniper = s;
		skills.area_aoe_object = skill;
		skills.player_animar = model;
		var aoe = skill.GetComponent<area_dmg_aoe_all>();
		aoe.mover_obj = body;
		aoe.HANDGUN_01 = h; aoe.MELEE_01 = m; aoe.SNIPER_01 = s;
		var marker = seta.GetComponent<SETA>();
		marker.PlayerObject = body;
		marker.apenas_nessa_layer = 1 << Ground;
		marker.arma_01_SETAR = h; marker.arma_02_SETAR = m; marker.arma_03_SETAR = s;
		marker.arma_01_reload_sound = Sound("arma_01_reload");
		marker.arma_03_reload_sound = Sound("arma_03_reload");
		Fill(marker, true);
		model.GetComponent<CHAR_01>().target = body.transform;
		return root;
	}

	// A zombie as the spawners' prefabs hold it: the holder (NetworkView) with the agent that seeks a player (area,
	// nav_mesh_agent, its wide trigger on Ignore Raycast), the body monstro (tag zombie_01) with its rise clip, and its model.
	public static GameObject Zombie(string name, float speed)
	{
		GameObject holder = Prefab(name, typeof(NetworkView));
		GameObject agent = Child(holder, "area", Vector3.zero, typeof(NavMeshAgent), typeof(SphereCollider), typeof(area), typeof(nav_mesh_agent));
		agent.layer = 2;
		agent.GetComponent<SphereCollider>().isTrigger = true;
		agent.GetComponent<SphereCollider>().radius = 65.64f;
		agent.GetComponent<NavMeshAgent>().speed = speed;
		GameObject body = Child(agent, "zombie_01", Vector3.zero, typeof(NetworkView), typeof(SphereCollider), typeof(AudioSource), typeof(Animation), typeof(monstro));
		body.tag = "zombie_01";
		body.GetComponent<AudioSource>().clip = new AudioClip("zombie_run", 1f);
		// Its rise clip plays as it comes on and ends by letting it take damage (an animated property of monstro).
		var rise = new AnimationClip { name = "Zombie_01_Rise" };
		rise.SetCurve("", typeof(monstro), "pode_levar_dano", new AnimationCurve(new Keyframe(0f, 0f, 0f, float.PositiveInfinity), new Keyframe(1f, 1f)));
		body.GetComponent<Animation>().clip = rise;
		GameObject model = Child(body, "Zombie_Animar", Vector3.zero, typeof(Animation), typeof(velocidade_animacoes_especificasstart), typeof(mandar_tocar_animacao));
		var speeds = model.GetComponent<velocidade_animacoes_especificasstart>();
		speeds.anim_2 = "Zombie_01_RunCycle";
		speeds.velocidade_run_normal = 1f;
		speeds.velocidade_run_rapida = 2f;
		model.GetComponent<mandar_tocar_animacao>().mandar_esse_obj_tocar = body;
		agent.GetComponent<area>().ZOMBIE_ANIMAR = body;
		agent.GetComponent<nav_mesh_agent>().SEGUIDOR = agent.GetComponent<NavMeshAgent>();
		var z = body.GetComponent<monstro>();
		z.holder = holder;
		z.area_radius = agent;
		z.Zombie_Animar = model;
		z.loot = new[] { Engine.Prefab("loot") };
		z.zombie_01 = true;
		z.velocidade_inicial = (int)speed;
		z.velocidade_knockback = 0;
		z.volume_sons = 1f;
		z.walking_sounds = new[] { new AudioClip("walk_1", 1f), new AudioClip("walk_2", 1f), new AudioClip("walk_3", 1f) };
		z.attacking_sounds = new[] { Sound("zombie_attack") };
		z.BARRA_DE_VIDA_OBJ = Child(body, "BARRA_DE_VIDA_OBJ", Vector3.zero, typeof(GUITexture), typeof(GUIText));
		z.sangue_01_point = Child(body, "sangue_01_point", Vector3.up);
		z.SKILL_POINT = Child(body, "SKILL_POINT", Vector3.zero);
		Fill(z, true);
		return holder;
	}

	// The boss: slower, casts its stunning projectile, strafes, shakes the camera with its steps, leaves a minion.
	static GameObject Boss(GameObject minion)
	{
		GameObject holder = Zombie("zombie_boss", 3f);
		var boss = holder.GetComponentInChildren<monstro>();
		boss.skill_USAR = boss.skill_strafe = boss.INSTANCIAR_MINION_1 = true;
		boss.minion1 = minion;
		boss.FrequenciaAnimAtacar = 3f;
		boss.skill_obj = Prefab("skill_obj", typeof(SphereCollider), typeof(PROJECTILES_ENEMY));
		boss.skill_obj.GetComponent<SphereCollider>().isTrigger = true;
		var projectile = boss.skill_obj.GetComponent<PROJECTILES_ENEMY>();
		projectile.dar_dano = true;
		projectile.mensagem_para_player = "stun_player";
		projectile.instanciar_obj = Engine.Prefab("explosao");
		boss.Zombie_Animar.AddComponent<camera_shacke_passos_boss>();
		return holder;
	}

	// A prefab: an object outside the scene that Instantiate copies in, holding these components.
	static GameObject Prefab(string name, params Type[] types)
	{
		GameObject prefab = Engine.Prefab(name);
		foreach (Type t in types) prefab.AddComponent(t);
		return prefab;
	}

	// A sound prefab: its clip plays when it is instantiated ("play <name> on <name>(Clone)").
	static GameObject Sound(string name)
	{
		GameObject prefab = Prefab(name, typeof(AudioSource));
		prefab.GetComponent<AudioSource>().clip = new AudioClip(name, 1f);
		return prefab;
	}

	// A child object at this local position, holding these components.
	public static GameObject Child(GameObject parent, string name, Vector3 local, params Type[] types)
	{
		var child = new GameObject(name, types);
		child.transform.parent = parent.transform;
		child.transform.localPosition = local;
		return child;
	}
}
