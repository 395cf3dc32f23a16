/*
 * Runs the pause/options menu and the main-menu Options and Exit buttons with immediate-mode GUI,
 * and sets the scene's camera effects, ambient light and music from the static game-state flags on
 * criar_conectar. Start reloads saved preferences from PlayerPrefs (volume, music, name, quality,
 * resolution label, mouse sensitivity) and resets the menu flags. Update toggles the pause menu on
 * Esc with a cooldown, clamps sensitivity and switches camera effects. OnGUI draws one panel
 * chosen by the static flags menu, options, help and quit_game. State changes reach other objects
 * through SendMessage broadcasts to every active GameObject, and several public methods here
 * receive such broadcasts; leaving for the main menu or quitting goes through coroutines that
 * clear the flags, wait 4 seconds, then load scene 1 or quit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cenario_01 : MonoBehaviour {
	
	/// <summary>
	/// Off-game colour is applied once when the latch below fires; in-game colour is applied every
	/// frame while playing, but only when this instance is a network server or client.
	/// </summary>
	public Color cor_ambiente_offgame;
	public Color cor_ambiente_ingame;
	
	/// <summary>
	/// This class only ever sets these two flags to false; every path that closes a menu clears
	/// them.
	/// </summary>
	public bool clicar_duas_vezes_conectar;
	public bool mouse_options;
	
	/// <summary>
	/// Gates the Esc toggle and the exit buttons; it is set false once a quit or main-menu
	/// transition starts, so a second click cannot start the coroutine again before the scene
	/// changes.
	/// </summary>
	public bool pode_fechar_jogo=true;
	
	/// <summary>
	/// Set by the exit_game_by_main_menu broadcast; while true the main-menu Options and Exit
	/// buttons are hidden.
	/// </summary>
	[System.NonSerialized]
	static public bool exiting_game_by_main_menu;
	
	/// <summary>
	/// Mirrors the MUSICA_ON_PREFS preference for other scripts: stored value 1 means off and 2
	/// means on.
	/// </summary>
	[System.NonSerialized]
	static public bool musica_on_off=true;
	
	/// <summary>
	/// menu opens the pause panel; help, options and quit_game pick its sub-panel, and when all
	/// three are false the main list is shown. They are static, so they keep their values across
	/// scene loads unless something resets them.
	/// </summary>
	[System.NonSerialized]
	static public bool menu;
	[System.NonSerialized]
	static public bool help;
	[System.NonSerialized]
	static public bool options;
	[System.NonSerialized]
	static public bool quit_game;
	
	
	/// <summary>
	/// One-shot latch: the first off-game Update plays the ambient music animation and clears it;
	/// Start re-arms it.
	/// </summary>
	public bool pode_diminuir_volume_musica_menu=true;
	
	
	/// <summary>
	/// Start clears this; it becomes true only through the mensagem_pode_apertar_esc_in_game
	/// message.
	/// </summary>
	public bool pode_apertar_esc_in_game;
	
	public GUISkin customSkin;
	public GUISkin customSkinMenor;
	public GUISkin skinBotaoConectar;
	public GUISkin skinBotaoSair;
	public GUISkin skinBotaoAjuda;
	public GUISkin skinBotaoOpcoes;
	public GUISkin skinMenuPreto;
	public GUISkin skinModoJanela;
	public GUISkin skinBotaoNewGame;
	public GUISkin skinMensagens;
	public GUISkin skinIP;
	public GUISkin skinHelp;
	
	public GUISkin optionsSkin_menu;
	public GUISkin help_skin_letra_preta;
	public GUISkin skin_Windowed;
	public GUISkin skinNormal;
	public GUISkin skin_exit;
	public GUISkin skinNormalMUSIC;
	public GUISkin skinNormal_2;
	public GUISkin skinNormalBLACK;
	public GUISkin skin_Sensibilidade;
	public GUISkin skin_fundo_menu;
	public GUISkin skin_pixels;
	public GUISkin skin_player_name;
	
	/// <summary>
	/// Kept within 1.5 to 10 by Update each frame and saved under String_mouse_sensitivity.
	/// </summary>
	[System.NonSerialized]
	static public float mouse_sensitivity=3f;
	
	public Texture2D creditos;
	public Texture2D logo_orbital_mini;
	
	public float gui_lugar_creditos_x;
	public float gui_lugar_creditos_y;
	
	public float gui_lados_options=0f;
	public float gui_cima_options;
	
	
	public float gui_lados_help=0f;
	public float gui_cima_help;
	
	
	
	
	/// <summary>
	/// Slider range is 0 to 10 and the listener volume is value/10, so 7 gives 0.7; saved under
	/// PREF_VOLUME.
	/// </summary>
	public float hSliderValue=10f;
	
	
	
	
	/// <summary>
	/// music is toggled by the ON/OFF buttons only while not playing; music_ambient is forced
	/// active while playing and its Animation is played once off-game.
	/// </summary>
	public GameObject music_ambient;
	public GameObject music;
	
	
	public GameObject fade_out_object;
	public GameObject fade_out_object_2;
	public GameObject fade_out_object_3;
	
	
	/// <summary>
	/// Update fetches SunShafts, ColorCorrectionCurves, Crease, FastBloom, Vignetting,
	/// ScreenOverlay and the components named NoiseEffect and MotionBlur from this object every
	/// frame; if one is missing, the .enabled access throws.
	/// </summary>
	public GameObject camera_objeto;
	
	[System.NonSerialized]
	static public float pixels_atuais=800;
	
	
	/// <summary>
	/// Holds the quality label; Start maps it to a QualityLevel, and it is saved under
	/// String_qualidadeativada.
	/// </summary>
	[System.NonSerialized]
	static public string qualidadeativada;
	
	/// <summary>
	/// The buttons store these field values, but Start matches the saved string against the
	/// literals "Low", "High" and "Ultra", so changing them in the Inspector changes what Start
	/// recognises.
	/// </summary>
	public string qualidadeFraca="Low";
	public string qualidadeBoa="High";
	public string qualidadePerfeita="Ultra";
	
	
	
	
	
	/// <summary>
	/// Only a label shown as "RES - ..."; Start restores the text but does not apply a resolution.
	/// </summary>
	public string resolucaoativada;
	
	public string resolucaoum="1024 x 768";
	public string resolucaodois="Full Screen";
	/// <summary>
	/// Limited to 11 characters by the text field; saved under nome_player_salvo when the menu
	/// closes.
	/// </summary>
	public string Player_Name="Player";
	
	
	/// <summary>
	/// Played through this object's AudioSource, which must exist for every button click.
	/// </summary>
	public AudioClip botao_01;
	public AudioClip botao_02;
	
	public AudioClip som_medo_01;
	
	/// <summary>
	/// Minimum seconds between Esc toggles; UltimoAbrirMenu holds the time of the last one.
	/// Example: opened at t=10.0, an Esc at 10.3 is ignored since 10.3 &lt;= 10.5, and one at 10.6
	/// closes the menu.
	/// </summary>
	public float FrequenciaAbrirMenu=0.5f;
	
	[System.NonSerialized]
	static public float UltimoAbrirMenu;
	
	
	public virtual void Start (){
		// Reset on every Start to the declared 800, because the static value outlives scene loads.
		pixels_atuais=800;
		
		// Music defaults to on here; the MUSICA_ON_PREFS checks below can override it.
		music.active=true;
		musica_on_off=true;
		
		
		
		
		
		
		pode_diminuir_volume_musica_menu=true;
		
		pode_apertar_esc_in_game=false;
		
		menu=false;
		
		
		
		
		
		
		// With no saved key this returns 10, full volume.
		hSliderValue=PlayerPrefs.GetFloat("PREF_VOLUME",10f);
		
		AudioListener.volume=hSliderValue/10f;
		
		
		
		
		// Resets scaled time to normal speed; the WaitForSeconds delays in the coroutines run on
		// scaled time.
		Time.timeScale=1;
		
		
		mouse_options=false;
		
		
		
		
		
		clicar_duas_vezes_conectar=false;
		pode_fechar_jogo=true;
		
		
		
		exiting_game_by_main_menu=false;
		
		
		
		
		
		
		// FindObjectsOfType returns only active objects; DontRequireReceiver lets objects without
		// the method ignore the message.
		GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];

		var i = 0;
		var _len = GameObjects.Length;
		while(i < _len){
			GameObjects[i].SendMessage("desativar_blur_camera_menu_QUANDO_TIVER_MENU_INICIAL", SendMessageOptions.DontRequireReceiver);
			i++;
		}
		
		
		
		
		
		
		
		// A missing key returns 0, which matches neither branch and leaves the music on as set
		// above.
		if (PlayerPrefs.GetInt("MUSICA_ON_PREFS")==1){
			Debug.Log("MUSICA OFF");
			music.active=false;
			musica_on_off=false;
		}
		
		
		
		if (PlayerPrefs.GetInt("MUSICA_ON_PREFS")==2){
			Debug.Log("MUSICA ON");
			music.active=true;
			musica_on_off=true;
		}
		
		
		
		
		
		
		
		// An empty or missing saved name falls back to "Player".
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))){
			
			Player_Name=PlayerPrefs.GetString("nome_player_salvo");
			
			
		}
		
		
		if(string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))){
			
			Player_Name="Player";
			
			
		}
		
		
	
		
		
		
		
		
		
		if (PlayerPrefs.GetString("String_qualidadeativada")!=null){
			qualidadeativada=PlayerPrefs.GetString("String_qualidadeativada");
		}
		
		
		
		
		// Maps the label to a built-in quality level; any other string leaves the current level
		// unchanged.
		if (qualidadeativada=="Low"){
			QualitySettings.currentLevel=QualityLevel.Fastest;
		}
		if (qualidadeativada=="High"){
			QualitySettings.currentLevel=QualityLevel.Fast;
		}
		if (qualidadeativada=="Ultra"){
			QualitySettings.currentLevel=QualityLevel.Fast;
		}
			
			
		
		
		
		if (PlayerPrefs.GetString("String_resolucaoativada")!=null){
			resolucaoativada=PlayerPrefs.GetString("String_resolucaoativada");
		}
		
		if (PlayerPrefs.GetFloat("String_mouse_sensitivity")!=null){
			mouse_sensitivity=PlayerPrefs.GetFloat("String_mouse_sensitivity");
		}
		
		
		
		
		
		
		// Runs after the mapping, so on first launch, with nothing saved, the label becomes High
		// and the level Fast.
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("String_qualidadeativada"))){
			qualidadeativada=qualidadeBoa;
			QualitySettings.currentLevel=QualityLevel.Fast;
		}
		
		
		
		
		
		
		
		// Defaults the resolution label to the full-screen text when none was saved.
		if (string.IsNullOrEmpty(PlayerPrefs.GetString("String_resolucaoativada"))){
			
			resolucaoativada=resolucaodois;
		}
		
		// GetFloat returns 0 for a missing key, so a first launch gets sensitivity 3.
		if (PlayerPrefs.GetFloat("String_mouse_sensitivity")==0){
			mouse_sensitivity=3;
		}
	}
	
	
	
	
	public virtual void Update (){
		
		
		// Whenever the reported resolution is wider than 1366 while full screen, the game is
		// forced to 1366x768 full screen.
		if (Screen.currentResolution.width>1366 && Screen.fullScreen){
			
			Screen.SetResolution (1366, 768, true);
		}
		
		
		
		
		// Opens the pause menu only in single-player play (not connecting, creating a room or
		// after a failed connect), after the cooldown, and once Esc has been enabled by message.
		// "esc" must be a button defined in the Input Manager.
		if (!(Time.time<=FrequenciaAbrirMenu+UltimoAbrirMenu) && Input.GetButtonUp("esc") && pode_apertar_esc_in_game==true && menu==false && pode_fechar_jogo==true && criar_conectar.multiplayer==false && criar_conectar.conectando==false && criar_conectar.criando_sala==false && criar_conectar.estou_jogando==true && criar_conectar.falha_conectar==false){
			
			// Stamping the time here makes the close branch below fail its cooldown test in this
			// same frame; otherwise the same Esc release, now with menu true, would close the menu
			// at once.
			UltimoAbrirMenu=Time.time;
			
			
			
			menu=true;
			// Hides the single/multiplayer selection while paused.
			criar_conectar.menu_single_multiplayer=false;
			
			
			
			
			
			
			GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
			var i = 0;
			var _len = GameObjects.Length;
			while(i < _len){
				
				
				GameObjects[i].SendMessage("mensagem_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
				
				i++;
			}
			
			Debug.Log("abrir menu");
			
		}
		
		
		
		
		// Close branch: same conditions but with the menu open; it clears all sub-panels and saves
		// every preference.
		if (!(Time.time<=FrequenciaAbrirMenu+UltimoAbrirMenu) && Input.GetButtonUp("esc") && pode_apertar_esc_in_game==true && menu==true && pode_fechar_jogo==true && criar_conectar.multiplayer==false && criar_conectar.conectando==false && criar_conectar.criando_sala==false && criar_conectar.estou_jogando==true && criar_conectar.falha_conectar==false){
			
			UltimoAbrirMenu=Time.time;
			
			
			menu=false;
			mouse_options=false;
			clicar_duas_vezes_conectar=false;
			options=false;
			quit_game=false;
			help=false;
			
			
			PlayerPrefs.SetString("nome_player_salvo",Player_Name);
			
			PlayerPrefs.SetFloat("PREF_VOLUME",hSliderValue);
			
			PlayerPrefs.SetString("String_qualidadeativada",qualidadeativada);
			PlayerPrefs.SetString("String_resolucaoativada",resolucaoativada);
			
			PlayerPrefs.SetFloat("String_mouse_sensitivity",mouse_sensitivity);
			
			
			
			GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
			var i = 0;
			var _len = GameObjects.Length;
			while(i < _len){
				
				
				GameObjects[i].SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
				
				i++;
			}
			
			
			Debug.Log("fechar menu");
		}
		
		
		
		
		// Values at or below 1.5 become 1.5 and at or above 10 become 10, e.g. 0 becomes 1.5 and
		// 12 becomes 10.
		if (! (mouse_sensitivity>1.5f)) mouse_sensitivity=1.5f;
		if (! (mouse_sensitivity<10)) mouse_sensitivity=10;
		
		
		
		
		
		
		// The blocks below run in order each frame, so when customising while playing, the
		// estou_jogando block further down wins for ColorCorrectionCurves and Crease.
		if (criar_conectar.customize_char_var==true){
			camera_objeto.GetComponent<SunShafts>().enabled=true;
			camera_objeto.GetComponent<SunShafts>().radialBlurIterations=2;
			camera_objeto.GetComponent<ColorCorrectionCurves>().enabled=true;
			camera_objeto.GetComponent<Crease>().enabled=true;
			camera_objeto.GetComponent<FastBloom>().enabled=false;
			camera_objeto.GetComponent<Vignetting>().enabled=true;
			camera_objeto.GetComponent<ScreenOverlay>().enabled=true;
			
			
			
			((Behaviour)camera_objeto.GetComponent("NoiseEffect")).enabled=false;
			((Behaviour)camera_objeto.GetComponent("MotionBlur")).enabled=false;
			((Behaviour)camera_objeto.GetComponent("FastBloom")).enabled=false;
			
			
		}
		// The full off-game effect set is restored only when there is no network session and no
		// play in progress.
		if (criar_conectar.customize_char_var==false){
			camera_objeto.GetComponent<ColorCorrectionCurves>().enabled=false;
			camera_objeto.GetComponent<Vignetting>().enabled=false;
			
			if (Network.isServer==false && Network.isClient==false && criar_conectar.estou_jogando==false){
				camera_objeto.GetComponent<SunShafts>().enabled=false;
				camera_objeto.GetComponent<ScreenOverlay>().enabled=false;
				
				
				((Behaviour)camera_objeto.GetComponent("NoiseEffect")).enabled=true;
				((Behaviour)camera_objeto.GetComponent("MotionBlur")).enabled=true;
				((Behaviour)camera_objeto.GetComponent("FastBloom")).enabled=true;
			}
		}
		
		// Runs every frame while playing, so it overrides whatever the blocks above enabled.
		if (criar_conectar.estou_jogando==true){
			
			
			
			
			music_ambient.active=true;
			
			if (Network.isServer==true || Network.isClient==true){
				RenderSettings.ambientLight = cor_ambiente_ingame;
			}
			
			
			camera_objeto.GetComponent<ColorCorrectionCurves>().enabled=false;
			camera_objeto.GetComponent<Crease>().enabled=false;
			
			
			
			
			
			
			((Behaviour)camera_objeto.GetComponent("NoiseEffect")).enabled=false;
			((Behaviour)camera_objeto.GetComponent("MotionBlur")).enabled=false;
			((Behaviour)camera_objeto.GetComponent("FastBloom")).enabled=false;
		
			
			
			
			
			
		}
		// Fires once per Start: plays the ambient music animation and sets the off-game light.
		if (criar_conectar.estou_jogando==false && pode_diminuir_volume_musica_menu==true){
			
			
			
			music_ambient.GetComponent<Animation>().Play();
			pode_diminuir_volume_musica_menu=false;
			
			
			RenderSettings.ambientLight = cor_ambiente_offgame;
			
		}
		
		
		
		
		
	}
	
	
	
	
	/// <summary>
	/// OnGUI can run several times per frame (layout and repaint events). GUI.Button returns true
	/// only on the pass that handles the click, and GUI.skin stays set between controls, so it is
	/// reassigned before each group.
	/// </summary>
	public virtual void OnGUI (){
		
		
		
		
		
		
		
		GUI.skin=skinNormal;
		
		
		
		// Main-menu buttons show only when not paused, on the single/multiplayer screen, not
		// playing, not exiting and not customising a character.
		if (menu==false && criar_conectar.menu_single_multiplayer==true && criar_conectar.estou_jogando==false && exiting_game_by_main_menu==false && criar_conectar.customize_char_var==false){
			
			
			// The conditions after GUI.Button are tested after the button is drawn, so it stays
			// visible but ignores clicks while connecting or creating a room.
			if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height-100, 380, 50), "Options")&& menu==false && pode_fechar_jogo==true && criar_conectar.multiplayer==false && criar_conectar.conectando==false && criar_conectar.criando_sala==false && criar_conectar.falha_conectar==false){
				
				
				
				
				GetComponent<AudioSource>().PlayOneShot(botao_01);
				
				menu=true;
	
				
				
				
				
				criar_conectar.menu_single_multiplayer=false;
				criar_conectar.mostrar_logo=false;
				
				
				
				
				
				
				// Tells other objects to apply the menu blur.
				GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
				var i = 0;
				var _len = GameObjects.Length;
				while(i < _len){
					
					
					GameObjects[i].SendMessage("mensagem_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
					
					i++;
				}
				
				
				
				
				
				
				
				
				// Resets the name field to the saved name, or "Player", so the panel opens with
				// the stored value.
				if(!string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))){
					
					
					Player_Name=PlayerPrefs.GetString("nome_player_salvo");
					
					
				}
				
				
				if(string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))){
					
					Player_Name="Player";
				}
				
			}
			
			
			GUI.skin=skin_exit;
			
			// 40x40 button placed 80 px from the right edge and 100 px from the bottom.
			if (exiting_game_by_main_menu==false &&
				GUI.Button(new Rect(Screen.width-40-40, Screen.height-100, 40, 40), string.Empty) && pode_fechar_jogo==true){
				
				
				
				
				// Broadcasts a disconnect first, then exit_game_by_main_menu, which this class
				// also receives, to set the static flag that hides these buttons.
				GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
				var i = 0;
				var _len = GameObjects.Length;
				while(i < _len){
					
					
					GameObjects[i].SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);
					
					i++;
				}
				
				
				
				
				
				GameObject[] GameObjects_2=FindObjectsOfType(typeof(GameObject)) as GameObject[];
				var i_2 = 0;
				var _len_2 = GameObjects_2.Length;
				while(i_2 < _len_2){
					
					
					GameObjects_2[i_2].SendMessage("exit_game_by_main_menu", SendMessageOptions.DontRequireReceiver);
					
					i_2++;
				}
				
				
				
				GetComponent<AudioSource>().PlayOneShot(botao_01);
				
				
				StartCoroutine(funcao_quit_game());
				
				// Blocks further exit or main-menu clicks during the 4-second wait.
				pode_fechar_jogo=false;
				
			}
			GUI.skin=skinNormal;
			
			
			
			
			
			
			
			
		}
		
		
		
		if (menu==true){
			GUI.skin=skinNormal;
			
			
			// Main list, shown only when no sub-panel is active.
			if (help==false && options==false && quit_game==false){
				GUI.skin=skinNormal;
				
				// Panels are anchored to Screen.height/2-305; at a height of 768 that is 79, so
				// this 610-tall box starts at y=19.
				GUI.Box (new Rect (Screen.width/2-400/2, Screen.height/2-305 -55-5, 400, 610), string.Empty);
				
				
				GUI.Box(new Rect(Screen.width/2-380/2-10, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60-10 -5, 400, 70), string.Empty);
				
				
				
				
				// The offset sums to 610, so Back sits at Screen.height/2+305, 689 for a 768-high
				// screen; the box above it starts 10 px higher.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60 -5, 380, 50), "Back")) {
					
					
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					// This Back saves only name and volume; quality, resolution and sensitivity
					// are saved by the video panel's Back and by the Esc close.
					PlayerPrefs.SetString("nome_player_salvo",Player_Name);
					PlayerPrefs.SetFloat("PREF_VOLUME",hSliderValue);
					
					
					
					
					// Off-game, closing returns to the logo and the single/multiplayer screen.
					if (criar_conectar.estou_jogando==false){
						criar_conectar.mostrar_logo=true;
						
						
						if (criar_conectar.mostrar_logo==true){
							
							criar_conectar.menu_single_multiplayer=true;
						}
						
					}
					
					
					GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
					var i = 0;
					var _len = GameObjects.Length;
					while(i < _len){
						
						
						GameObjects[i].SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
						
						i++;
					}
					
					menu=false;
				}
				
				
				GUI.skin=skinNormal;
				
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5 +60+60+60+10+50, 380, 50), "Player Name");
				
				GUI.skin=skin_player_name;
				
				
				// The last argument caps input at 11 characters.
				Player_Name = GUI.TextField (new Rect (Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5 +60+60+60+10+50 +10+50, 380, 50), Player_Name, 11);
				GUI.skin=skinNormal;
				
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5 +60+60+60+60+120-45+50, 380, 50), "VOLUME");
				hSliderValue = GUI.HorizontalSlider(new Rect(Screen.width/2-300/2, Screen.height/2-305 +10+60-60+5-60 -5 +60+60+60+60+60+20+100-25 +50, 300, 50), this.hSliderValue, 0.0f, 10.0f);
				
				
				// Applied on every GUI pass so dragging is heard at once; the value is saved only
				// on Back or the Esc close.
				AudioListener.volume=hSliderValue/10;
				
				
				
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5 +60+60+60+60+120-45+10 +50+10 +45+50, 380, 50), "MUSIC");
				
				GUI.skin=skinNormalMUSIC;
				// OFF saves 1. The music object is switched off only when not playing; the
				// broadcast lets other music sources lower their volume.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5 +60+60+60+60+120-45+10 +50+10 +45+10 +50 +50, 185, 50), "OFF")) {
					
					
					PlayerPrefs.SetInt("MUSICA_ON_PREFS",1);
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					
					musica_on_off=false;
					
					
					
					
					
					if (criar_conectar.estou_jogando==false){
						music.active=false;
					}
					
					
					// Broadcast so other music sources can lower their volume.
					GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
					var i = 0;
					var _len = GameObjects.Length;
					while(i < _len){
						
						
						GameObjects[i].SendMessage("DIMINUIR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);
						
						i++;
					}
					
					
					
					
					
					
					
					
				}
				// The 195 px offset puts the two 185-wide buttons side by side with a 10 px gap.
				if (GUI.Button(new Rect(Screen.width/2-380/2+195-5+5, Screen.height/2-305 +10+60-60+5-60 -5 +60+60+60+60+120-45+10 +50+10 +45+10 +50 +50, 185, 50), "ON")) {
					
					
					PlayerPrefs.SetInt("MUSICA_ON_PREFS",2);
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					musica_on_off=true;
					
					
					if (criar_conectar.estou_jogando==false){
						music.active=true;
					}
					
					
					
					
					
					GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
					var i = 0;
					var _len = GameObjects.Length;
					while(i < _len){
						
						
						GameObjects[i].SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);
						
						i++;
					}
					
				}
			}
			
			
			GUI.skin=skinNormal;
			
			if (help==false && options==false && quit_game==false){
				
				
				GUI.skin=skinNormal;
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5, 380, 50), "OPTIONS");
				
				// Starts a coroutine that opens the video panel 0.1 s later; the main list keeps
				// drawing until then.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5+60, 380, 50), "Video Settings"))
					
					StartCoroutine(function_options());
				
			}
			
			GUI.skin=skinNormal;
			// Video settings panel: 370 tall, starting 80 px below the main panel's top.
			if (options==true){
				
				GUI.Box (new Rect (Screen.width/2-400/2, Screen.height/2-305 -55-5 +80, 400, 370), string.Empty);
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5+80, 380, 50), "RES - "+resolucaoativada);
				
				
				
				
				
				
				
				
				
				// Goes full screen at the current resolution, then caps it at 1366x768 if wider,
				// as Update also does.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60-60+5-60 -5-60+80, 380, 50), "Full Screen")) {
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					
					Screen.SetResolution (Screen.currentResolution.width, Screen.currentResolution.height, true); 
					
					
					if (Screen.currentResolution.width>1366){
						Screen.SetResolution (1366, 768, true);
					}
					
					
					resolucaoativada=resolucaodois;
				}
				
				
				
				
				
				// Windowed mode is always 1024x768.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60-60+5-60 -5-60+80, 380, 50), "Windowed")) {
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					Screen.SetResolution (1024, 768, false);
					
					
					resolucaoativada=resolucaoum;
					
				}
				
				
				
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60+60-60+5-60 -5-60+80, 380, 50), "QUALITY : "+qualidadeativada);
				
				// Low selects Fastest and stores the qualidadeFraca label.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60+60+60+60-60+5-60 -5-60-60+80, 380, 50), "Low")) {
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					QualitySettings.currentLevel=QualityLevel.Fastest;
					
					
					qualidadeativada=qualidadeFraca;
					
				}
				
				
				
				// High selects Fast and stores the qualidadeBoa label.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60+60+60+60+60-60-60+5-5-60 -60+80, 380, 50), "High")) {
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					
					
					
					QualitySettings.currentLevel=QualityLevel.Fast;
					
					
					qualidadeativada=qualidadeBoa;
					
					
				}
				
				
				
				GUI.skin=skinNormal;
				GUI.Box(new Rect(Screen.width/2-380/2-10, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60-10 -5, 400, 70), string.Empty);
				
				// Saves quality, resolution label and sensitivity, then returns to the main list
				// with the menu still open.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60 -5, 380, 50), "Back")) {
					
					
					PlayerPrefs.SetString("String_qualidadeativada",qualidadeativada);
					PlayerPrefs.SetString("String_resolucaoativada",resolucaoativada);
					PlayerPrefs.SetFloat("String_mouse_sensitivity",mouse_sensitivity);
					
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					
					
					mouse_options=false;
					clicar_duas_vezes_conectar=false;
					options=false;
				}
				
				
			}
			
			
			GUI.skin=skinNormal;
			
			if (help==false && options==false && quit_game==false ){
				
				// Starts a coroutine that opens the credits panel 0.1 s later.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5+60+60, 380, 50), "Credits"))
					
					StartCoroutine(function_help());
			}
			
			
			if (help==true && options==false){
				
				
				GUI.skin=skinNormal_2;
				
				GUI.Box (new Rect (Screen.width/2-400/2, Screen.height/2-305 -55-5, 400, 610), string.Empty);
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5, 380, 50), "VISIT US");
				// Opens the studio's web page in the system browser.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60-60+5-60 -5-60, 380, 50), "StudioGames.example")) {
					
					Application.OpenURL ("http://www.studiogames.example");
					GetComponent<AudioSource>().PlayOneShot(botao_01);
				}
				
				
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60-60+5-60 -5-60+60, 380, 470), "DEVELOPED BY\nSam Rivers\n\nSOUNDTRACK BY\nAlex Stone");
				
				
				GUI.Box(new Rect(Screen.width/2-380/2-10, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60-10 -5, 400, 70), string.Empty);
				
				// Back returns to the main list; the menu stays open.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60 -5, 380, 50), "Back")) {
					
					help=false;
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
				}
				
				
				
			}
			
			GUI.skin=skinNormal;
			
			if (help==false && options==false && quit_game==false){
				GUI.skin=skinNormal;
				// Switches to the exit confirmation at once, with no coroutine delay.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60-60+5-60 -5+60+60+60, 380, 50), "Exit Game")){
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					quit_game=true;
					
				}
				GUI.skin=skinNormal;
				
			}
			
			// Confirmation panel: a 190-tall box whose top is 135 px above the screen centre.
			if (quit_game==true){
				
				GUI.skin=skinNormal;
				
				GUI.Box (new Rect (Screen.width/2-400/2, Screen.height/2-95-50+10, 400, 190), string.Empty);
				
				
				GUI.Box(new Rect(Screen.width/2-380/2, Screen.height/2-95-50+10+10, 380, 50), "EXIT GAME");
				
				// Disconnects, removes the blur, then loads scene 1 after 4 s through
				// funcao_ir_menu.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-95-50+10+50+10+10, 380, 50), "Main Menu") && pode_fechar_jogo==true){
					 
					GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
					var i = 0;
					var _len = GameObjects.Length;
					while(i < _len){
						 
						
						
						
						
						
						
						GameObjects[i].SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);
						
						
						
						i++;
					}
					
					
					GameObject[] GameObjects_2=FindObjectsOfType(typeof(GameObject)) as GameObject[];
					var i_2 = 0;
					var _len_2 = GameObjects_2.Length;
					while(i_2 < _len_2){
						 
						
						
						
						
						GameObjects_2[i_2].SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
						
						
						i_2++;
					}
					
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					StartCoroutine(funcao_ir_menu());
					
					pode_fechar_jogo=false;
					
					
				}
				// Disconnects and quits after 4 s; the exit_game_by_main_menu broadcast is only
				// sent by the main-menu Exit button.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-95-50+10+50+10+50+10+10, 380, 50), "Quit Game") && pode_fechar_jogo==true){
					
					
					GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
					var i = 0;
					var _len = GameObjects.Length;
					while(i < _len){
						
						
						
						GameObjects[i].SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);
						
						i++;
					}
					
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					
					StartCoroutine(funcao_quit_game());
					
					pode_fechar_jogo=false;
					
				}
				
				GUI.skin=skinNormal;
				
				
				GUI.Box(new Rect(Screen.width/2-380/2-10, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60-10 -5, 400, 70), string.Empty);
				
				// Back here closes the whole menu instead of returning to the main list.
				if (GUI.Button(new Rect(Screen.width/2-380/2, Screen.height/2-305 +10+60+60+60+60+60+60+60+60+60-60+5+60+60 -5, 380, 50), "Back")) {
					
					GetComponent<AudioSource>().PlayOneShot(botao_01);
					
					
					GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
					var i = 0;
					var _len = GameObjects.Length;
					while(i < _len){
						
						
						GameObjects[i].SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
						
						i++;
					}
					
					
					if (criar_conectar.estou_jogando==false){
						criar_conectar.mostrar_logo=true;
						
						
						if (criar_conectar.mostrar_logo==true){
							
							criar_conectar.menu_single_multiplayer=true;
						}
						
					}
					
					
					
					
					
					quit_game=false;
					
					
					
					
					
					menu=false;
				}
				
				
				
				
				
				
			}
			
		}
	}
	
	/// <summary>
	/// Message target: clears only menu, so help, options and quit_game keep their values and
	/// reappear the next time menu opens.
	/// </summary>
	public virtual void DesabilitarMenu () {
		menu=false;
		
		
		
		
	}
	
	/// <summary>
	/// Plays the click, waits 0.1 s of scaled time, then shows the video panel and hides the other
	/// two.
	/// </summary>
	public virtual IEnumerator function_options (){
		GetComponent<AudioSource>().PlayOneShot(botao_01);
		
		
		
		yield return new WaitForSeconds(0.1f);
		
		
		
		help=false;
		quit_game=false;
		options=true;
		
	}
	
	
	/// <summary>
	/// Same as function_options, but shows the credits panel.
	/// </summary>
	public virtual IEnumerator function_help (){
		GetComponent<AudioSource>().PlayOneShot(botao_01);
		
		
		yield return new WaitForSeconds(0.1f);
		
		
		options=false;
		quit_game=false;
		help=true;
		
	}
	
	/// <summary>
	/// Disconnects right away and clears the flags so the menu disappears during the 4-second wait
	/// before Application.Quit, which has no effect in the Editor.
	/// </summary>
	public virtual IEnumerator funcao_quit_game (){
		Network.Disconnect();
		
		Debug.Log("Desconectar do servidor.");
		
		
		
		options=false;
		help=false;
		quit_game=false;
		menu=false;
		mouse_options=false;
		clicar_duas_vezes_conectar=false;
		
		yield return new WaitForSeconds(4);
		
		Application.Quit();
		
	}
	
	
	
	/// <summary>
	/// Receives the broadcast sent by the main-menu Exit button.
	/// </summary>
	public virtual void exit_game_by_main_menu () {
		
		exiting_game_by_main_menu=true;
	}
	
	
	
	/// <summary>
	/// Message target that blocks the exit buttons and the Esc toggle.
	/// </summary>
	public virtual void funcao_pode_fechar_jogo_false () {
		
		pode_fechar_jogo=false;
	}
	
	
	/// <summary>
	/// Broadcasts mensagem_you_win_false, clears the menu flags, waits 4 s of scaled time, then
	/// loads the scene with build index 1.
	/// </summary>
	public virtual IEnumerator funcao_ir_menu (){
		
		
		GameObject[] GameObjects=FindObjectsOfType(typeof(GameObject)) as GameObject[];
		var i = 0;
		var _len = GameObjects.Length;
		while(i < _len){
			
			
			
			
			
			GameObjects[i].SendMessage("mensagem_you_win_false", SendMessageOptions.DontRequireReceiver);
			
			
			i++;
		}
		
		
		
		
		options=false;
		help=false;
		quit_game=false;
		menu=false;
		mouse_options=false;
		clicar_duas_vezes_conectar=false;
		
		
		
		
		
		
		
		yield return new WaitForSeconds(4);
		
		
		
		
		
		
		Application.LoadLevel(1);
		
	}
	
	
	
	
	/// <summary>
	/// Message target that closes every menu panel; pode_fechar_jogo is left unchanged.
	/// </summary>
	public virtual void ativar_camera_1_cinematic () {
		
		options=false;
		help=false;
		quit_game=false;
		
		menu=false;
		mouse_options=false;
		
		
		
		
		clicar_duas_vezes_conectar=false;
		
		
		
		
		
		
		
		
		
	}
	
	/// <summary>
	/// Message target; the only place Esc is enabled after Start clears it.
	/// </summary>
	public virtual void mensagem_pode_apertar_esc_in_game () {
		pode_apertar_esc_in_game=true;
	}
}
