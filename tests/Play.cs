// J10–J13: zombie waves, click-to-move, shooting, survival, in the arena of level 1 (example/Scene.cs), the match
// started from the menu as PlayArena.cs does.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a match through Arena.Play, drives it by frames, clicks and broadcasts, then
/// checks the player, the zombies and the log.
/// </summary>
public class Play
{
	/// <summary>
	/// Distance on the ground plane: both y values are zeroed on the struct copies, so (3,5,4) and
	/// (0,0,0) are 5 apart, and the callers' vectors are unchanged.
	/// </summary>
	static float Flat(Vector3 a, Vector3 b) { a.y = b.y = 0f; return (a - b).magnitude; }

	[Fact]
	public void J10_a_wave_sends_zombies_that_chase_and_hit_the_player_then_die_of_weapon_damage()
	{
		MOVER player = Arena.Play(1);
		// Zombies come 13 s after the first WAVE_01: none at 12.9 s, and one per spawner at 13.1
		// s.
		Arena.AfterWave(12.9f);
		Assert.Empty(Object.FindObjectsOfType<monstro>());
		Engine.Run(0.2f);
		monstro[] zombies = Object.FindObjectsOfType<monstro>();
		Assert.Equal(2, zombies.Length);
		foreach (zombie_spawn s in Arena.Spawners) Assert.Single(zombies, z => z.holder.transform.position == s.transform.position);
		Assert.All(zombies, z => Assert.True(z.GetComponent<NetworkView>().isMine && z.life == 70f));
		float start = Time.time;
		while (player.vida == 100 && Time.time < start + 8f) Engine.Frame();
		Assert.Equal(84, player.vida);
		// The zombie nearest on the ground is taken as the one that hit.
		monstro hitter = zombies.OrderBy(z => Flat(z.transform.position, player.transform.position)).First();
		Assert.True(Flat(hitter.transform.position, player.transform.position) < 1.5f);
		Assert.Equal(2, hitter.Animacao_A);
		hitter.SendMessage("aplicar_dano_arma_01");
		// Each weapon hit takes 40 from 70, so the second hit kills.
		Assert.Equal(30f, hitter.life);
		Assert.True(hitter.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_01"));
		hitter.SendMessage("aplicar_dano_arma_01");
		Assert.Equal(1, PlayerPrefs.GetInt("PREF_ZOMBIES_KILLED"));
		Engine.Frame();
		// The kill pref is written at once, while the static count shows only after one more
		// frame.
		Assert.Equal(1, zombie_spawn.zombies_killed);
		Assert.Single(Arena.Named("Zombie_Ragdool(Clone)"));
		Assert.Single(Arena.Named("loot(Clone)"));
		Assert.False(hitter.Zombie_Animar.activeSelf);
		Engine.Run(4.9f);
		Assert.True(hitter.holder);
		// The dead zombie's holder goes between 4.9 and 5.1 s after the kill, while the other
		// zombie keeps its own.
		Engine.Run(0.2f);
		Assert.False(hitter.holder);
		Assert.Single(Object.FindObjectsOfType<monstro>(), z => z.holder == zombies.Single(o => o != hitter).holder);
		Start.NoErrors();
	}

	[Fact]
	public void J11_holding_mouse_0_walks_the_player_to_the_marker_under_the_camera_that_follows_it()
	{
		MOVER player = Arena.Play(1, "Ana");
		GameObject model = GameObject.Find("MEU_CHAR_01");
		Assert.Same(player.Player_Animar, model);
		var rig = (Prever_E_Seguir_camera)Object.FindObjectOfType(typeof(Prever_E_Seguir_camera));
		Assert.Same(model.transform, rig.target);
		var preset = (PLAYER_PRESET)Object.FindObjectOfType(typeof(PLAYER_PRESET));
		Assert.Equal("Ana", preset.texto_01.GetComponent<GUIText>().text);
		Assert.False(preset.texto_01.activeSelf);
		var ground = new Vector3(8f, 0f, 6f);
		Arena.HoldAt(ground);
		Engine.Frame();
		// The marker sits one unit above the clicked ground point, within 0.2.
		Assert.True((Arena.Marker.transform.position - (ground + Vector3.up)).magnitude < 0.2f);
		Engine.Run(0.5f);
		Vector3 walked = player.transform.position;
		// (8,0,6) normalized is (0.8,0,0.6); a dot above 0.98 keeps the walk and the facing within
		// about 11 degrees of it.
		Assert.True(walked.magnitude > 4f && Vector3.Dot(walked.normalized, new Vector3(0.8f, 0f, 0.6f)) > 0.98f);
		Assert.True(Vector3.Dot(player.transform.forward, new Vector3(0.8f, 0f, 0.6f)) > 0.98f);
		Assert.Equal(1, player.Animacao_A);
		Engine.Release("mouse 0");
		Engine.Run(1f);
		// Releasing the button stops the player where it was, and the model and camera rig stay
		// over that spot.
		Assert.Equal(walked, player.transform.position);
		Assert.Equal(0, player.Animacao_A);
		Assert.True(Flat(model.transform.position, walked) < 0.05f && Flat(rig.transform.position, walked) < 0.3f);
		var zoom = (camera_follow_player)Object.FindObjectOfType(typeof(camera_follow_player));
		Engine.SetAxis("Mouse ScrollWheel", 1f);
		Engine.Frame();
		Engine.SetAxis("Mouse ScrollWheel", 0f);
		Engine.Run(1f);
		// One frame of the scroll wheel moved up is enough to switch to the second zoom level and
		// raise the camera above 45.
		Assert.True(camera_follow_player.ZoomLevel2 && zoom.CameraHeight > 45f && zoom.transform.position.y == zoom.CameraHeight);
		Start.NoErrors();
	}

	[Fact]
	public void J12_clicks_on_a_zombie_shoot_it_r_reloads_and_space_speeds_the_handgun_up()
	{
		Arena.Play(1, more: () => Arena.SpawnPoint(new Vector3(0f, 1f, 12f)));
		monstro zombie = Object.FindObjectsOfType<monstro>().Single();
		Engine.Press("r");
		Engine.Frame();
		// With a full clip, r plays no reload.
		Assert.False(Start.Logged("play arma_01_reload"));
		Arena.ClickAt(zombie.transform.position);
		Assert.Equal(11, SETA.arma_01_bullets_atual);
		Assert.Equal(30f, zombie.life);
		Assert.True(zombie.Zombie_Animar.GetComponent<Animation>().IsPlaying("Zombie_01_Knockback_01"));
		Engine.Run(0.2f);
		Assert.True(Start.Logged("play som_tiro_01 on som_tiro_01(Clone)"));
		Arena.ClickAt(zombie.transform.position);
		// The second click, 0.2 s after the first, fires nothing because the 0.5 s between shots
		// has not passed; the third click fires and kills.
		Assert.Equal(11, SETA.arma_01_bullets_atual);
		Engine.Run(0.5f);
		Arena.ClickAt(zombie.transform.position);
		Assert.Equal(10, SETA.arma_01_bullets_atual);
		Assert.Equal(1, zombie_spawn.zombies_killed);
		Engine.Run(0.5f);
		Assert.True(Camera.main.GetComponent<shake_camera>().atacando && Object.FindObjectsOfType<tremer_camera>()[0].atacando);
		Engine.Press("r");
		Engine.Frame();
		Assert.Equal(12, SETA.arma_01_bullets_atual);
		// Reload fills the clip from 10 back to 12, taking the two rounds from the extras, which
		// end at 574.
		Assert.Equal(574, SETA.arma_01_bullets_EXTRAS);
		Assert.True(Start.Logged("play arma_01_reload on arma_01_reload(Clone)"));
		SETA seta = Arena.Marker;
		Engine.Press("space");
		Engine.Frame();
		// Space lowers the time between shots from 0.5 to 0.1 for 3 s and shows the countdown.
		Assert.Equal(0.1f, seta.FrequenciaAtacar);
		Assert.True(Engine.Shows("3.0"));
		Engine.Run(2.9f);
		Assert.Equal(0.1f, seta.FrequenciaAtacar);
		Engine.Run(0.2f);
		Assert.Equal(0.5f, seta.FrequenciaAtacar);
		Start.NoErrors();
	}

	[Fact]
	public void J13_hunger_and_thirst_rise_the_store_spends_credits_and_the_lasers_kill()
	{
		TRIGGER_PLAYER_ATTACK zone = null;
		MOVER player = Arena.Play(1, more: () =>
		{
			Arena.NoWaves();
			Arena.Block("store", new Vector3(0f, 1f, 0f), new Vector3(4f, 3f, 4f));
			// The store and the attack trigger share one box around the origin; the limite block
			// at x=10 lies across the way to the point clicked later.
			zone = Arena.Block("TRIGGER_PLAYER_ATTACK", new Vector3(0f, 1f, 0f), new Vector3(4f, 3f, 4f)).AddComponent<TRIGGER_PLAYER_ATTACK>();
			Arena.Block("limite", new Vector3(10f, 1f, 0f), new Vector3(1f, 3f, 9f));
		});
		Assert.True(player.store && zone.pode_enviar_dano && Engine.Shows("[E] Open Racks"));
		Arena.FirstRound();
		Engine.Run(20f);
		// Twenty seconds into the first round, hunger and thirst both read 3.
		Assert.True(player.fome == 3 && player.sede == 3);
		zombie_spawn.zombies_killed = 13; // the first round's kills: the host's object concedes a credit
		Engine.Run(1.1f);
		Assert.Single(Arena.Named("credit_conceived(Clone)"));
		Engine.Press("e");
		Engine.Frame();
		Assert.True(Engine.Shows("Hunger\n3%") && Engine.Shows("Thirst\n3%") && Engine.Shows("credits\n    *1"));
		Start.Click("satisfy\nhunger");
		Assert.True(player.fome == 0 && player.choices == 0 && Start.Logged("play som_eat"));
		Start.Click("satisfy\nthirst");
		// Eating spent the one credit, so the thirst click changes nothing.
		Assert.Equal(3, player.sede);
		Engine.Press("e");
		Engine.Frame();
		// Walking toward x=14 leaves the rack box first and then crosses the limite block at x=10.
		Arena.HoldAt(new Vector3(14f, 0f, 0f));
		Engine.Run(0.5f);
		Assert.False(player.store || zone.pode_enviar_dano || Engine.Shows("[E] Open Racks"));
		Engine.Run(0.5f);
		Engine.Release("mouse 0");
		Engine.Frame();
		Assert.True(player.gg_by_laser && Engine.Shows("Killed by Lasers."));
		Assert.Single(Arena.Named("RAGDOLL_HANDGUN_01(Clone)"));
		Assert.False(player.Player_Animar.activeSelf);
		Assert.True(Start.Logged("Disconnect"));
		// Death disconnects at once, and the menu returns after about five seconds.
		Engine.Run(5.1f);
		Assert.True(Start.Logged("LoadLevel 1") && Engine.Shows("SAVE"));
		Start.NoErrors();
	}
}
