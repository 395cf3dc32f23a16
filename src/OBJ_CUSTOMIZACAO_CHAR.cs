/*
 * Runs the character-customization screen. It loads the saved player name and class from
 * PlayerPrefs, draws the name field, class arrows, stats panel and reset control with
 * immediate-mode GUI, and writes the choices back when SAVE is pressed. Start restores the saved
 * values first, waits half a second, then copies the counters held as statics in
 * ZOMBIES_KILLED_AND_BADGE and the rank and tournament totals. It then launches a coroutine that,
 * one second later, broadcasts achievement messages to every active GameObject. Update runs every
 * frame whatever the menu state: it keeps the counter mirrors in step with those statics, clamps
 * Player_Classe_Int to 1..3, and derives Player_Classe and the visible decorative model from it.
 * OnGUI draws only while the static flags on criar_conectar and Cenario_01 select this screen, and
 * its SAVE button changes those same flags to leave it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OBJ_CUSTOMIZACAO_CHAR : MonoBehaviour {
	//debug
	public int zombies_killed_debug;
	/// <summary>
	/// Like zombies_killed_debug above, this and time_survived_debug are overwritten from
	/// ZOMBIES_KILLED_AND_BADGE on every Update, so a value typed in the Inspector does not last
	/// past the first frame.
	/// </summary>
	public int badge_level_debug;
	public int time_survived_debug;
	/// <summary>
	/// rank_points_total is static, so one value is shared by every instance. It is filled from the
	/// RANK_POINTS_PREF key in Start and zeroed by the reset, and Update never refreshes it.
	/// </summary>
	[System.NonSerialized]
	public static int rank_points_total;
	/// <summary>
	/// Read from TOURNAMENTS_WON_PREF in Start after the half-second wait; it drives the tournament
	/// achievement tiers and the last stats box.
	/// </summary>
	public int TOURNAMENTS_WON_total;
	//outros
	public AudioClip som_botao;
	public GUISkin skin_1; //texto bg customizacao
	public GUISkin skin_2; // < >
	public GUISkin skin_port; // text field
	public GUISkin skin_status;
	public GUISkin skin_status_2;
	public GUISkin skin_status_LEVEL;
	public GUISkin skin_status_bg;
	public GUISkin skin_status_bg_2;
	public GUISkin skin_stats_player;
	public GUISkin skin_stats_player2;
	public GUISkin skin_skills;
	public GUISkin skin_reset_score;
	/// <summary>
	/// Replaced in Start by the saved name when one exists; the text field in OnGUI edits it
	/// directly and caps it at 11 characters.
	/// </summary>
	public string Player_Name = "Player";
	/// <summary>
	/// Overwritten every frame by Update from Player_Classe_Int, so this initial value and the
	/// string loaded in Start last only until the first Update.
	/// </summary>
	public string Player_Classe = "CLASS_PLAYER_HANDGUN_01";
	/// <summary>
	/// Header text for the stats panel, assigned by the per-class blocks in OnGUI.
	/// </summary>
	public string classe_texto = "";
	/// <summary>
	/// Spawned at this object's position and rotation each time a class arrow is pressed.
	/// </summary>
	public GameObject fade;
	/// <summary>
	/// Switched off during customization only for the handgun class and on in every other case; see
	/// Update.
	/// </summary>
	public GameObject luz;
	/// <summary>
	/// Two-step confirmation state for Reset Score: false shows the single button, true shows Yes /
	/// No. It is cleared on Start, SAVE, Yes and No.
	/// </summary>
	public bool reset_score_are_you_sure;
	/// <summary>
	/// Player_Classe_Int is static, so its value is shared and outlives any one instance. In
	/// Update, 1, 2 and 3 select handgun, melee and sniper, and anything else is clamped into that
	/// range.
	/// </summary>
	[System.NonSerialized]
	public static int Player_Classe_Int = 1;
	//decorativo
	public GameObject DECORATIVO_HANDGUN_01;
	/// <summary>
	/// Update keeps exactly one of the three base models active. In this file the _EXTRA objects,
	/// the camera and FUMACA are only ever deactivated, when SAVE is pressed.
	/// </summary>
	public GameObject DECORATIVO_MELEE_01;
	public GameObject DECORATIVO_SNIPER_01;
	public GameObject DECORATIVO_HANDGUN_01_EXTRA;
	public GameObject DECORATIVO_MELEE_01_EXTRA;
	public GameObject DECORATIVO_SNIPER_01_EXTRA;
	public GameObject DECORATIVO_CAMERA;
	public GameObject DECORATIVO_FUMACA;
	//steam
	public Texture2D badge_01, badge_02, badge_03, badge_04, badge_05, badge_06, badge_07, badge_08, badge_09, badge_10;

	/// <summary>
	/// As a coroutine Start, the part before the first yield runs before the first Update, so the
	/// saved class index is in place when Update first maps it to a class string.
	/// </summary>
	IEnumerator Start () {
		reset_score_are_you_sure = false;

		// A missing key reads back as empty, so an unsaved name falls back to "Player".
		if (!string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))) Player_Name = PlayerPrefs.GetString("nome_player_salvo");
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))) Player_Name = "Player";

		// GetInt returns 0 for a missing key, and 0 is not one of the three classes, so a first
		// run starts on class 2, the melee class.
		if (PlayerPrefs.GetInt("PREF_CLASS_PLAYER_INT") != 0) Player_Classe_Int = PlayerPrefs.GetInt("PREF_CLASS_PLAYER_INT");
		if (PlayerPrefs.GetInt("PREF_CLASS_PLAYER_INT") == 0) Player_Classe_Int = 2;

		// Update replaces this string from Player_Classe_Int on the first frame, so the index
		// loaded above is what actually decides the class shown.
		if (!string.IsNullOrEmpty(PlayerPrefs.GetString("PREF_CLASS_PLAYER"))) Player_Classe = PlayerPrefs.GetString("PREF_CLASS_PLAYER");
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("PREF_CLASS_PLAYER"))) Player_Classe = "CLASS_PLAYER_MELEE_01";

		// Everything after this runs half a second later; the Update calls in between already
		// refresh the three counter mirrors.
		yield return new WaitForSeconds(0.5f);

		// Copied from statics on ZOMBIES_KILLED_AND_BADGE; Update repeats the same copy every
		// frame.
		zombies_killed_debug = ZOMBIES_KILLED_AND_BADGE.zombies_killed;
		badge_level_debug = ZOMBIES_KILLED_AND_BADGE.badge_level;
		time_survived_debug = ZOMBIES_KILLED_AND_BADGE.time_survived;

		// Both totals default to 0 when their keys have never been saved.
		rank_points_total = PlayerPrefs.GetInt("RANK_POINTS_PREF", 0);
		TOURNAMENTS_WON_total = PlayerPrefs.GetInt("TOURNAMENTS_WON_PREF", 0);

		// Runs the achievement broadcast as a separate coroutine, whose own wait puts it one
		// second after this point.
		StartCoroutine(CHECKAR_STEAM_ACHIEVEMENTS());
	}

	/// <summary>
	/// Broadcasts achievement messages by tier. Each FindObjectsOfType pass sends one message name
	/// to every active GameObject through SendMessage with DontRequireReceiver, so objects without
	/// a matching method are skipped silently and whichever component implements it reacts. Within
	/// each group a tier sends its own message plus all lower ones; for example, badge level 4
	/// sends LEVEL_1 through LEVEL_4.
	/// </summary>
	IEnumerator CHECKAR_STEAM_ACHIEVEMENTS () {
		// The counter mirrors are read as they stand after this wait, 1.5 seconds after Start
		// began, by which time Update has refreshed them.
		yield return new WaitForSeconds(1);
		//achievement level
		if (badge_level_debug == 1 && zombies_killed_debug > 0) {
			// Level 1 fires only once at least one kill is recorded; badge levels outside 1..10
			// send no level message at all.
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 1");
		}
		if (badge_level_debug == 2) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 2");
		}
		if (badge_level_debug == 3) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 3");
		}
		if (badge_level_debug == 4) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 4");
		}
		if (badge_level_debug == 5) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_5",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 5");
		}
		if (badge_level_debug == 6) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_5",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_6",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 6");
		}
		if (badge_level_debug == 7) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_5",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_6",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_7",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 7");
		}
		if (badge_level_debug == 8) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_5",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_6",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_7",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_8",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 8");
		}
		if (badge_level_debug == 9) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_5",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_6",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_7",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_8",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_9",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 9");
		}
		if (badge_level_debug == 10) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_2",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_3",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_4",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_5",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_6",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_7",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_8",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_9",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_10",SendMessageOptions.DontRequireReceiver);
			}
			print("STEAM LEVEL 10");
		}
		//achievement kill
		if (zombies_killed_debug >= 100 && zombies_killed_debug < 1000) {
			// Kill tiers are exclusive ranges: 100..999 sends the 100 message, 1000..2499 adds
			// 1000, and 2500 or more adds 2500. Below 100 nothing is sent.
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_KILL_100_INFECTED",SendMessageOptions.DontRequireReceiver);
			}
		}
		if (zombies_killed_debug >= 1000 && zombies_killed_debug < 2500) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_KILL_100_INFECTED",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_KILL_1000_INFECTED",SendMessageOptions.DontRequireReceiver);
			}
		}
		if (zombies_killed_debug >= 2500) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_KILL_100_INFECTED",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_KILL_1000_INFECTED",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_KILL_2500_INFECTED",SendMessageOptions.DontRequireReceiver);
			}
		}
		//achievement time survived
		if (time_survived_debug >= 1000) {
			// These time checks overlap rather than exclude each other. For example, 3000 seconds
			// passes the first two checks and sends SURVIVE_1000 twice and SURVIVE_2500 once, so
			// receivers can get the lower messages more than once.
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_SURVIVE_1000_SECONDS",SendMessageOptions.DontRequireReceiver);
			}
		}
		if (time_survived_debug >= 2500) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_SURVIVE_1000_SECONDS",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_SURVIVE_2500_SECONDS",SendMessageOptions.DontRequireReceiver);
			}
		}
		if (time_survived_debug >= 5000) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_SURVIVE_1000_SECONDS",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_SURVIVE_2500_SECONDS",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_SURVIVE_5000_SECONDS",SendMessageOptions.DontRequireReceiver);
			}
		}
		//achievement TOURNAMENTS_WON
		if (TOURNAMENTS_WON_total >= 1 && TOURNAMENTS_WON_total < 5) {
			// Tournament tiers are exclusive like the kill tiers: 1..4, 5..9 and 10 or more, each
			// sending its own message and the lower ones. Zero sends nothing.
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_TOURNAMENTS_WON_1",SendMessageOptions.DontRequireReceiver);
			}
		}
		if (TOURNAMENTS_WON_total >= 5 && TOURNAMENTS_WON_total < 10) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_TOURNAMENTS_WON_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_TOURNAMENTS_WON_5",SendMessageOptions.DontRequireReceiver);
			}
		}
		if (TOURNAMENTS_WON_total >= 10) {
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_TOURNAMENTS_WON_1",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_TOURNAMENTS_WON_5",SendMessageOptions.DontRequireReceiver);
			}
			foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
				objeto.SendMessage("ATIVAR_ACHIEVEMENT_TOURNAMENTS_WON_10",SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// Immediate-mode GUI: Unity may call this several times per frame, and each pass both draws
	/// the controls and reports clicks, so every button handler below runs inside that pass.
	/// GUI.skin is reassigned before each group because a control takes the skin that is current
	/// when it is drawn.
	/// </summary>
	void OnGUI () {
		// Drawn only while customize_char_var is set and multiplayer, singleplayer and
		// Cenario_01.menu are all false; SAVE clears customize_char_var, which hides the screen
		// from the next pass.
		if (criar_conectar.customize_char_var == true && !criar_conectar.multiplayer && !criar_conectar.singleplayer && !Cenario_01.menu) {
			GUI.skin = skin_1;
			//texto
			if (GUI.Button(new Rect(Screen.width/2 - 380/2 , Screen.height - 100, 380, 50),"SAVE")) {
				GetComponent<AudioSource>().PlayOneShot(som_botao);
				// These three flags on criar_conectar switch the menu state away from this screen.
				criar_conectar.customize_char_var = false;
				criar_conectar.mostrar_logo = true;
				criar_conectar.menu_single_multiplayer = true;
				reset_score_are_you_sure = false;
				// Persists name, class string and index under the same keys Start reads; the
				// string saved is the one Update last derived from the index.
				PlayerPrefs.SetString("nome_player_salvo", Player_Name);
				PlayerPrefs.SetString("PREF_CLASS_PLAYER", Player_Classe);
				PlayerPrefs.SetInt("PREF_CLASS_PLAYER_INT", Player_Classe_Int);
				// Hides the extra decorative objects, the camera and FUMACA; nothing in this file
				// turns them back on.
				DECORATIVO_HANDGUN_01_EXTRA.active = false;
				DECORATIVO_MELEE_01_EXTRA.active = false;
				DECORATIVO_SNIPER_01_EXTRA.active = false;
				DECORATIVO_FUMACA.active = false;
				DECORATIVO_CAMERA.active = false;
				// Sent to every active GameObject; objects that do not implement
				// animar_noise_menu_inicial are skipped without error.
				foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))) {
					objeto.SendMessage("animar_noise_menu_inicial",SendMessageOptions.DontRequireReceiver);
				}
			}
			GUI.skin = skin_port;
			// Sits 60 px above SAVE; the last argument, 11, is the maximum length TextField
			// accepts.
			Player_Name = GUI.TextField(new Rect(Screen.width/2 - 380/2 , Screen.height - 100 - 60, 380, 50),Player_Name,11);
			GUI.skin = skin_2;
			// Arrows sit 250 px left and right of center. The index may step past 1..3 here, and
			// Update clamps it on the next frame. So pressing < on class 1 still spawns the fade
			// and plays the sound but leaves the class at 1.
			if (GUI.Button (new Rect ((Screen.width / 2 - 25) - 250, (Screen.height / 2 - 25), 50, 50), "<")) {
				Player_Classe_Int = Player_Classe_Int - 1;
				Instantiate(fade, transform.position, transform.rotation);
				GetComponent<AudioSource>().PlayOneShot(som_botao);
			}
			if (GUI.Button (new Rect ((Screen.width / 2 - 25) + 250, (Screen.height / 2 - 25), 50, 50), ">")) {
				Player_Classe_Int = Player_Classe_Int + 1;
				Instantiate (fade, transform.position, transform.rotation);
				GetComponent<AudioSource>().PlayOneShot(som_botao);
			}
			//reset score
			GUI.skin = skin_reset_score;
			// The left-side base x is Screen.width/2 - 510.1 (380 + 10 + 54.3 + 65.8); on a
			// 1920-wide screen that is 449.9, and the Reset Score button spans 210 px from there.
			if (reset_score_are_you_sure == false) {
				if (GUI.Button(new Rect(Screen.width/2-380 - 10 - 54.3f -65.8f,Screen.height - 100,210,50),"Reset Score")) {
					GetComponent<AudioSource>().PlayOneShot(som_botao);
					reset_score_are_you_sure = true;
				}
			}
			if (reset_score_are_you_sure == true) {
				// The confirmation row is offset from the same base: No at +40, the "/" box at +90
				// and Yes at +140, each 40 px wide, all inside the 210 px the Reset Score button
				// covered.
				if (GUI.Button(new Rect(Screen.width/2-380 - 10 - 54.3f -65.8f +40 +50 +50,Screen.height - 100,40,50),"Yes")) {
					GetComponent<AudioSource>().PlayOneShot(som_botao);
					reset_score_are_you_sure = false;
					// The shared statics are cleared here, so the next Update, which copies them
					// back into the mirrors, keeps the zeroed values.
					ZOMBIES_KILLED_AND_BADGE.zombies_killed = 0;
					ZOMBIES_KILLED_AND_BADGE.badge_level = 1;
					ZOMBIES_KILLED_AND_BADGE.time_survived = 0;
					TOURNAMENTS_WON_total = PlayerPrefs.GetInt("TOURNAMENTS_WON_PREF", 0);
					zombies_killed_debug = 0;
					badge_level_debug = 1;
					time_survived_debug = 0;
					rank_points_total = 0;
					TOURNAMENTS_WON_total = 0;
					// DeleteAll wipes every PlayerPrefs key, including the saved name and class.
					// Unless SAVE is pressed afterwards, the next Start falls back to "Player" and
					// class 2.
					PlayerPrefs.DeleteAll();
				}
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f - 65.8f + 40 +50, Screen.height - 100, 40, 50), "/");
				// No only closes the confirmation row; no score or preference is changed.
				if (GUI.Button(new Rect(Screen.width/2-380 - 10 - 54.3f -65.8f +40,Screen.height - 100,40,50),"No")) {
					GetComponent<AudioSource>().PlayOneShot(som_botao);
					reset_score_are_you_sure = false;
				}
			}
			//fundo stats
			GUI.skin = skin_stats_player2;
			// Header box above the stats rows, showing classe_texto as set by the class blocks
			// below during an earlier pass. Rows share a base y of Screen.height/2 - 25 -
			// Screen.height/4 with integer division; for a height of 1080 that base is 245,
			// putting this header at 135.
			GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 - 50 - 10 -50, 210, 50), "" + classe_texto);
			//stats
			GUI.skin = skin_stats_player;
			// Exactly one block matches, because Update keeps Player_Classe to one of these three
			// strings. Rows follow at base-60, base-10 and base+40, with the skill text at
			// base+95, which is 185, 235, 285 and 340 for a height of 1080.
			if (Player_Classe == "CLASS_PLAYER_HANDGUN_01") {
				classe_texto = "Elise";
				GUI.skin = skin_stats_player;
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 - 50 - 10, 210, 50), "damage *");
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 - 10, 210, 50), "range **");
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 + 50 - 10, 210, 50), "reload ***");
				GUI.skin = skin_skills;
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 + 50 - 10 + 50 + 5, 210, 50), "Elise fires faster for\na short period of time");
				GUI.skin = skin_stats_player;
			}
			if (Player_Classe == "CLASS_PLAYER_MELEE_01") {
				classe_texto = "jason";
				GUI.skin = skin_stats_player;
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 - 50 - 10, 210, 50), "damage ***");
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 - 10, 210, 50), "range *");
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 + 50 - 10, 210, 50), "reload **");
				GUI.skin = skin_skills;
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 + 50 - 10 + 50 + 5, 210, 50), "Jason performs a 360 spin\ncausing damage in a circle");
				GUI.skin = skin_stats_player;
			}
			if (Player_Classe == "CLASS_PLAYER_SNIPER_01") {
				classe_texto = "walter";
				GUI.skin = skin_stats_player;
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 - 50 - 10, 210, 50), "damage **");
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 - 10, 210, 50), "range ***");
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 + 50 - 10, 210, 50), "reload *");
				GUI.skin = skin_skills;
				GUI.Box (new Rect (Screen.width / 2 - 380 - 10 - 54.3f, (Screen.height / 2 - 25) - Screen.height / 2 / 2 + 50 - 10 + 50 + 5, 210, 50), "Walter fires a bullet\ncausing damage in a line");
				GUI.skin = skin_stats_player;
			}
			GUI.skin = skin_status;
			//dados do jogador
			if (badge_level_debug == 1) {
				// Each level draws its number box, then the title twice at the same rect with two
				// skins, the second layered over the first. Levels outside 1..10 show neither.
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 1/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Survivor");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Survivor");
			}
			if (badge_level_debug == 2) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 2/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Hunter");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Hunter");
			}
			if (badge_level_debug == 3) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 3/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Ranger");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Ranger");
			}
			if (badge_level_debug == 4) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 4/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Thinker");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Thinker");
			}
			if (badge_level_debug == 5) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 5/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Tactical");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Tactical");
			}
			if (badge_level_debug == 6) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 6/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Adept");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Adept");
			}
			if (badge_level_debug == 7) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 7/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Expert");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Expert");
			}
			if (badge_level_debug == 8) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 8/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Specialist Survivor");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Specialist Survivor");
			}
			if (badge_level_debug == 9) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 9/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Enhanced Survivor");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Enhanced Survivor");
			}
			if (badge_level_debug == 10) {
				GUI.skin = skin_status_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 245, Screen.height / 2 - 25 - 110 - 75, 300, 100), "Level 10/10");
				GUI.skin = skin_status_bg_2;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Professional Survivor");
				GUI.skin = skin_status_LEVEL;
				GUI.Box (new Rect (Screen.width / 2 - 75 + 350, Screen.height / 2 - 25 - 110 - 100, 300, 100), "Professional Survivor");
			}
			GUI.skin = skin_status;
			// Stat boxes stack every 110 px from Screen.height/2 - 125, so for a height of 1080
			// kills, time, rank points and tournaments sit at 415, 525, 635 and 745. Each is drawn
			// with skin_status and then again with skin_status_bg on top.
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110,200,50),"Infected Killed\n" + zombies_killed_debug);
			GUI.skin = skin_status_bg;
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110,200,50),"Infected Killed\n" + zombies_killed_debug);
			GUI.skin = skin_status;
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110 +110,200,50),"Time Survived\n" + time_survived_debug + " seconds");
			GUI.skin = skin_status_bg;
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110 +110,200,50),"Time Survived\n" + time_survived_debug + " seconds");
			GUI.skin = skin_status;
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110 +110 +110,200,50),"Rank Points\n" + rank_points_total);
			GUI.skin = skin_status_bg;
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110 +110 +110,200,50),"Rank Points\n" + rank_points_total);
			GUI.skin = skin_status;
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110 +110 +110 + 110,200,50),"Tournaments won\n" + TOURNAMENTS_WON_total);
			GUI.skin = skin_status_bg;
			GUI.Box(new Rect(Screen.width/2 - 75 + 350,Screen.height/2 - 25 -110-100 + 110 +110 +110 + 110,200,50),"Tournaments won\n" + TOURNAMENTS_WON_total);
		}
	}

	/// <summary>
	/// Runs every frame even while the customization screen is hidden, so the light, counter
	/// mirrors, class string and decorative model stay current outside this screen too.
	/// </summary>
	void Update () {
		if (criar_conectar.customize_char_var == true) {
			// Only the handgun class turns luz off, and only while customizing.
			if (Player_Classe == "CLASS_PLAYER_HANDGUN_01") luz.active = false;
			if (Player_Classe == "CLASS_PLAYER_MELEE_01") luz.active = true;
			if (Player_Classe == "CLASS_PLAYER_SNIPER_01") luz.active = true;
		}
		// Outside customization luz is always on.
		if (criar_conectar.customize_char_var == false) luz.active = true;
		// Because these copies refresh every frame, both the reset's zeroing and any change to the
		// statics made elsewhere show up in OnGUI.
		zombies_killed_debug = ZOMBIES_KILLED_AND_BADGE.zombies_killed;
		badge_level_debug = ZOMBIES_KILLED_AND_BADGE.badge_level;
		time_survived_debug = ZOMBIES_KILLED_AND_BADGE.time_survived;
		// Clamp to 1..3 before mapping; for example, a clicked value of 4 becomes 3 (sniper) and 0
		// becomes 1.
		if (Player_Classe_Int <= 1) Player_Classe_Int = 1;
		if (Player_Classe_Int >= 3) Player_Classe_Int = 3;
		// Each index sets the class string that OnGUI and SAVE read, and leaves exactly one base
		// model active.
		if (Player_Classe_Int == 1) {
			Player_Classe = "CLASS_PLAYER_HANDGUN_01";
			DECORATIVO_HANDGUN_01.active = true;
			DECORATIVO_MELEE_01.active = false;
			DECORATIVO_SNIPER_01.active = false;
		}
		if (Player_Classe_Int == 2) {
			Player_Classe = "CLASS_PLAYER_MELEE_01";
			DECORATIVO_HANDGUN_01.active = false;
			DECORATIVO_MELEE_01.active = true;
			DECORATIVO_SNIPER_01.active = false;
		}
		if (Player_Classe_Int == 3) {
			Player_Classe = "CLASS_PLAYER_SNIPER_01";
			DECORATIVO_HANDGUN_01.active = false;
			DECORATIVO_MELEE_01.active = false;
			DECORATIVO_SNIPER_01.active = true;
		}
	}
}
