// The zombie game's arena for J10–J13: the menu scene (level 1) with the class prefabs criar_conectar spawns, the follow
// camera, the ground, the spawners and the zombie prefabs, as the scene holds them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public static class Arena
{
	public const int Ground = 8;
	public static GameObject Zombie, Boss;
	public static zombie_spawn[] Spawners;

	// A sound prefab: its clip plays when it is instantiated ("play <name> on <name>(Clone)").
	public static GameObject Sound(string name)
	{
		GameObject prefab = Engine.Prefab(name);
		prefab.AddComponent<AudioSource>().clip = new AudioClip(name, 1f);
		return prefab;
	}

	// Every unset GameObject field of a prefab's script holds a prefab named after it (ragdolls, effects, minions); the
	// rest is filled as Scene.Fill does.
	static void Wire(Component script)
	{
		foreach (var f in script.GetType().GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null) f.SetValue(script, Engine.Prefab(f.Name));
		Scene.Fill(script);
	}

	static GameObject Child(GameObject parent, string name, Vector3 local, params Type[] types)
	{
		var go = new GameObject(name, types);
		go.transform.parent = parent.transform;
		go.transform.localPosition = local;
		return go;
	}

	// A class prefab (1 handgun, 2 melee, 3 sniper): PLAYER_PRESET on the root; the body MOVER (tag Player, layer 30)
	// with SKILLS, weapon, name tags and the skill area; the marker SETA; the model CHAR_01 that follows the body.
	public static GameObject ClassPrefab(string name, int cls)
	{
		GameObject root = Engine.Prefab(name);
		root.AddComponent<NetworkView>();
		var preset = root.AddComponent<PLAYER_PRESET>();
		root.AddComponent<enviar_nome_player>();
		GameObject body = Child(root, "MOVER", new Vector3(0f, 1f, 0f), typeof(NetworkView), typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(MOVER), typeof(SKILLS));
		body.tag = "Player";
		body.layer = 30;
		body.GetComponent<Rigidbody>().useGravity = false;
		body.GetComponent<Rigidbody>().freezeRotation = true;
		body.GetComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		GameObject seta = Child(root, "SETA", new Vector3(0f, 1f, 0f), typeof(SETA));
		seta.SetActive(false);
		GameObject model = Child(root, "CHAR_01", new Vector3(0f, 1f, 0f), typeof(Animation), typeof(CHAR_01), typeof(RENOMEAR_SE_NETMINHA));
		GameObject axe = Child(model, "ponta_axe", Vector3.zero);
		GameObject skill = Child(body, "area_dmg_aoe_all", Vector3.zero, typeof(SphereCollider), typeof(area_dmg_aoe_all));
		skill.layer = 2;
		skill.GetComponent<SphereCollider>().isTrigger = true;
		skill.GetComponent<SphereCollider>().radius = 6f;
		skill.SetActive(false);
		Child(root, "camera_follow_player", Vector3.zero, typeof(camera_follow_player)).GetComponent<camera_follow_player>().PlayerObject = body;

		preset.seta_movimentadora = seta;
		preset.skill_01 = skill;
		preset.muzzle_point = Child(body, "muzzle_point", new Vector3(0f, 0f, 1f));
		preset.som_tiro_01 = Sound("som_tiro_01");
		preset.som_tiro_02 = Sound("som_tiro_02");
		preset.som_tiro_03 = Sound("som_tiro_03");
		preset.arma_atual = Child(body, "arma_atual", Vector3.zero, typeof(Animation), typeof(AudioSource), typeof(movimento_itens));
		preset.arma_atual.GetComponent<movimento_itens>().som_mirando = new AudioClip("som_mirando", 0.3f);
		preset.texto_01 = Child(body, "texto_01", new Vector3(0f, 2f, 0f), typeof(GUIText));
		preset.texto_02 = Child(body, "texto_02", new Vector3(0f, 2f, 0f), typeof(GUIText));
		Wire(preset);

		bool h = cls == 1, m = cls == 2, s = cls == 3;
		var mover = body.GetComponent<MOVER>();
		mover.HANDGUN_01 = h; mover.MELEE_01 = m; mover.SNIPER_01 = s;
		mover.MarkerTarget = seta.transform;
		mover.Player_Animar = model;
		mover.ponta_axe = axe;
		mover.sangue_01_point = preset.muzzle_point;
		Wire(mover);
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
		Wire(marker);
		model.GetComponent<CHAR_01>().target = body.transform;
		return root;
	}

	// A zombie as the spawners' prefabs hold it: the holder (NetworkView) with the agent that seeks a player (area,
	// nav_mesh_agent, its wide trigger on Ignore Raycast), the body monstro (tag zombie_01) and its model.
	public static GameObject ZombiePrefab(string name, float speed)
	{
		GameObject holder = Engine.Prefab(name);
		holder.AddComponent<NetworkView>();
		GameObject agent = Child(holder, "area", Vector3.zero, typeof(NavMeshAgent), typeof(SphereCollider), typeof(area), typeof(nav_mesh_agent));
		agent.layer = 2;
		agent.GetComponent<SphereCollider>().isTrigger = true;
		agent.GetComponent<SphereCollider>().radius = 65.64f;
		agent.GetComponent<NavMeshAgent>().speed = speed;
		GameObject body = Child(agent, "zombie_01", Vector3.zero, typeof(NetworkView), typeof(SphereCollider), typeof(AudioSource), typeof(Animation), typeof(monstro));
		body.tag = "zombie_01";
		body.GetComponent<AudioSource>().clip = new AudioClip("zombie_run", 1f);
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
		Wire(z);
		return holder;
	}

	// Level 1 as the start builds it, the classes wired into criar_conectar, and the arena: the main camera under its
	// follow rig, the ground, the map with two wave spawners (the first picks the boss points), the common and boss zombies.
	public static void Level()
	{
		Scene.Menu();
		var servidor = (criar_conectar)UnityEngine.Object.FindObjectOfType(typeof(criar_conectar));
		servidor.HANDGUN_01 = ClassPrefab("HANDGUN_01", 1);
		servidor.MELEE_01 = ClassPrefab("MELEE_01", 2);
		servidor.SNIPER_01 = ClassPrefab("SNIPER_01", 3);
		GameObject camera = Camera.main.gameObject;
		if (!camera.GetComponent<Animation>()) camera.AddComponent<Animation>();
		var rig = new GameObject("camera_rig").AddComponent<Prever_E_Seguir_camera>();
		rig.transform.position = new Vector3(0f, 67.14107f, 0f);
		camera.transform.parent = rig.transform;
		var offset = new Vector3(2.07f, -41.14f, -29.78f);
		camera.transform.localPosition = offset;
		camera.transform.rotation = Quaternion.LookRotation(-(offset + Vector3.up * 66.64107f));
		camera.AddComponent<shake_camera>().ObjToShake = camera.transform;
		var lateral = new GameObject("camera_lateral", typeof(Animation)).AddComponent<tremer_camera>();
		lateral.ObjToShake = lateral.transform;
		var ground = new GameObject("chao", typeof(BoxCollider));
		ground.layer = Ground;
		ground.transform.position = new Vector3(0f, -0.5f, 0f);
		ground.GetComponent<BoxCollider>().size = new Vector3(400f, 1f, 400f);
		new GameObject("ZOMBIES_KILLED_AND_BADGE", typeof(ZOMBIES_KILLED_AND_BADGE));
		Zombie = ZombiePrefab("zombie_comum", 6f);
		Boss = ZombiePrefab("zombie_boss", 3f);
		var boss = Boss.GetComponentInChildren<monstro>();
		boss.skill_USAR = boss.skill_strafe = boss.INSTANCIAR_MINION_1 = true;
		boss.minion1 = Zombie;
		boss.FrequenciaAnimAtacar = 3f;
		boss.skill_obj = Engine.Prefab("skill_obj");
		boss.skill_obj.AddComponent<SphereCollider>().isTrigger = true;
		var projectile = boss.skill_obj.AddComponent<PROJECTILES_ENEMY>();
		projectile.dar_dano = true;
		projectile.mensagem_para_player = "stun_player";
		projectile.instanciar_obj = Engine.Prefab("explosao");
		boss.Zombie_Animar.AddComponent<camera_shacke_passos_boss>();
		var maps = new GameObject("MAPAS_E_SPAWN").AddComponent<MAPAS_E_SPAWN>();
		maps.map_1 = new GameObject("map_1");
		Scene.Fill(maps);
		Spawners = new[] { new Vector3(30f, 1f, 0f), new Vector3(-30f, 1f, 0f) }.Select(p =>
		{
			var s = new GameObject("zombie_spawn", typeof(zombie_spawn)).GetComponent<zombie_spawn>();
			s.transform.position = p;
			s.transform.parent = maps.map_1.transform;
			s.SPAWN_COMUM = true;
			s.zombies_wave_1 = new[] { Zombie };
			s.zombie_boss_01 = Boss;
			return s;
		}).ToArray();
		Spawners[0].MAIN_SPAWNER = true;
		Spawners[0].SPAWN_POINT_BOSS = Spawners.Select(s => s.gameObject).ToArray();
	}

	// The statics the game keeps between matches, as a fresh program has them.
	static void FreshStatics()
	{
		criar_conectar.UltimoClique = 0f;
		monstro.UltimoAnimAtaque = monstro.Ultimo_SKILL = monstro.Ultimo_STRAFE = monstro.Ultimo_INSTANCIAR_HIT_SOUND = 0f;
		SETA.UltimoAtaque = MOVER.UltimoAnimAtaque = 0f;
		DADOS_SERVIDOR.MINIMAP_TRUE = Cenario_01.menu = criar_conectar.estou_jogando = false;
		DADOS_SERVIDOR.mostrar_comandos = true;
		DADOS_SERVIDOR.map = 0;
		camera_follow_player.ZoomLevel1 = true;
		camera_follow_player.ZoomLevel2 = camera_follow_player.ZoomLevel3 = camera_follow_player.ZoomLevelReset = false;
		camera_follow_player.GUIZoomLevel1 = camera_follow_player.GUIZoomLevel2 = camera_follow_player.GUIZoomLevel3 = camera_follow_player.GUIZoomLevelReset = false;
	}

	// The menu: a class on the profile (melee by default), SAVE, Single Player at a difficulty or Multiplayer → Host Game,
	// Start Game (the server starts, criar_conectar Network.Instantiates the class prefab); then what DADOS_SERVIDOR
	// does: it takes map 1 (MAPAS_E_SPAWN shows it) and "OK" closes its controls screen. more adds to the scene.
	public static MOVER Play(int cls, string name = null, int difficulty = 1, bool host = false, Action more = null)
	{
		FreshStatics();
		Engine.Reset();
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", () => { Level(); more?.Invoke(); });
		Engine.LoadLevelNow(1);
		Engine.Frame();
		if (name != null) { Engine.Type(name); Engine.Frame(); }
		if (cls != 2) Start.Click(cls == 1 ? "<" : ">");
		Start.Click("SAVE");
		Start.Click(host ? "Multiplayer" : "Single Player");
		if (host) Start.Click("Host Game");
		for (int i = 1; i < difficulty; i++) Start.Click(">");
		Engine.Run(0.6f);
		Start.Click("Start Game");
		Engine.Run(1.5f);
		DADOS_SERVIDOR.map = 1;
		DADOS_SERVIDOR.mostrar_comandos = false;
		Engine.Frame();
		return (MOVER)UnityEngine.Object.FindObjectOfType(typeof(MOVER));
	}

	// A spawn point (spawn) kept filled by spawn_area_01 while this peer is the server; by default a slow zombie.
	public static void SpawnPoint(Vector3 at, GameObject prefab = null)
	{
		prefab = prefab ?? ZombiePrefab("zombie_lento", 0.5f);
		var point = new GameObject("spawn", typeof(spawn));
		point.transform.position = at;
		point.GetComponent<spawn>().monstro_modelo = prefab;
		new GameObject("spawn_area_01", typeof(spawn_area_01)).GetComponent<spawn_area_01>().monstro_01_spawnPoint = point;
	}

	// A trigger (or a solid block) with a tag, as the arena's racks, lasers and pits are.
	public static GameObject Block(string tag, Vector3 at, Vector3 size, bool trigger = true)
	{
		var block = new GameObject(tag, typeof(BoxCollider));
		block.tag = tag;
		block.transform.position = at;
		block.GetComponent<BoxCollider>().size = size;
		block.GetComponent<BoxCollider>().isTrigger = trigger;
		return block;
	}

	// The zombies standing: their rise clip ends by setting monstro.pode_levar_dano (an animated property; no script
	// sets it), which SETA needs before a click can hurt them.
	public static monstro[] Risen()
	{
		monstro[] all = UnityEngine.Object.FindObjectsOfType<monstro>();
		foreach (monstro m in all) m.pode_levar_dano = true;
		return all;
	}

	public static SETA Marker { get { return (SETA)UnityEngine.Object.FindObjectOfType(typeof(SETA)); } }

	// Where the main camera shows a world point on the screen (pixels from the bottom left).
	public static Vector3 ScreenOf(Vector3 world)
	{
		Camera camera = Camera.main;
		Vector3 v = Quaternion.Inverse(camera.transform.rotation) * (world - camera.transform.position);
		float tan = Mathf.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
		return new Vector3((v.x / v.z / (tan * aspect) + 1f) * 0.5f * Screen.width, (v.y / v.z / tan + 1f) * 0.5f * Screen.height, 0f);
	}

	// The mouse over a world point, a button held down there (Release lets it go).
	public static void HoldAt(Vector3 world, string button = "mouse 0")
	{
		Vector3 s = ScreenOf(world);
		Engine.MouseAt(s.x, s.y);
		Engine.Hold(button);
	}

	// A click: mouse 0 pressed over a world point for one frame.
	public static void ClickAt(Vector3 world)
	{
		HoldAt(world);
		Engine.Frame();
		Engine.Release("mouse 0");
		Engine.Frame();
	}

	public static Animation Model { get { return ((MOVER)UnityEngine.Object.FindObjectOfType(typeof(MOVER))).Player_Animar.GetComponent<Animation>(); } }

	// One zombie within the skill's reach and one beyond it.
	public static void NearAndFar()
	{
		SpawnPoint(new Vector3(0f, 1f, 4f));
		SpawnPoint(new Vector3(0f, 1f, 15f));
	}

	// What the rest of the scene would send to every object (DADOS_SERVIDOR's rounds and credits).
	public static void Broadcast(string message)
	{
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject))) go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}

	public static GameObject[] Named(string name) { return UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.name == name).ToArray(); }

}
