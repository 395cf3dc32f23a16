// The rules J10–J13 rest on: zombie life per difficulty and players, each class's weapon and skill, the wave schedule,
// the boss's attacks, hunger and thirst ticks with the loot, the causes of death and the name tags.
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayRules
{
	static void Hold(Vector3 ground, float seconds)
	{
		Arena.HoldAt(ground);
		Engine.Run(seconds);
		Engine.Release("mouse 0");
		Engine.Frame();
	}

	[Theory]
	[InlineData(2, 1, 200f)]
	[InlineData(3, 2, 390f)]
	public void Zombie_life_scales_with_the_difficulty_and_the_players(int difficulty, int clients, float life)
	{
		Arena.Play(2, difficulty: difficulty);
		for (int i = 0; i < clients; i++) Engine.ConnectClient("10.0.0." + (i + 2));
		Arena.AfterWave(13.1f);
		Assert.All(Object.FindObjectsOfType<monstro>(), z => Assert.True(z.life == life && z.maxHp == life));
		Assert.Equal(life.ToString("0") + " / " + life.ToString("0"), Object.FindObjectsOfType<monstro>()[0].BARRA_DE_VIDA_OBJ.GetComponent<GUIText>().text);
		Start.NoErrors();
	}

	// A click on a zombie (70 life at Painless) fires the class weapon (J12 has the handgun's); "r" reloads what it can.
	[Theory]
	[InlineData(2, -55f, "Zombie_01_Knockback_02", "som_tiro_02", "998/0", "998/0", null)]
	[InlineData(3, -30f, "Zombie_01_Knockback_03", "som_tiro_03", "0/320", "1/319", "arma_03_reload")]
	public void Each_class_weapon_hurts_spends_and_reloads_its_own_way(int cls, float life, string knockback, string shot, string ammo, string reloaded, string reload)
	{
		Arena.Play(cls, more: () => Arena.SpawnPoint(new Vector3(0f, 1f, 12f)));
		monstro zombie = Object.FindObjectsOfType<monstro>().Single();
		Engine.Press("r");
		Engine.Frame();
		Arena.ClickAt(zombie.transform.position);
		Assert.Equal(life, zombie.life);
		Assert.True(zombie.Zombie_Animar.GetComponent<Animation>().IsPlaying(knockback));
		Assert.True(Engine.Shows(ammo));
		Assert.True(Arena.Model.IsPlaying("Attack"));
		Engine.Run(0.2f);
		Assert.True(Start.Logged("play " + shot));
		Assert.Equal(life <= 0 ? 1 : 0, zombie_spawn.zombies_killed);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("play arma_0"));
		Engine.Press("r");
		Engine.Frame();
		Assert.True(Engine.Shows(reloaded));
		Assert.Equal(reload != null, Start.Logged("play " + reload + " on " + reload + "(Clone)"));
		Assert.Equal(reload != null, Engine.Log.Count(l => l.StartsWith("play arma_0")) == 1);
		Start.NoErrors();
	}

	// A zombie of a wave takes no shot while its rise clip plays (its first second), and the handgun's round once it stands.
	[Fact]
	public void A_zombie_still_rising_takes_no_shot()
	{
		Arena.Play(1);
		Arena.FirstRound();
		for (int i = 0; i < 1200 && Object.FindObjectsOfType<monstro>().Length == 0; i++) Engine.Frame();
		monstro zombie = Object.FindObjectsOfType<monstro>()[0];
		Engine.Run(0.5f);
		Arena.ClickAt(zombie.transform.position);
		Assert.True(SETA.arma_01_bullets_atual == 12 && zombie.life == 70f);
		Engine.Run(0.5f);
		Arena.ClickAt(zombie.transform.position);
		Assert.True(SETA.arma_01_bullets_atual == 11 && zombie.life == 30f);
		Start.NoErrors();
	}

	// A client joined to the host's game, and the host's player as it comes to this client (not its own).
	static GameObject HostsPlayerOnAClient()
	{
		MatchArena.Start();
		Engine.AddServer("127.0.0.1", 25104, "redriskSolravik", "Host Server Name", "1.0");
		Start.Click("SAVE");
		Start.Click("Multiplayer");
		Start.Click("Join Server");
		var host = (GameObject)Object.Instantiate(Arena.Find<criar_conectar>().HANDGUN_01);
		Engine.Frame();
		return host;
	}

	// On a client, a common zombie's hit on the host's player is sent on to its owner, whose copy alone loses the
	// health: here it bleeds and keeps its 100.
	[Fact]
	public void A_zombie_hit_on_another_players_copy_is_sent_on_to_its_owner()
	{
		MOVER other = HostsPlayerOnAClient().GetComponentInChildren<MOVER>();
		other.SendMessage("atacado_por_zombie_01");
		Engine.Frame();
		Assert.True(Network.isClient && !other.GetComponent<NetworkView>().isMine);
		Assert.Single(Arena.Named("sangue_01(Clone)"));
		Assert.Equal(100, other.vida);
		Start.NoErrors();
	}

	// A zombie on the server before any player is on the map looks for one each frame without failing.
	[Fact]
	public void A_zombie_with_no_player_to_chase_waits_for_one()
	{
		Engine.Reset();
		Arena.SpawnPoint(new Vector3(0f, 1f, 12f));
		Network.InitializeServer(0, 25104, false);
		Engine.Run(1f);
		area zombie = Arena.Find<area>();
		Assert.True(zombie && !zombie.PLAYER_FOUND);
		var player = new GameObject("MOVER") { tag = "Player" };
		Engine.Frame();
		Assert.Same(player, zombie.PLAYER_FOUND);
		Start.NoErrors();
	}

	// Space hurts every zombie inside the skill's area, spends a round (or the axe's wear) and waits 3 s.
	[Theory]
	[InlineData(2, -55f, "998/0", "skill_01")]
	[InlineData(3, -30f, "0/320", "Attack")]
	public void The_melee_and_sniper_skills_hurt_the_zombies_in_their_area_once_per_cooldown(int cls, float life, string ammo, string clip)
	{
		Arena.Play(cls, more: Arena.NearAndFar);
		Engine.Press("space");
		Engine.Frame();
		monstro[] zombies = Object.FindObjectsOfType<monstro>().OrderBy(z => z.transform.position.z).ToArray();
		Assert.Equal(life, zombies[0].life);
		Assert.Equal(70f, zombies[1].life);
		Assert.True(Engine.Shows(ammo) && Engine.Shows("3.0"));
		Assert.True(Arena.Model.IsPlaying(clip));
		Engine.Run(1f);
		Engine.Press("space");
		Engine.Frame();
		Assert.True(Engine.Shows(ammo) && !Engine.Shows("3.0"));
		Assert.Equal(70f, zombies[1].life);
		Start.NoErrors();
	}

	[Fact]
	public void The_melee_skill_does_not_cut_the_axe_swing_short()
	{
		Arena.Play(2, more: Arena.NearAndFar);
		monstro[] zombies = Object.FindObjectsOfType<monstro>().OrderBy(z => z.transform.position.z).ToArray();
		Arena.ClickAt(zombies[1].transform.position);
		Engine.Press("space");
		Engine.Frame();
		Assert.True(zombies[0].life < 0f && zombies[1].life < 0f);
		Assert.True(Arena.Model.IsPlaying("Attack") && !Arena.Model.IsPlaying("skill_01"));
		Start.NoErrors();
	}

	// Hunger and thirst rise by 3 every 20 s once the round allows it; the loot on the ground heals or feeds.
	[Fact]
	public void Hunger_and_thirst_tick_once_allowed_and_the_loot_heals_and_feeds()
	{
		MOVER player = Arena.Play(1, more: () =>
		{
			Arena.NoWaves();
			foreach (var loot in new[] { ("LOOT_HEALTH", 3f), ("LOOT_FOME", 6f), ("LOOT_SEDE", 9f) })
			{
				var root = new GameObject(loot.Item1 + "_caixa");
				var holder = new GameObject("holder");
				holder.transform.parent = root.transform;
				Arena.Block(loot.Item1, new Vector3(loot.Item2, 1f, 0f), Vector3.one).transform.parent = holder.transform;
			}
		});
		Engine.Run(21f);
		Assert.True(player.fome == 0 && player.sede == 0);
		Start.Click(MatchArena.Ready(1));
		Engine.Run(20f);
		Assert.True(player.fome == 3 && player.sede == 3);
		player.SendMessage("atacado_por_zombie_01");
		Assert.Equal(84, player.vida);
		Hold(new Vector3(14f, 0f, 0f), 1.2f);
		Assert.True(player.vida == 86 && player.fome == 2 && player.sede == 2);
		Assert.DoesNotContain(Object.FindObjectsOfType<GameObject>(), g => g.name.EndsWith("_caixa"));
		Assert.Equal(3, Arena.Named("som_loot(Clone)").Length);
		Start.NoErrors();
	}

	// The cause of death picks the box's text and what is left: the player's zombie, or the class's ragdoll.
	[Theory]
	[InlineData(1, null, 7, "Killed by Infected.", "ZOMBIE_PLAYER(Clone)")]
	[InlineData(3, "limite", 0, "Killed by Lasers.", "RAGDOLL_SNIPER_01(Clone)")]
	[InlineData(2, "fall", 0, "Killed by fall.", "RAGDOLL_MELEE_01_FALL(Clone)")]
	public void Each_cause_of_death_tells_its_name_and_leaves_its_body(int cls, string block, int hits, string text, string body)
	{
		MOVER player = Arena.Play(cls, more: () => { if (block != null) Arena.Block(block, new Vector3(6f, 1f, 0f), new Vector3(1f, 3f, 9f), block == "limite"); });
		for (int i = 0; i < hits; i++)
		{
			Assert.False(player.gg);
			player.SendMessage("atacado_por_zombie_01");
			Engine.Frame();
		}
		if (block != null) Hold(new Vector3(14f, 0f, 0f), 1f);
		Assert.True(player.gg && Engine.Shows(text));
		Assert.Single(Arena.Named(body));
		Assert.False(player.Player_Animar.activeSelf);
		Assert.Single(Engine.Log, "Disconnect");
		Start.NoErrors();
	}

	// Wave 1: a common zombie at every spawner 13 s, 14 s and 24 s after WAVE_01, then boss 1 at the point the main
	// spawner picked for it, 34 s after.
	[Fact]
	public void Wave_1_spawns_three_commons_at_every_spawner_then_the_boss_at_its_point()
	{
		Arena.Play(2);
		foreach (var step in new[] { (12.9f, 0), (13.1f, 2), (14.1f, 4), (24.1f, 6) })
		{
			Arena.AfterWave(step.Item1);
			Assert.Equal(step.Item2, Arena.Named("zombie_comum(Clone)").Length);
		}
		Arena.AfterWave(33.9f);
		Assert.Empty(Arena.Named("zombie_boss(Clone)"));
		Arena.AfterWave(34.1f);
		zombie_spawn point = Arena.Spawners[0].SPAWN_ESCOLHIDO_BOSS_01.GetComponent<zombie_spawn>();
		Assert.True(point.PODE_SPAWN_BOSS_01);
		Assert.Equal(point.transform.position, Arena.Named("zombie_boss(Clone)").Single().transform.position);
		Start.NoErrors();
	}

	// The boss casts its projectile (it hits once: -16 and a 4 s stun that stops walking), strafes after 10 s, shakes the
	// camera with its steps, and on death leaves a minion; its spawn point sends another 3 s after it is gone.
	[Fact]
	public void The_boss_stuns_with_its_projectile_strafes_shakes_and_leaves_a_minion()
	{
		MOVER player = Arena.Play(2, more: () => Arena.SpawnPoint(new Vector3(0f, 1f, 8f), Arena.Boss));
		monstro boss = Object.FindObjectsOfType<monstro>().Single();
		float start = Time.time;
		while (!player.stuned && Time.time < start + 8f) Engine.Frame();
		Assert.True(player.stuned && Arena.Marker.stuned && Engine.Shows("Stunned"));
		Assert.Single(Arena.Named("skill_obj(Clone)"));
		Engine.Run(0.5f);
		Assert.True(player.vida < 200 && Arena.Named("explosao(Clone)").Length == 1);
		Vector3 at = player.transform.position;
		Hold(at + new Vector3(8f, -at.y, 0f), 1f);
		Assert.Equal(at, player.transform.position);
		while (!boss.strafe_ativado && Time.time < start + 12f) Engine.Frame();
		Assert.True(boss.strafe_ativado && boss.area_radius.GetComponent<NavMeshAgent>().speed == 50f);
		Assert.Equal(2f, boss.Zombie_Animar.GetComponent<Animation>()["Zombie_01_RunCycle"].speed);
		Engine.Run(2.1f);
		Assert.False(boss.strafe_ativado);
		Assert.Equal(1f, boss.Zombie_Animar.GetComponent<Animation>()["Zombie_01_RunCycle"].speed);
		boss.Zombie_Animar.SendMessage("envair_mensagem_camera_shacke_passos_boss");
		Engine.Run(1.1f);
		Assert.True(Camera.main.GetComponent<shake_camera>().atacando);
		boss.SendMessage("aplicar_dano_arma_02");
		Engine.Frame();
		Assert.Single(Arena.Named("zombie_comum(Clone)"));
		Engine.Run(5.1f);
		Assert.False(boss);
		Assert.Empty(Arena.Named("zombie_boss(Clone)"));
		Engine.Run(3.1f);
		Assert.Single(Arena.Named("zombie_boss(Clone)"));
		Assert.False(player.gg);
		Start.NoErrors();
	}

	// The name tag (J11 has a saved name's): "Player" without a name, and " (Game Host)" on a hosted game's server.
	[Theory]
	[InlineData("", false, "Player")]
	[InlineData("Ana", true, "Ana (Game Host)")]
	public void The_name_tag_shows_the_saved_name_and_the_host(string name, bool host, string tag)
	{
		Arena.Play(1, name, host: host);
		var preset = (PLAYER_PRESET)Object.FindObjectOfType(typeof(PLAYER_PRESET));
		Assert.Equal(tag, preset.texto_02.GetComponent<GUIText>().text);
		Assert.Equal(host, Start.Logged("RegisterHost"));
		Start.NoErrors();
	}

	// The name another player's copy receives from its owner is the one it keeps and logs.
	[Fact]
	public void Another_players_copy_keeps_the_name_its_owner_sends()
	{
		GameObject host = HostsPlayerOnAClient();
		host.GetComponent<NetworkView>().RPC("Player_Online", RPCMode.All, "Zed");
		Assert.Equal("Zed", host.GetComponent<enviar_nome_player>().Player_Name);
		Assert.Equal("Zed", Engine.Log.Last());
		Start.NoErrors();
	}

	[Fact]
	public void Holding_mouse_1_aims_the_player_and_its_weapon_without_walking()
	{
		MOVER player = Arena.Play(1);
		Vector3 at = player.transform.position;
		Arena.HoldAt(new Vector3(8f, 0f, 6f), "mouse 1");
		Engine.Run(0.5f);
		Assert.True(Vector3.Dot(player.transform.forward, new Vector3(0.8f, 0f, 0.6f)) > 0.98f && player.transform.position == at);
		var weapon = ((PLAYER_PRESET)Object.FindObjectOfType(typeof(PLAYER_PRESET))).arma_atual;
		Assert.True(movimento_itens.mirando && weapon.GetComponent<Animation>().IsPlaying("item_mirando"));
		Assert.Single(Engine.Log, "play som_mirando on arma_atual");
		Engine.Release("mouse 1");
		Engine.Frame();
		Assert.False(movimento_itens.mirando);
		Start.NoErrors();
	}

	// With credits at the racks: heal to the class's full health, then refill the ammo or repair a broken axe.
	[Theory]
	[InlineData(1, "fill\nammo", 100, "11/576", "12/576")]
	[InlineData(2, "repair\naxe", 200, "0/0", "999/0")]
	public void The_racks_heal_and_refill_or_repair_for_a_credit_each(int cls, string refill, int health, string spent, string full)
	{
		MOVER player = Arena.Play(cls, more: () =>
		{
			Arena.Block("store", new Vector3(0f, 1f, 0f), new Vector3(4f, 3f, 4f));
			Arena.SpawnPoint(new Vector3(0f, 1f, 12f));
		});
		Engine.Run(7f);
		foreach (int kills in new[] { 13, 26 })
		{
			zombie_spawn.zombies_killed = kills; // a round's kills: the host's object concedes a credit
			Engine.Frame();
		}
		monstro zombie = Object.FindObjectsOfType<monstro>().Single();
		if (cls == 2) SETA.arma_02_bullets_atual = 1; // an axe worn down to its last hit
		player.SendMessage("atacado_por_zombie_01");
		Arena.ClickAt(zombie.transform.position);
		Engine.Frame();
		Assert.True(Engine.Shows(spent) && player.vida == health - 16);
		Assert.Equal(cls == 2, !player.ponta_axe.activeSelf);
		Engine.Press("e");
		Engine.Frame();
		Assert.False(Engine.Shows(cls == 1 ? "repair\naxe" : "fill\nammo"));
		Start.Click("heal\nwounds");
		Start.Click(refill);
		Engine.Frame();
		Assert.True(player.vida == health && player.choices == 0 && Engine.Shows(full) && player.ponta_axe.activeSelf);
		Start.NoErrors();
	}
}
