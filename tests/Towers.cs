using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tower-defence map as the host's scene holds it, built in code: the server up, a camera looking
// straight down at the ground, Cenario_01 (which resets the energy, pixels_atuais), the eight tower
// slots with spawn_corrigir_bug, the enemies' spawner, their path and the players' base.
public static class Td
{
	public static readonly string[] Kinds = { "frost_01", "frost_02", "frost_03", "fire_01", "fire_02", "fire_03", "earth_01", "earth_02", "earth_03" };
	public static readonly string[] Prefabs = { "frost_torre_basica", "frost_torre_02", "frost_torre_03", "fire_torre_basica", "fire_torre_02", "fire_torre_03", "earth_torre_basica", "earth_torre_02", "earth_torre_03" };
	public static readonly float[] Prices = { 700f, 5000f, 15000f, 700f, 5000f, 15000f, 700f, 5000f, 15000f };

	// The statics the tower-defence scripts share and keep between scenes, and the scene's base.
	public static void Reset(int difficulty = 1, int players = 1, bool server = true)
	{
		Engine.Reset();
		spawn_point_torre.selected_global = false;
		spawn_point_torre.UltimoMouseClick_spawn = 0f;
		torre.torre_info_GLOBAL = false;
		torre.UltimoMouseOver = torre.UltimoMouseClick = torre.UltimoMouseClickUpdates = 0f;
		DADOS_SERVIDOR.round = 0;
		DADOS_SERVIDOR.VOCE_PERDEU = DADOS_SERVIDOR.you_win_var = false;
		DADOS_SERVIDOR.partida_encerrada_static = 0;
		criar_conectar.DIFFICULTY = difficulty;
		criar_conectar.players_conectados_static = players;
		Cenario_01.pixels_atuais = 0f;
		if (server) Network.InitializeServer(0, 25104);
		GameObject camera = Scene.Camera("Main Camera");
		camera.transform.position = new Vector3(0f, 30f, 0f);
		camera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		var cenario = new GameObject("Cenario_01", typeof(AudioSource)).AddComponent<Cenario_01>();
		cenario.camera_objeto = camera;
		cenario.music = new GameObject("music", typeof(AudioSource), typeof(Animation));
		cenario.music_ambient = new GameObject("music_ambient", typeof(AudioSource), typeof(Animation));
		Scene.Fill(cenario);
	}

	// Eight slots 10 apart along x, the first under the camera, all offering the nine tower prefabs.
	public static spawn_point_torre[] Slots()
	{
		GameObject[] prefabs = Prefabs.Select((name, i) => Tower(Engine.Prefab(name), Kinds[i], Prices[i]).gameObject).ToArray();
		var slots = new spawn_point_torre[8];
		var fix = new GameObject("spawn_corrigir_bug").AddComponent<spawn_corrigir_bug>();
		for (int i = 0; i < 8; i++)
		{
			var go = new GameObject("spawn_point_torre_0" + (i + 1), typeof(BoxCollider), typeof(MeshRenderer), typeof(AudioSource), typeof(NetworkView));
			go.transform.position = new Vector3(10f * i, 0f, 0f);
			go.GetComponent<BoxCollider>().size = new Vector3(3f, 0.2f, 3f);
			go.GetComponent<MeshRenderer>().enabled = false;
			var slot = slots[i] = go.AddComponent<spawn_point_torre>();
			slot.spawn_point = go;
			for (int k = 0; k < 9; k++) typeof(spawn_point_torre).GetField(Prefabs[k]).SetValue(slot, prefabs[k]);
			Scene.Fill(slot);
			Object.Destroy(slot.torre_ativa);
			slot.torre_ativa = null; // empty in the inspector: it holds the tower bought
			typeof(spawn_corrigir_bug).GetField("spawn_0" + (i + 1)).SetValue(fix, go);
		}
		return slots;
	}

	// A tower (prefab or scene object): the clickable body with its panel (torre), the aiming head with its
	// muzzle, the mesh turning after the head, the two glows, the range area and, for the _02 towers, the
	// area damage (these two triggers in the Ignore Raycast layer, 2, so that the mouse finds the tower).
	public static seguir_atirar_animar Tower(GameObject t, string kind, float price, float damage = 15f, float speed = 1f)
	{
		t.AddComponent<NetworkView>();
		t.AddComponent<AudioSource>();
		t.AddComponent<BoxCollider>().size = new Vector3(3f, 8f, 3f);
		GameObject head = Scene.Child(t, "torre_HOLDER", new Vector3(0f, 4f, 0f));
		GameObject glow = Scene.Child(t, "glow", Vector3.zero), glow2 = Scene.Child(t, "glow2", Vector3.zero);
		glow.SetActive(false);
		glow2.SetActive(false);
		var info = t.AddComponent<torre>();
		info.main_object = t;
		info.nome_torre = t.name;
		info.preco_torre = price;
		info.preco_torre_pela_metade = price / 2f;
		info.damage = damage;
		info.speed = speed;
		info.glow = glow;
		info.glow2 = glow2;
		info.fx_damage_boost = Engine.Prefab("fx_damage_boost");
		info.fx_speed_boost = Engine.Prefab("fx_speed_boost");
		Scene.Fill(info);
		var gun = t.AddComponent<seguir_atirar_animar>();
		typeof(seguir_atirar_animar).GetField(kind).SetValue(gun, true);
		gun.torre_HOLDER = head;
		gun.torre_mesh = Scene.Child(t, "torre_mesh", Vector3.zero);
		gun.torre_mesh.AddComponent<Animation>();
		gun.torre_mesh.AddComponent<prever_e_seguir_torre_rotacao>().target = head.transform;
		gun.atirar_daqui = Scene.Child(head, "atirar_daqui", new Vector3(0f, 0f, 1f));
		gun.torre_INFORMATION = t;
		gun.missil = Engine.Prefab("missil");
		gun.missil.AddComponent<prever_e_seguir_missil>();
		gun.area_gameobject = Scene.Child(t, "area", Vector3.zero);
		gun.area_gameobject.layer = 2;
		var range = gun.area_gameobject.AddComponent<SphereCollider>();
		range.radius = 12f;
		range.isTrigger = true;
		gun.area_gameobject.AddComponent<area_torre>().torre = gun;
		if (kind.EndsWith("_02"))
		{
			gun.aoe_damage = Scene.Child(t, "aoe_damage", Vector3.zero);
			gun.aoe_damage.layer = 2;
			var aoe = gun.aoe_damage.AddComponent<area_dmg_aoe>();
			var area = aoe.gameObject.AddComponent<SphereCollider>();
			area.radius = 3f;
			area.isTrigger = true;
			aoe.torre_INFORMATION = t;
			aoe.lugar_do_aoe = t;
			typeof(area_dmg_aoe).GetField(kind).SetValue(aoe, true);
		}
		return gun;
	}

	// An enemy (prefab or scene object): the holder walking its waypoints, the body that is hit (tag
	// "enemy", kinematic) and its health bar.
	public static enemy_script Enemy(GameObject holder, float vida, int gold, float speed, params Transform[] path)
	{
		holder.AddComponent<NetworkView>();
		var mover = holder.AddComponent<WaypointMover>();
		mover.waypoints = path;
		mover.speed = speed;
		GameObject body = Scene.Child(holder, "enemy", Vector3.zero);
		body.tag = "enemy";
		body.AddComponent<NetworkView>();
		body.AddComponent<SphereCollider>();
		body.AddComponent<Rigidbody>().isKinematic = true;
		GameObject bar = Scene.Child(body, "hp_bar", Vector3.zero);
		var texture = bar.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0f, 0f, 100f, 8f);
		bar.AddComponent<hp_bar_enemy>();
		var e = body.AddComponent<enemy_script>();
		e.enemy_holder = holder;
		e.vida_atual_enemy = e.curHp = e.maxHp = vida;
		e.gold = gold;
		e.HpBarTexture = texture;
		return e;
	}

	public static Transform Point(string name, float x, float z)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, 0f, z);
		return go.transform;
	}

	// The mouse over the ground point (x, 0, z), seen by the camera 30 up looking down.
	public static void MouseOver(float x, float z)
	{
		float tan = Mathf.Tan(30f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
		Engine.MouseAt(Screen.width / 2f * (1f + x / (30f * tan * aspect)), Screen.height / 2f * (1f + z / (30f * tan)));
		Engine.Frame();
	}

	// A left click where the mouse is, then a few frames.
	public static void Click(float seconds = 0.2f) { Engine.Press("mouse 0"); Engine.Run(seconds); }

	// A key or button pressed and released, and the frame that reads the release.
	public static void Key(string name) { Engine.Press(name); Engine.Frame(); }

}

// The players' lives, as the game's interface listens for mensagem_menos_uma_vida.
public class Vidas : MonoBehaviour
{
	public int perdidas;
	void mensagem_menos_uma_vida() { perdidas++; }
}

public class Towers
{
	[Fact]
	public void J16_a_slot_sells_a_tower_it_upgrades_and_deleting_it_refunds_half()
	{
		Td.Reset();
		spawn_point_torre slot = Td.Slots()[0];
		Engine.Run(0.5f);
		Assert.Equal(800f, Cenario_01.pixels_atuais);

		Td.MouseOver(0f, 0f);
		Assert.True(slot.GetComponent<MeshRenderer>().enabled);
		Td.Click();
		Assert.True(Engine.Shows("Cristallum - 700 eg") && Engine.Shows("Ignis - 15000 eg") && Engine.Shows("Lucida - 15000 eg"));
		Start.Click("Caelum - 5000 eg");
		Assert.Equal(800f, Cenario_01.pixels_atuais);
		Assert.True(Start.Logged("play som_botao_4 on spawn_point_torre_01"));
		Assert.False(Engine.Shows("Cristallum - 700 eg"));
		Engine.Run(0.5f);
		Start.Click("Cristallum - 700 eg");
		Assert.Equal(100f, Cenario_01.pixels_atuais);
		Assert.Equal("frost_torre_basica(Clone)", slot.torre_ativa.name);
		Assert.Equal(slot.transform.position, slot.torre_ativa.transform.position);
		Assert.False(Engine.Shows("Cristallum - 700 eg"));

		torre tower = slot.torre_ativa.GetComponent<torre>();
		Engine.Run(0.4f);
		Td.Click();
		Assert.True(Engine.Shows("frost_torre_basica") && Engine.Shows("Damage : 15"));
		Td.Key("2");
		Start.Click("Damage : (+2) 100 eg");
		Assert.Equal(0f, Cenario_01.pixels_atuais);
		Assert.Equal(17f, tower.damage);
		Engine.Run(0.4f);
		Td.Key("4");
		Assert.True(Engine.Shows("receive 350 energy back"));
		Start.Click("delete this unit");
		Assert.Equal(350f, Cenario_01.pixels_atuais);
		Assert.False(slot.torre_ativa);
		Assert.Equal(0, Cena1.Count("frost_torre_basica(Clone)"));
		Td.Click();
		Assert.True(Engine.Shows("Cristallum - 700 eg"));
		Start.NoErrors();
	}

	[Fact]
	public void J17_a_round_sends_its_wave_a_tower_shoots_it_a_kill_pays_gold_and_the_base_costs_a_life()
	{
		Td.Reset();
		Transform casa = Td.Point("casa_player", 0f, 40f);
		casa.gameObject.tag = "casa_player";
		casa.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		var vidas = new GameObject("vidas").AddComponent<Vidas>();
		var spawner = new GameObject("enemies", typeof(NetworkView)).AddComponent<enemies>();
		spawner.waves = new bool[25];
		spawner.spawn_point = Td.Point("spawn", 0f, 0f).gameObject;
		spawner.enemy_01 = Engine.Prefab("enemy_01");
		Td.Enemy(spawner.enemy_01, 100f, 12, 2f, Td.Point("waypoint", 0f, 30f), casa);
		seguir_atirar_animar gun = Td.Tower(new GameObject("frost_torre_basica"), "frost_01", 700f);
		gun.transform.position = new Vector3(6f, 0f, 20f);
		Transform head = gun.torre_HOLDER.transform;
		Engine.Frame();

		DADOS_SERVIDOR.round = 1;
		Engine.Run(14.9f);
		Assert.Equal(0, Cena1.Count("enemy_01(Clone)"));
		Engine.Run(1.2f);
		var wave = Object.FindObjectsOfType<enemy_script>();
		Assert.Equal(3, wave.Length);
		Assert.All(wave, e => Assert.Equal(100f / 1.5f, e.vida_atual_enemy, 3));
		Assert.True(wave[0].transform.position.z > wave[1].transform.position.z);

		Engine.Run(4.5f);
		enemy_script first = wave[0];
		Assert.Equal(100f / 1.5f - 15f, first.vida_atual_enemy, 3);
		Assert.Equal(first.vida_atual_enemy / first.maxHp * 100f, first.HpBarTexture.pixelInset.width, 3);
		Assert.True(Vector3.Angle(head.forward, first.transform.position - head.position) < 10f);
		Assert.True(Quaternion.Angle(gun.torre_mesh.transform.rotation, head.rotation) < 10f);
		prever_e_seguir_missil missil = Object.FindObjectsOfType<prever_e_seguir_missil>().Single();
		Assert.Equal(first.transform, missil.target);
		Assert.True(Vector3.Distance(missil.transform.position, first.transform.position) < 1f);
		Engine.Run(1f);
		Assert.True(wave[1].transform.position.z > first.transform.position.z);

		Engine.Run(16f);
		Assert.False(first);
		Assert.Empty(Object.FindObjectsOfType<enemy_script>());
		Assert.Equal(812f, Cenario_01.pixels_atuais);
		Assert.Equal(2, vidas.perdidas);
		Start.NoErrors();
	}

	// Each of the nine buttons of a slot's menu: refused one energy short (the error sound, nothing spent),
	// then sold for its full price, the server placing that button's tower in the slot.
	[Theory]
	[InlineData("Cristallum - 700 eg", 0)]
	[InlineData("Caelum - 5000 eg", 1)]
	[InlineData("Hyacinthum - 15000 eg", 2)]
	[InlineData("Flamma - 700 eg", 3)]
	[InlineData("Ferventis - 5000 eg", 4)]
	[InlineData("Ignis - 15000 eg", 5)]
	[InlineData("Arcane - 700 eg", 6)]
	[InlineData("Misterio - 5000 eg", 7)]
	[InlineData("Lucida - 15000 eg", 8)]
	public void Slot_buttons_sell_each_tower_for_its_full_price_only(string label, int k)
	{
		Td.Reset();
		spawn_point_torre slot = Td.Slots()[0];
		Engine.Run(0.5f);
		Td.MouseOver(0f, 0f);
		Td.Click();
		Cenario_01.pixels_atuais = Td.Prices[k] - 1f;
		Start.Click(label);
		Assert.Equal(Td.Prices[k] - 1f, Cenario_01.pixels_atuais);
		Assert.True(Start.Logged("play som_botao_4 on spawn_point_torre_01"));
		Assert.False(slot.torre_ativa);
		Engine.Run(0.5f);
		Cenario_01.pixels_atuais = Td.Prices[k];
		Start.Click(label);
		Assert.Equal(0f, Cenario_01.pixels_atuais);
		Assert.Equal(Td.Prefabs[k] + "(Clone)", slot.torre_ativa.name);
		Assert.False(slot.selected || spawn_point_torre.selected_global);
		Start.NoErrors();
	}

	// The upgrade tab (key 2) of a tower: each button is paid only with enough energy, the speed only while
	// it is above 2.1 seconds per attack (and Update keeps it at 2 or more); every press hides the buttons for 0.3 s.
	[Theory]
	[InlineData("Damage : (+2) 100 eg", 100f, 3f, 0f, 17f, 3f)]
	[InlineData("Damage : (+2) 100 eg", 99f, 3f, 99f, 15f, 3f)]
	[InlineData("Damage : (+10) 500 eg", 500f, 3f, 0f, 25f, 3f)]
	[InlineData("Damage : (+10) 500 eg", 499f, 3f, 499f, 15f, 3f)]
	[InlineData("Upgrade Speed : (+0.1) 150 eg", 150f, 3f, 0f, 15f, 2.9f)]
	[InlineData("Upgrade Speed : (+0.1) 150 eg", 150f, 2.1f, 150f, 15f, 2.1f)]
	[InlineData("Upgrade Speed : (+0.1) 150 eg", 150f, 1f, 150f, 15f, 2f)]
	public void Upgrades_cost_their_price_and_the_speed_stops_at_its_limit(string label, float pixels, float speed, float left, float damage, float newSpeed)
	{
		Td.Reset();
		torre tower = Td.Tower(new GameObject("frost_torre_basica"), "frost_01", 700f, 15f, speed).GetComponent<torre>();
		Engine.Run(0.5f);
		Cenario_01.pixels_atuais = pixels;
		Td.MouseOver(0f, 0f);
		Td.Click(0.4f);
		Td.Key("2");
		Start.Click(label);
		Assert.Equal(left, Cenario_01.pixels_atuais);
		Assert.Equal(damage, tower.damage);
		Assert.Equal(newSpeed, tower.speed, 4);
		Assert.True(Start.Logged(left == pixels ? "play botao_03 on frost_torre_basica" : "play botao_02 on frost_torre_basica"));
		Assert.False(Engine.Shows(label));
		Engine.Run(0.3f);
		Assert.True(Engine.Shows(label));
		Start.NoErrors();
	}

	// One slot menu at a time: a selection left over from an earlier scene blocks every slot until
	// spawn_corrigir_bug clears it on the next left-button release; an open menu blocks the other slots and
	// the tower panels; a right click or Close shuts it; nothing opens once the game is lost.
	[Fact]
	public void Slot_menus_open_one_at_a_time_and_close_on_a_right_click_or_Close()
	{
		Td.Reset();
		spawn_point_torre[] slots = Td.Slots();
		torre tower = Td.Tower(new GameObject("frost_torre_basica"), "frost_01", 700f).GetComponent<torre>();
		tower.transform.position = new Vector3(0f, 0f, 10f);
		Engine.Run(0.5f);
		spawn_point_torre.selected_global = true;
		Td.MouseOver(0f, 0f);
		Td.Click();
		Assert.False(slots[0].selected || Engine.Shows("Cristallum - 700 eg"));
		Assert.False(spawn_point_torre.selected_global);
		Td.Click();
		Assert.True(slots[0].selected && Engine.Shows("Cristallum - 700 eg"));

		Td.MouseOver(10f, 0f);
		Td.Click();
		Assert.False(slots[1].selected);
		Td.MouseOver(0f, 10f);
		Td.Click();
		Assert.False(tower.torre_info);
		Engine.Press("mouse 1");
		Engine.Frame();
		Assert.False(slots[0].selected || spawn_point_torre.selected_global || Engine.Shows("Cristallum - 700 eg"));

		Td.MouseOver(10f, 0f);
		Td.Click();
		Assert.True(slots[1].selected && slots[1].GetComponent<MeshRenderer>().enabled);
		Start.Click("Close");
		Assert.False(slots[1].selected || spawn_point_torre.selected_global || Engine.Shows("Cristallum - 700 eg"));
		Assert.True(Start.Logged("play som_botao_1 on spawn_point_torre_02"));
		DADOS_SERVIDOR.VOCE_PERDEU = true;
		Td.Click();
		Assert.False(slots[1].selected || Engine.Shows("Cristallum - 700 eg"));
		Start.NoErrors();
	}

	// A tower's panel: it opens 0.1 s after the click and blocks the slots; keys 1-4 switch its tabs at most
	// once in 0.3 s, key 5 closes it at once.
	[Fact]
	public void Tower_panel_keys_switch_tabs_at_most_every_0_3_s_and_5_closes_it()
	{
		Td.Reset();
		spawn_point_torre slot = Td.Slots()[0];
		torre tower = Td.Tower(new GameObject("frost_torre_basica"), "frost_01", 700f).GetComponent<torre>();
		tower.transform.position = new Vector3(0f, 0f, 10f);
		Engine.Run(0.5f);
		Td.MouseOver(0f, 10f);
		Engine.Press("mouse 0");
		Assert.False(tower.torre_info);
		Engine.Run(0.4f);
		Assert.True(tower.torre_info && torre.torre_info_GLOBAL && tower.glow2.activeSelf);
		Assert.True(Engine.Shows("Damage : 15") && Engine.Shows("Speed : 2.0 seconds per attack"));
		Td.MouseOver(0f, 0f);
		Td.Click();
		Assert.False(slot.selected);

		Engine.Run(0.3f);
		Td.Key("3");
		Assert.True(Engine.Shows("Cold Spheres") && Engine.Shows("Slow down a single target."));
		Td.Key("1");
		Assert.False(Engine.Shows("Damage : 15"));
		Engine.Run(0.3f);
		Td.Key("1");
		Assert.True(Engine.Shows("Damage : 15"));
		Td.Key("5");
		Assert.False(tower.torre_info || torre.torre_info_GLOBAL || tower.glow2.activeSelf);
		Engine.Frame();
		Assert.False(Engine.Shows("1 info"));
		Start.NoErrors();
	}

	// An enemy's health on the server: Painless (1) divides it by 1.5, then 1 to 5 multiply it by 1, 1.5, 2
	// and 2.5, each times the players; another value leaves it, and so does a client (the server's comes by the stream).
	[Theory]
	[InlineData(1, true, 200f / 1.5f)]
	[InlineData(2, true, 200f)]
	[InlineData(3, true, 300f)]
	[InlineData(4, true, 400f)]
	[InlineData(5, true, 500f)]
	[InlineData(6, true, 100f)]
	[InlineData(3, false, 100f)]
	public void Enemy_health_scales_with_difficulty_and_players_on_the_server(int difficulty, bool server, float vida)
	{
		Td.Reset(difficulty, 2, server);
		enemy_script e = Td.Enemy(new GameObject("enemy_01"), 100f, 12, 0f);
		Engine.Frame();
		Assert.Equal(vida, e.vida_atual_enemy, 3);
		Assert.Equal(vida, e.maxHp, 3);
		Assert.Equal(100f, e.HpBarTexture.pixelInset.width, 3);
		Start.NoErrors();
	}

	// Rounds 1-25 on the server: each sends its own wave once, 15 s after the round starts, one every 0.5 s
	// (five rounds of 3 to 15 of one enemy, then its boss; round 25 the last boss and 26 enemy_05), and none
	// while the game is lost.
	[Fact]
	public void Each_round_sends_its_own_wave_once_after_15_seconds()
	{
		Td.Reset();
		var spawner = new GameObject("enemies", typeof(NetworkView)).AddComponent<enemies>();
		spawner.waves = new bool[25];
		spawner.spawn_point = Td.Point("spawn", 0f, 0f).gameObject;
		for (int n = 1; n <= 5; n++)
		{
			typeof(enemies).GetField("enemy_0" + n).SetValue(spawner, Engine.Prefab("enemy_0" + n));
			typeof(enemies).GetField("boss_0" + n).SetValue(spawner, Engine.Prefab("boss_0" + n));
		}
		Engine.Frame();
		DADOS_SERVIDOR.VOCE_PERDEU = true;
		DADOS_SERVIDOR.round = 1;
		Engine.Run(16f);
		Assert.Equal(0, Cena1.Count("enemy_01(Clone)"));
		DADOS_SERVIDOR.VOCE_PERDEU = false;
		var counted = new Dictionary<string, int>();
		for (int round = 1; round <= 25; round++)
		{
			DADOS_SERVIDOR.round = round;
			int group = (round + 5) / 6, step = (round - 1) % 6 + 1;
			var expected = new Dictionary<string, int>();
			if (step == 6) expected["boss_0" + group] = 1;
			else if (round == 25) { expected["boss_05"] = 1; expected["enemy_05"] = 26; }
			else expected["enemy_0" + group] = 3 * step;
			Engine.Run(14.9f);
			var now = new Dictionary<string, int>();
			foreach (string name in counted.Keys.Concat(expected.Keys).Distinct()) now[name] = Cena1.Count(name + "(Clone)");
			Assert.All(now, c => Assert.Equal(counted.GetValueOrDefault(c.Key), c.Value));
			Engine.Run(round == 25 ? 10f : 6f);
			foreach (string name in now.Keys.ToList()) now[name] = Cena1.Count(name + "(Clone)") - counted.GetValueOrDefault(name);
			Assert.All(now, c => Assert.Equal(expected.GetValueOrDefault(c.Key), c.Value));
			foreach (var c in now) counted[c.Key] = counted.GetValueOrDefault(c.Key) + c.Value;
		}
		Start.NoErrors();
	}

	// One shot (damage 12) of each kind of tower on the first of two enemies walking side by side: frost
	// slows, fire burns a third more a second later, poison slows and ticks a quarter twice, 2 s apart;
	// the _02 towers also hit every enemy near the target (frost a third, fire half twice, poison a quarter twice).
	[Theory]
	[InlineData("frost_01", 88f, 100f, true, false)]
	[InlineData("fire_01", 84f, 100f, false, false)]
	[InlineData("earth_01", 82f, 100f, true, false)]
	[InlineData("frost_02", 84f, 96f, true, true)]
	[InlineData("fire_02", 82f, 88f, false, false)]
	[InlineData("earth_02", 82f, 94f, true, true)]
	public void Frost_slows_fire_burns_and_poison_ticks(string kind, float targetHp, float neighbourHp, bool targetSlowed, bool neighbourSlowed)
	{
		Td.Reset(2, 1);
		seguir_atirar_animar gun = Td.Tower(new GameObject("torre"), kind, 700f, 12f, 10f);
		gun.transform.position = new Vector3(4f, 0f, 10f);
		enemy_script[] walking = new[] { 0f, 1f, 30f }.Select(x =>
		{
			enemy_script e = Td.Enemy(new GameObject("enemy_" + x), 100f, 12, 1f, Td.Point("path", x, 100f));
			e.enemy_holder.transform.position = new Vector3(x, 0f, 0f);
			return e;
		}).ToArray();
		Engine.Run(10f);
		Assert.All(walking, e => Assert.Equal(100f, e.vida_atual_enemy));
		Engine.Run(6f);
		Assert.Equal(walking[0].gameObject, gun.area_enemy_found);
		Assert.Equal(targetHp, walking[0].vida_atual_enemy, 3);
		Assert.Equal(neighbourHp, walking[1].vida_atual_enemy, 3);
		Assert.Equal(100f, walking[2].vida_atual_enemy);
		float unslowed = walking[2].transform.position.z;
		Assert.Equal(targetSlowed, walking[0].transform.position.z < unslowed - 0.5f);
		Assert.Equal(neighbourSlowed, walking[1].transform.position.z < unslowed - 0.5f);
		Start.NoErrors();
	}

	// A shot lands on the enemy it was fired at, though that one walks out of range before the hit and the
	// tower turns to the one behind it: frost hits it, poison hits it and ticks it twice.
	[Theory]
	[InlineData("frost_01", 88f)]
	[InlineData("earth_01", 82f)]
	public void A_shot_hurts_the_enemy_it_was_fired_at_after_the_tower_turns_away(string kind, float firstHp)
	{
		Td.Reset(2, 1);
		seguir_atirar_animar gun = Td.Tower(new GameObject("torre"), kind, 700f, 12f, 10f);
		enemy_script[] line = new[] { -8f, -16f }.Select(z =>
		{
			enemy_script e = Td.Enemy(new GameObject("enemy"), 100f, 12, 2f, Td.Point("path", 0f, 1000f));
			e.enemy_holder.transform.position = new Vector3(0f, 0f, z);
			return e;
		}).ToArray();
		Engine.Run(10.3f);
		Assert.Equal(line[1].gameObject, gun.area_enemy_found);
		Engine.Run(5f);
		Assert.Equal(firstHp, line[0].vida_atual_enemy, 3);
		Assert.Equal(100f, line[1].vida_atual_enemy);
		Start.NoErrors();
	}
}
