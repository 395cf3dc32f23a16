// The zombie game's arena for J10–J13 on level 1 as example/Scene.cs builds it: a match started from the menu as a
// player starts it, and what the tests add to the arena (spawn points, racks, lasers) or do in it.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public static class Arena
{
	public static zombie_spawn[] Spawners { get { return Find<MAPAS_E_SPAWN>().map_1.GetComponentsInChildren<zombie_spawn>(); } }
	public static GameObject Boss { get { return Spawners[0].zombie_boss_01; } }
	// When the host's object sent its first WAVE_01 (modulos logs it): the spawners of the map shown take it.
	public static float Wave;

	// The statics the game keeps between matches, as a fresh program has them.
	static void FreshStatics()
	{
		criar_conectar.UltimoClique = Cenario_01.UltimoAbrirMenu = 0f;
		zombie_spawn.zombies_killed = 0;
		monstro.UltimoAnimAtaque = monstro.Ultimo_SKILL = monstro.Ultimo_STRAFE = monstro.Ultimo_INSTANCIAR_HIT_SOUND = 0f;
		SETA.UltimoAtaque = MOVER.UltimoAnimAtaque = 0f;
		DADOS_SERVIDOR.MINIMAP_TRUE = Cenario_01.menu = criar_conectar.estou_jogando = false;
		DADOS_SERVIDOR.mostrar_comandos = true;
		DADOS_SERVIDOR.map = 0;
		camera_follow_player.ZoomLevel1 = true;
		camera_follow_player.ZoomLevel2 = camera_follow_player.ZoomLevel3 = camera_follow_player.ZoomLevelReset = false;
		camera_follow_player.GUIZoomLevel1 = camera_follow_player.GUIZoomLevel2 = camera_follow_player.GUIZoomLevel3 = camera_follow_player.GUIZoomLevelReset = false;
	}

	// Level 1 after its first frame, with these prefs saved by earlier sessions; more adds to the scene.
	public static void Load(Action more = null, params (string key, int value)[] prefs)
	{
		FreshStatics();
		Engine.Reset();
		foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
		Engine.RegisterLevel(1, "GAME_ZOMBIES_SCENE_01", () => { Scene.Menu(); more?.Invoke(); });
		Engine.LoadLevelNow(1);
		Engine.Frame();
	}

	// The menu: a class on the profile (melee by default), SAVE, Single Player at a difficulty or Multiplayer → Host Game,
	// Start Game (the server starts, criar_conectar Network.Instantiates the class prefab, whose PLAYER_PRESET puts the
	// host's DADOS_SERVIDOR on the network: it takes map 1, sends WAVE_01 and shows the controls screen); then "OK".
	public static MOVER Play(int cls, string name = null, int difficulty = 1, bool host = false, Action more = null)
	{
		Load(more);
		if (name != null) { Engine.Type(name); Engine.Frame(); }
		if (cls != 2) Start.Click(cls == 1 ? "<" : ">");
		Start.Click("SAVE");
		Start.Click(host ? "Multiplayer" : "Single Player");
		if (host) Start.Click("Host Game");
		for (int i = 1; i < difficulty; i++) Start.Click(">");
		Engine.Run(0.6f);
		Engine.Click("Start Game");
		for (int i = 0; i < 10 && !Start.Logged("WAVE 1 RPC"); i++) Engine.Frame();
		Wave = Time.time;
		Engine.Run(3.1f);
		Start.Click("OK");
		return Find<MOVER>();
	}

	// The frames until this many seconds after the first WAVE_01.
	public static void AfterWave(float seconds) { Engine.Run(Wave + seconds - Time.time); }

	// 7 s after OK the host's ready button shows: its click starts the first round, which lets hunger and thirst grow
	// (WAVE_1_RPC sends mensagem_pode_fome_sede 5 s later, MOVER waits 2 s more).
	public static void FirstRound()
	{
		Engine.Run(7f);
		Start.Click(MatchArena.Ready(1));
	}

	// The arena without the map's wave spawners, where their zombies would get in the way of a rule.
	public static void NoWaves() { foreach (zombie_spawn s in Spawners) UnityEngine.Object.Destroy(s.gameObject); }

	// A spawn point (spawn) kept filled by spawn_area_01 while this peer is the server; by default a slow zombie.
	public static void SpawnPoint(Vector3 at, GameObject prefab = null)
	{
		prefab = prefab ?? Scene.Zombie("zombie_lento", 0.5f);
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

	public static T Find<T>() where T : UnityEngine.Object { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }
	public static GameObject[] Named(string name) { return UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.name == name).ToArray(); }

}
