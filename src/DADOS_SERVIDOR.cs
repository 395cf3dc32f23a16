/*
 * Runs one networked match session on each peer, from the controls screen through ten ready-gated
 * rounds to a victory or defeat window. Start resets the per-match flags, loads saved rank, timer,
 * XP and coin values from PlayerPrefs, and broadcasts setup messages for camera effects. Update
 * sends everyone back to the menu once if the host's build string differs from the local one, and
 * toggles the minimap with Q. OnGUI draws the controls screen, whose OK button starts the arena,
 * then the timer and result windows, and on the owning peer the kick button and the ready button
 * for whichever wave matches zombie_spawn's kill count. Those buttons fire RPCs that run the round
 * handlers on every peer, and OnSerializeNetworkView streams round, map, difficulty, wave and
 * light state from the owner to the others. Most coordination goes through SendMessage to every
 * GameObject in the scene, so any component with a matching method name is a receiver.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class DADOS_SERVIDOR : MonoBehaviour {

    public bool cheats = false;           // CHEATS DE TESTE (PONTOS DE RANK EXTRAS).

    /// <summary>
    /// Starts equal to minha_build in Start, and is replaced with the host's value when
    /// build_atual_RPC arrives, so a mismatch can only appear after that RPC.
    /// </summary>
    public string build_do_server = "1.0";  // ENVIAR BUILD PARA OS PLAYERS DO HOST.
    /// <summary>
    /// Read from the "build_atual" pref in Start and compared each frame in Update against
    /// build_do_server.
    /// </summary>
    public string minha_build = "1.0";     // BUILD DA MINHA VERSAO DO EXECUTAVEL. PARA USAR COM O SERVIDOR.
    /// <summary>
    /// Cleared right after the first mismatch is handled, so the disconnect and menu broadcasts in
    /// Update run once per session instead of every frame.
    /// </summary>
    public bool pode_desconectar_por_build_errada = true; // DIZ SE A PESSOA PODE SER DESCONECTADA.

    //*************************************
    //                   BEGIN SAVE VARIABLES
    public int TOURNAMENTS_WON;            // TORNEIO VENCIDOS GANHOS.
    /// <summary>
    /// Loaded from "RANK_POINTS_PREF" in Start; the victory RPCs save this value plus their bonus
    /// to the pref but never change this field.
    /// </summary>
    public int RANK_POINTS;               // PONTOS DE RANK.
    /// <summary>
    /// Loaded from "player_xp_salvo" two seconds into Start; the points_dificuldade RPCs save this
    /// value plus a bonus back to that pref.
    /// </summary>
    public int player_xp;                    // XP DO PLAYER.
    /// <summary>
    /// Loaded from "player_coins_salvo" two seconds into Start and saved back with a bonus by the
    /// points_dificuldade RPCs.
    /// </summary>
    public int player_coins;                // MOEDAS DO PLAYER.
    //                       END SAVE VARIABLES
    //*************************************

    public GameObject MINIMAP;
    /// <summary>
    /// Spawned at this object's position whenever Q turns the minimap on.
    /// </summary>
    public GameObject som_mapa_abrindo;               //OBJETO SOM MINIMAPA ABRINDO
    /// <summary>
    /// Spawned whenever Q turns the minimap off.
    /// </summary>
    public GameObject som_mapa_fechando;             //OBJETO SOM MINIMAPA FECHANDO

    /// <summary>
    /// Spawned when the Main Menu button of the defeat window is clicked.
    /// </summary>
    public GameObject som_botao_objeto;                     //OBJETO SOM BOTAO

    /// <summary>
    /// Spawned a single time while the defeat window is up, guarded by
    /// pode_instanciar_obj_defeated.
    /// </summary>
    public GameObject obj_defeated;     //OBJETO ANIMACAO DEFEATED
    public GameObject obj_victory;   // OBJETO ANIMACAO VICTORY

    /// <summary>
    /// Replaced in Start, on the owning peer only, by the scene object named "02_ADMINISTRACAO",
    /// whose criar_conectar component supplies the map number.
    /// </summary>
    public GameObject criar_conectarOBJETO;            //OBJETO CRIAR_CONECTAR
    public GameObject player_dc_obj;                 //OBJETO PLAYER_DISCONECTED
    public GameObject player_connected_obj;  //OBJETO PLAYER_CONNECTED

    /// <summary>
    /// Replaced in Start by the object named "00_CAMERA_MENU"; OnGUI needs it to carry a
    /// GrayscaleEffect component, which the OK button turns off and the defeat window turns on.
    /// </summary>
    public GameObject camera_player;      //OBJETO CAMERA_PLAYER

    public GameObject som_vida_gg_obj;  // SOM DE VIDA DEPOIS QUE MORREU
    /// <summary>
    /// Looked up by name in Update for as long as it is null, so it is picked up whenever that
    /// object appears.
    /// </summary>
    public GameObject INSTANCIADOR_EXPLOSAO_obj;
    public GameObject EXPLOSAO_GG;

    public GameObject som_iniciou_partida;

    public GameObject fade_red;

    /// <summary>
    /// Set by VICTORY_RPC_DIFICULDADE_1; while true OnGUI shows the victory window with the +500
    /// text.
    /// </summary>
    public bool win_dificuldade_1;  // SE O PLAYER GANHOU O TORNEIO 1
    /// <summary>
    /// Set by VICTORY_RPC_DIFICULDADE_2; shows the +1000 victory window.
    /// </summary>
    public bool win_dificuldade_2;  // SE O PLAYER GANHOU O TORNEIO 2
    /// <summary>
    /// Set by VICTORY_RPC_DIFICULDADE_3; shows the +2000 victory window.
    /// </summary>
    public bool win_dificuldade_3;  // SE O PLAYER GANHOU O TORNEIO 3

    /// <summary>
    /// Static, so it is shared by every instance of this class and keeps its value across scene
    /// loads until Start resets it.
    /// </summary>
    public static bool MINIMAP_TRUE = false;  // Para ativar o minimapa do jogador.

    /// <summary>
    /// Only the server's game_started call sets this to true; clients never set it in this class.
    /// </summary>
    public static bool game_started_true = false;  // Diz se a partida já começou.
    /// <summary>
    /// Copied from the static each Update so it can be watched in the Inspector.
    /// </summary>
    public bool game_started_true_DEBUG;   // DEBUG OLHA NO INSPECTOR SE O GAME STARTED É TRUE.

    /// <summary>
    /// Reset to true in Start with the other per-match flags.
    /// </summary>
    public bool posso_mandar_mensagem_para_desconectar = true; // A VARIAVEL CONTROLA SE O PLAYER PODE SER DESCONECTADO PARA SEMPRE.
   

    /// <summary>
    /// While true, the timer, victory windows and ready buttons are hidden and the defeat window is
    /// drawn instead.
    /// </summary>
    public static bool VOCE_PERDEU = false; // Mostrar mensagem de derrota se a variavel for true.

    /// <summary>
    /// Cleared by the defeat window's Main Menu button, which stops that window from being drawn on
    /// later GUI passes.
    /// </summary>
    public bool mostrar_janelas_hints = true; // mostra as janelas de LOSE
    
    public bool mostrar_rewards = false;  // mostra rewards de fim de partida.

    /// <summary>
    /// Cleared after the first Instantiate of obj_defeated so the defeat animation spawns once.
    /// </summary>
    public bool pode_instanciar_obj_defeated = true; // se vai instanciar o objeto de DEFEATED.

    /// <summary>
    /// True while the controls screen is shown; the OK button clears it, which hides that screen,
    /// enables the Q key and lets the timer and ready buttons draw.
    /// </summary>
    public static bool mostrar_comandos = true; // Mostrar os comandos antes da partida.

    /// <summary>
    /// Set by gg(); while true timer_segundo_1 stops counting both timers.
    /// </summary>
    public bool estou_gg = false; // SE O JOGADOR ESTA GG (PARA O TIMER).

    /// <summary>
    /// Set to true seven seconds after the OK button, by FUNCAO_pode_mostrar_readys; until then no
    /// ready button is drawn.
    /// </summary>
    public bool pode_mostrar_readys = false; // SE VAI MOSTRAR OS BOTOES READY.

    /// <summary>
    /// Turned on at the end of Start, after its waits (three seconds on the owning peer, two on
    /// others), so the OK button cannot be used before the saved values are loaded.
    /// </summary>
    public bool pode_aparecer_botao_ok = false;

    // Rounds.
    public bool pode_wave_1 = true;
    /// <summary>
    /// pode_wave_1 starts true, so the first Update broadcasts WAVE_01 at once; WAVE_1_RPC sets it
    /// true again, which makes Update send WAVE_01 a second time, and clears the other pode_wave
    /// flags.
    /// </summary>
    public bool pode_wave_2 = true;
    public bool pode_wave_3 = true;
    public bool pode_wave_4 = true;
    public bool pode_wave_5 = true;
    public bool pode_wave_6 = true;
    public bool pode_wave_7 = true;
    public bool pode_wave_8 = true;
    public bool pode_wave_9 = true;
    public bool pode_wave_10 = true;
    public bool pode_wave_GAME_FINISHED = true;


    // CREDITOS CONCEDIDOS. (PARA NAO DANDO CREDITOS EM DOBRO OU MAIS CASO A PESSOA APERTE MAIS DE UMA VEZ NO READY.
    public bool pode_credit_1 = true;
    /// <summary>
    /// Each pode_credit flag lets CREDIT_CONCEIVED go out once for its wave, on the first GUI pass
    /// where that wave's kill range matches, even though OnGUI runs many times per frame.
    /// </summary>
    public bool pode_credit_2 = true;
    public bool pode_credit_3 = true;
    public bool pode_credit_4 = true;
    public bool pode_credit_5 = true;
    public bool pode_credit_6 = true;
    public bool pode_credit_7 = true;
    public bool pode_credit_8 = true;
    public bool pode_credit_9 = true;
    public bool pode_credit_10 = true;
    /// <summary>
    /// Guards the end-of-game branch so only one victory RPC and one RPC_TOURNAMENT_FINISHED are
    /// sent.
    /// </summary>
    public bool pode_credit_GAME_FINISHED = true;

    /// <summary>
    /// Drawn centered on the controls screen.
    /// </summary>
    public Texture2D textura_comandos;
    /// <summary>
    /// Drawn centered horizontally, 300 pixels above the screen center, on the controls screen.
    /// </summary>
    public Texture2D textura_arena;

    public GUISkin skin_comandos;  // SKIN DOS COMANDOS QUE APARECEM NO JOGO.
    public GUISkin skin_timer;  // SKIN DO TIMER DA PARTIDA.
    public GUISkin skin_timer2;
    public GUISkin box_inventory;        // SKIN INVENTORY.
    public GUISkin box_inventory2;
    public GUISkin skin_start_game_now;  // SKIN START GAME NOW TITLE (PRIMEIRA PARTE DO BOX)
    public GUISkin skin_start_game_now2;  // SKIN START GAME NOW BOTAO (SEGUNDA PARTE DO BOX)
    public GUISkin skin_start_game_now3;
    public GUISkin skin_mensagens;    // SKIN MENSAGENS TIPO VOCE PERDEU.
    public GUISkin skin_dados_player;  // SKIN Da Largada. AKI VAI APARECER Player information.
    public GUISkin skin_dados_player_ganhou;  // CASO O PLAYER TENHA VENCIDO.
    public GUISkin skin_dados_player_perdeu;  // CASO O PLAYER TENHA PERDIDO.
    public GUISkin skin_round;               // SKIN PARA O ROUND
    public GUISkin skin_kick;

    // TIMER
    public int timer_inicial;
    /// <summary>
    /// Seconds since game_started, increased once per second by timer_segundo_1 and shown at the
    /// bottom of the screen.
    /// </summary>
    public int timer ;
    /// <summary>
    /// Running total across sessions, restored from "pref_timer_GLOBAL" in Start and written back
    /// to that pref every second.
    /// </summary>
    public int timer_GLOBAL;
    public int incrementTime = 1;
    public int incrementBy = 1;
    private int counter;

    // SE PODE MANDAR A MENSAGEM YOU_WIN case o jogo já tenha acabado num objetivo específico e o player venha a morrer.
    public bool pode_mandar_mensagem_YOU_WIN = true;
    // SE PODE MANDAR A MENSAGEM YOU_LOST Case o jogo já tenha acabado num objetivo específico e o player venha a morrer.
    public bool pode_mandar_mensagem_YOU_LOST = true;

    // variavel de win , se o jogador ganhar isto é setado como true
    public static bool you_win_var = false;

    /// <summary>
    /// Copied from you_win_var each Update for the Inspector.
    /// </summary>
    public bool you_win_varDEBUG;
    

	public int numero_de_waves_maximo = 2;

    // CONTROLES PARA READYS.
    public bool wave_01 = true;
    /// <summary>
    /// Each wave_ flag keeps its ready button available until it is clicked; the click clears it so
    /// the same wave's RPCs are sent once.
    /// </summary>
    public bool wave_02 = true;
    public bool wave_03 = true;
    public bool wave_04 = true;
    public bool wave_05 = true;
    public bool wave_06 = true;
    public bool wave_07 = true;
    public bool wave_08 = true;
    public bool wave_09 = true;
    public bool wave_10 = true;
    public bool wave_GAME_FINISHED = true;


    // SOM BOTAO Pressioanr qualquer botao de menu.
	public AudioClip som_botao_01;
	public AudioClip som_botao_02;

    /// <summary>
    /// Spawned when the OK button is pressed, together with both applause objects.
    /// </summary>
    public GameObject som_welcome;

    public GameObject som_PALMAS_1;
    public GameObject som_PALMAS_2;

    /// <summary>
    /// Sound object kept alongside the per-round announcement sounds below.
    /// </summary>
    public GameObject som_GG;  // SOM QUEM GANHA O JOGO FALAR GG!
        public GameObject som_wave_1;
        public GameObject som_wave_2;
        public GameObject som_wave_3;
        public GameObject som_wave_4;
        public GameObject som_wave_5;
        public GameObject som_wave_6;
        public GameObject som_wave_7;
        public GameObject som_wave_8;
        public GameObject som_wave_9;
    /// <summary>
    /// Spawned by SOM_READY_WAVE_10_RPC in place of a tenth numbered round sound.
    /// </summary>
    public GameObject som_wave_LAST;

    /// <summary>
    /// Spawned by each VICTORY_RPC on every peer.
    /// </summary>
    public GameObject som_thank_you;

    /// <summary>
    /// Set to 0 when a wave's credit is granted and to 1 five seconds after a wave RPC on the
    /// server or at game end; clients get the server's value through OnSerializeNetworkView.
    /// </summary>
    public static int STRIPERS_ON = 0;  // SE AS STRIPERS ESTAO LIGADAS E VAI APARECER OS CREDITOS MANEIRO DE PILOTO E TAL.
    /// <summary>
    /// Increased by next_round only on the owning peer; the other peers read it from the serialized
    /// stream.
    /// </summary>
    public static int round = 0;   // round
    /// <summary>
    /// Inspector mirror of round, copied in Update.
    /// </summary>
    public int round_DEBUG;
    public bool iniciou_round = false; // Variavel se o round foi iniciado.
    /// <summary>
    /// Set one second after RPC_TOURNAMENT_FINISHED arrives; the end-of-tournament branch in OnGUI
    /// checks it.
    /// </summary>
    public bool TOURNAMENT_FINISHED = false;       // SE O TORNEIO FOI ENCERRADO SETAR ISSO COMO TRUE.
    /// <summary>
    /// Streamed from owner to peers in OnSerializeNetworkView and mirrored into
    /// partida_encerrada_static in Update.
    /// </summary>
    public int partida_encerrada = 0;     // USADA PARA ENCERRAR A PARTIDA QUANDO 2 JOGADORES ESTAO JOGANDO.
    public static int partida_encerrada_static;        // DEBUG
    /// <summary>
    /// Read from criar_conectar.map_atual on the owning peer in Start and streamed to the others;
    /// the OK button uses values 1 to 8 to pick which arena message to broadcast.
    /// </summary>
    public static int map; // MAPA ATUAL.
    public int map_DEBUG;                 // debug map
    /// <summary>
    /// Set to 1, 2 or 3 by the DIFICULDADE_n_BUFFERED methods and streamed to peers; Update turns
    /// it into DIFFICULTY_BUFFERED_STRING.
    /// </summary>
    public static int DIFFICULTY_BUFFERED = 1;       // usado para buffered do mapa/
    public static string DIFFICULTY_BUFFERED_STRING = "Painless";

    /// <summary>
    /// Overwritten every Update on the owning peer with criar_conectar.DIFFICULTY and streamed to
    /// the others.
    /// </summary>
    public int dificuldade_host = 2;  // dificuldade que sera exibida entre as connections.
    /// <summary>
    /// Set to 1 only on the server by WAVE_1_RPC; the later wave RPCs leave it unchanged.
    /// </summary>
    public int wave;  // wave_variavel que será enviada para os jogadores.


    /// <summary>
    /// Coroutine, so the waits below let the scene's other objects finish their own setup before
    /// the owner reads the map and before the saved XP and coins are loaded.
    /// </summary>
    public IEnumerator Start()
    {
        // Re-arms the one-shot build check for this session.
        pode_desconectar_por_build_errada = true;

        // Both build fields read the same pref here, so Update sees no mismatch until
        // build_atual_RPC replaces build_do_server with the host's string.
        minha_build = PlayerPrefs.GetString("build_atual");
        build_do_server = PlayerPrefs.GetString("build_atual");

        // Sent AllBuffered so players who connect later still receive the host's build when they
        // join.
        if (Network.isServer)
        {
            // Envia a Build do servidor para os jogadores do jogo.
            GetComponent<NetworkView>().RPC("build_atual_RPC", RPCMode.AllBuffered, build_do_server);
        }
       
        if (cheats == true)
        {
            // Adds to the saved points. RANK_POINTS is read back from the pref a few lines below,
            // so the extra 10000 shows up in this session as well.
            PlayerPrefs.SetInt("RANK_POINTS_PREF", PlayerPrefs.GetInt("RANK_POINTS_PREF", 0) + 10000);
            Debug.Log("CHEATS ON");
        }

        // Static fields keep their values for the whole process, so each new session resets them
        // here along with the instance flags.
        STRIPERS_ON = 0;
        round = 0;
        game_started_true = false;
        you_win_var = false;
        pode_mandar_mensagem_YOU_WIN = true;
        pode_mandar_mensagem_YOU_LOST = true;
        posso_mandar_mensagem_para_desconectar = true;
        VOCE_PERDEU = false;
        mostrar_janelas_hints = true;
        mostrar_rewards = false;
        pode_instanciar_obj_defeated = true;
        mostrar_comandos = true;
        estou_gg = false;
        MINIMAP_TRUE = false;
        TOURNAMENT_FINISHED = false;
        pode_mostrar_readys = false;
        pode_aparecer_botao_ok = false;

		// Re-arms every ready button for a fresh tournament.
		wave_01 = true;
		wave_02 = true;
		wave_03 = true;
		wave_04 = true;
		wave_05 = true;
		wave_06 = true;
		wave_07 = true;
		wave_08 = true;
		wave_09 = true;
		wave_10 = true;
		wave_GAME_FINISHED = true;

		// Re-arms the one-time credit for every wave and for the game end.
		pode_credit_1 = true;
		pode_credit_2 = true;
		pode_credit_3 = true;
		pode_credit_4 = true;
		pode_credit_5 = true;
		pode_credit_6 = true;
		pode_credit_7 = true;
		pode_credit_8 = true;
		pode_credit_9 = true;
		pode_credit_10 = true;
		pode_credit_GAME_FINISHED = true;

        // Clears any victory window left from an earlier tournament.
        win_dificuldade_1 = false;
        win_dificuldade_2 = false;
        win_dificuldade_3 = false;

        // Diminuir FOV todo mundo.
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            // FindObjectsOfType scans every GameObject each time; DontRequireReceiver makes
            // objects without a matching method ignore the message instead of logging an error.
            i.SendMessage("FIELD_OF_VIEW_MENOR", SendMessageOptions.DontRequireReceiver);

        }

        // Deixar o blur ativado para todo mundo.
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
         i.SendMessage("mensagem_blur_camera_menu", SendMessageOptions.DontRequireReceiver);

        }
		// Ativar EFEITO DE RAYS em todo mundo.
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("ativar_RAYS", SendMessageOptions.DontRequireReceiver);

        }

        // Read after the cheat block so the extra points appear in this value.
        RANK_POINTS = PlayerPrefs.GetInt("RANK_POINTS_PREF", 0);
        TOURNAMENTS_WON = PlayerPrefs.GetInt("TOURNAMENTS_WON_PREF", 0);
        // The per-match timer always restarts at 0, while timer_GLOBAL continues from the saved
        // total.
        this.timer = 0;

        // A missing pref and a stored 0 both read as 0, so the two checks together just copy the
        // pref; for example a saved 3600 gives timer_GLOBAL 3600.
        if ( PlayerPrefs.GetInt("pref_timer_GLOBAL") != 0)
        {
            timer_GLOBAL = PlayerPrefs.GetInt("pref_timer_GLOBAL");
        }
        if (PlayerPrefs.GetInt("pref_timer_GLOBAL") == 0)
        {
            timer_GLOBAL = 0;
        }

        // camera_player must be found before the OK button or defeat window use its
        // GrayscaleEffect.
        camera_player = GameObject.Find("00_CAMERA_MENU");        // ACHAR OBJETO DO PLAYER

        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            // Broadcast on every peer, owner or not.
            i.SendMessage("ao_entrar_na_sala", SendMessageOptions.DontRequireReceiver);

        }

        // Only the instance whose NetworkView belongs to this peer reads the map and resets
        // iniciou_round; other peers receive map through OnSerializeNetworkView.
        if ( GetComponent<NetworkView>().isMine ) // SE FOR MEU....
        {
            iniciou_round = false;

            criar_conectarOBJETO = GameObject.Find("02_ADMINISTRACAO"); // Esse eu posso, pois só tenho 1 objeto no cenário.

            // Read before the wait, so map holds a value from this frame on.
            map = criar_conectarOBJETO.GetComponent<criar_conectar>().map_atual; // MAP.

            // One-second pause on the owning peer before the difficulty checks below.
            yield return new WaitForSeconds(1); // Espera 1 segundo.

			if(criar_conectar.DIFFICULTY == 1)  // DIFICULDADE PAINLESS.
			{
			}
			if(criar_conectar.DIFFICULTY == 2)  // DIFICULDADE SCRATCHES.
			{
			}
			if(criar_conectar.DIFFICULTY == 3)  // DIFICULDADE BLOODY.
			{
			}
			if(criar_conectar.DIFFICULTY == 4)  // DIFICULDADE DISCONNECTED.
			{
			}
			if(criar_conectar.DIFFICULTY == 5)  // DIFICULDADE TORMENT.
			{
			}
		}

        // Every peer waits two more seconds here before loading XP and coins and enabling the OK
        // button, which therefore appears three seconds after start on the owner and two seconds
        // after start elsewhere.
        yield return new WaitForSeconds(2);

        // Carregar o XP salvo.
        if (PlayerPrefs.GetInt("player_xp_salvo") != 0)
        {
            player_xp = PlayerPrefs.GetInt("player_xp_salvo");
        }
        if (PlayerPrefs.GetInt("player_xp_salvo") == 0)
        {
            player_xp = 0;
        }
        // Carregar as moedas salvas.
        if (PlayerPrefs.GetInt("player_coins_salvo") != 0)
        {
            player_coins = PlayerPrefs.GetInt("player_coins_salvo");
        }
        if (PlayerPrefs.GetInt("player_coins_salvo") == 0)
        {
            player_coins = 0;
        }
        // PODE EXIBIR O BUTTON DE OK NOS COMANDOS!!!
        pode_aparecer_botao_ok = true; 
    }
    /// <summary>
    /// Sets the static that Update turns into the name "Painless"; it also reaches other peers
    /// through OnSerializeNetworkView when set on the owner.
    /// </summary>
    public void DIFICULDADE_1_BUFFERED()
    {
        DIFFICULTY_BUFFERED = 1;
    }
    /// <summary>
    /// Sets the static to 2, which Update shows as "Scratches".
    /// </summary>
    public void DIFICULDADE_2_BUFFERED()
    {
        DIFFICULTY_BUFFERED = 2;
    }
    /// <summary>
    /// Sets the static to 3, which Update shows as "Bloody".
    /// </summary>
    public void DIFICULDADE_3_BUFFERED()
    {
        DIFFICULTY_BUFFERED = 3;
    }

    public void Update()
    {
        // Desconectar todo mundo pq a build do servidor é diferente da build do jogador.
        if (pode_desconectar_por_build_errada == true) // Player desconectado do jogo pq a build API é diferente da build do Host.
        {
            // Plain string comparison; it can only differ after build_atual_RPC has replaced
            // build_do_server with the host's string.
            if (build_do_server != minha_build)
            {
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    // The disconnect broadcast goes first, then the blur is turned off, then
                    // everyone is sent to the menu, so the menu opens with the session already
                    // closed.
                    i.SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);

                }
                // Desativar o blur para todo mundo.
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);

                }
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("funcao_ir_menu", SendMessageOptions.DontRequireReceiver);

                }
                // Cleared so this whole block runs once rather than on every frame after a
                // mismatch.
                pode_desconectar_por_build_errada = false;
            }
        }

        // Copies static and internal values into public fields for the Inspector.
        you_win_varDEBUG = you_win_var;
        partida_encerrada_static = partida_encerrada;
        game_started_true_DEBUG = game_started_true;
        round_DEBUG = round;      // DEBUG Para ver o round.
        map_DEBUG = map;     // DEBUG do mapa.

        // Repeated every frame while the reference is missing, so it is filled in as soon as an
        // object with that name exists.
        if (INSTANCIADOR_EXPLOSAO_obj == null)
        {
            INSTANCIADOR_EXPLOSAO_obj = GameObject.Find("INSTANCIADOR_EXPLOSAO");

        }
        // The owner keeps dificuldade_host in step with criar_conectar.DIFFICULTY so the
        // serialized value is always current.
        if (GetComponent<NetworkView>().isMine) // Se for meu o host.
        {
            dificuldade_host = criar_conectar.DIFFICULTY;  // Dificuldade do host.
        }
        // Only values 1 to 3 change the string; any other value leaves the previous name in place.
        if (DIFFICULTY_BUFFERED == 1)
        {
            DIFFICULTY_BUFFERED_STRING = "Painless";
        }
        if (DIFFICULTY_BUFFERED == 2)
        {
            DIFFICULTY_BUFFERED_STRING = "Scratches";
        }
        if (DIFFICULTY_BUFFERED == 3)
        {
            DIFFICULTY_BUFFERED_STRING = "Bloody";
        }

        // GetKeyUp fires once per key release; the key is ignored while the controls screen is up,
        // and any toggle also closes the inventory through MOVER.INVENTORY.
        if (Input.GetKeyUp("q") && !mostrar_comandos) // TECLA PARA LIGAR E DESLIGAR O MINIMAPA.
        {
            MINIMAP_TRUE = !MINIMAP_TRUE;
            MOVER.INVENTORY = false;
            if (MINIMAP_TRUE == false)
            {
                // The closing sound plays when the toggle turned the map off, the opening sound
                // when it turned it on.
                Instantiate(som_mapa_fechando, transform.position, transform.rotation);
            }
            if (MINIMAP_TRUE == true)
            {
                Instantiate(som_mapa_abrindo, transform.position, transform.rotation);
            }
        }

        // The three checks never disagree: with MINIMAP_TRUE true, menu false and the controls
        // screen gone the map shows; with the flag off or the menu up it hides; while the controls
        // screen is up and the flag is on, the active state is left as it was.
        if (MINIMAP_TRUE == true && Cenario_01.menu == false && mostrar_comandos == false) // Ativa o mapa caso nao esteja no menu.
        {
            MINIMAP.active = true;
        }
        if (MINIMAP_TRUE == false) // Desativa o mapa.
        {
            MINIMAP.active = false;
        }
        if (MINIMAP_TRUE == true && Cenario_01.menu == true) // Desativa o mapa caso esteja no menu.
        {
            MINIMAP.active = false;
        }
        // CONTROLAR READYS.
       if (pode_wave_1 == true)
        {
            // Avisa a wave 1 para todos os objetos.
            foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
            {
                // Broadcast once at the first Update of the session and again on the Update after
                // WAVE_1_RPC sets pode_wave_1 back to true.
                z.SendMessage("WAVE_01", SendMessageOptions.DontRequireReceiver);
            }
            // Cleared so WAVE_01 is not sent every frame.
            pode_wave_1 = false;
        }

       
    }


    // NUMERO QUE VAI APARECER NA TELA.
	public void OnGUI()
	{
        // OnGUI can run several times per frame, once per GUI event; GUI.Button returns true only
        // during the click event, so the click actions below run once per click.
        GUI.skin = box_inventory;

        GUI.skin = skin_comandos;
        // The controls screen stays up until its OK button clears mostrar_comandos.
        if (mostrar_comandos == true && Cenario_01.menu == false)
        {
            // For a 1920x1080 screen and a 512x256 texture, x is 960-256=704 and y is
            // 540-128-300=112.
            GUI.DrawTexture(new Rect(Screen.width / 2 - textura_arena.width / 2, Screen.height / 2 - textura_arena.height / 2 - 300, textura_arena.width, textura_arena.height), textura_arena);
            GUI.DrawTexture(new Rect(Screen.width / 2 - textura_comandos.width / 2, Screen.height / 2 - textura_comandos.height / 2, textura_comandos.width, textura_comandos.height), textura_comandos);
            if (pode_aparecer_botao_ok == true)
            {
                // The box is drawn at the same rectangle as the button below, layering two skinned
                // elements; the offset works out to half the screen height plus 135, so 675 on a
                // 1080-pixel screen.
                GUI.Box(new Rect(Screen.width / 2 - 150 + 7, Screen.height / 2 - 300 + 410 + 25, 300, 50), "OK");

            }
            // Short-circuit evaluation means the button is not even drawn until
            // pode_aparecer_botao_ok is set at the end of Start.
            if (pode_aparecer_botao_ok == true && GUI.Button(new Rect(Screen.width / 2 - 150 + 7, Screen.height / 2 - 300 + 410 + 25, 300, 50), "OK"))
            {
                // Turns off the grayscale effect that the defeat window turns on.
                camera_player.GetComponent<GrayscaleEffect>().enabled = false;

                GetComponent<AudioSource>().PlayOneShot(som_botao_01);
                // The red fade and the broadcasts below take the scene from the menu look to the
                // arena look: no blur, no rays, wider field of view, lights and Esc allowed.
                Instantiate(fade_red, transform.position, transform.rotation);
                // Desativar o blur para todo mundo.
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);

                }
                // Deixar o RAYS desativado quando o jogador entra.
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("desativar_RAYS", SendMessageOptions.DontRequireReceiver);

                }

                // Aumentar FOV todo mundo.
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("MUDAR_FIELD_OF_VIEW", SendMessageOptions.DontRequireReceiver);

                }
                // PODE LIGAR A LUZ DO CENARIO.
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("PODE_LIGAR_LUZES_CENARIO", SendMessageOptions.DontRequireReceiver);

                }
                // Pode apertar esc no jogo.
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("mensagem_pode_apertar_esc_in_game", SendMessageOptions.DontRequireReceiver);

                }

                // Welcome and both applause sounds spawn together at this object's position.
                Instantiate(som_welcome, transform.position, transform.rotation);

                Instantiate(som_PALMAS_1, transform.position, transform.rotation);
                Instantiate(som_PALMAS_2, transform.position, transform.rotation);

                // Multiplayer, and the case where neither multiplayer nor singleplayer is set,
                // both get YOU_ARE_AN_INOCENT; singleplayer gets YOU_ARE_A_PRISONER, and if both
                // flags were true both messages would go out.
                if (criar_conectar.MULTIPLAYER_PARTIDA == true)
                {
                    // Inocentes em multiplayer.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("YOU_ARE_AN_INOCENT", SendMessageOptions.DontRequireReceiver);

                    }
                }
                if (criar_conectar.MULTIPLAYER_PARTIDA == false && criar_conectar.SINGLEPLAYER_PARTIDA == false)
                {
                    // Inocentes em cash game.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("YOU_ARE_AN_INOCENT", SendMessageOptions.DontRequireReceiver);

                    }
                }
                if (criar_conectar.SINGLEPLAYER_PARTIDA == true)
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("YOU_ARE_A_PRISONER", SendMessageOptions.DontRequireReceiver);

                    }
                }

                // Map numbers 1 to 8 each pick one arena message; any other value sends none of
                // them.
                if (map == 1) //Map RED ARENA.
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_RED_ARENA", SendMessageOptions.DontRequireReceiver);

                    }
                }

                if (map == 2) //Map BLOODY GRASS
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_BLOODY_GRASS", SendMessageOptions.DontRequireReceiver);

                    }
                }

                if (map == 3) //Map LASER FIELD.
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_LASER_FIELD", SendMessageOptions.DontRequireReceiver);

                    }
                }
                if (map == 4) //Map DUNGEON.
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_DUNGEON", SendMessageOptions.DontRequireReceiver);

                    }
                }
                if (map == 5) //Map SCRAP YARD.
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_SCRAPYARD", SendMessageOptions.DontRequireReceiver);

                    }
                }
                if (map == 6) //Map RED ICE.
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_RED_ICE", SendMessageOptions.DontRequireReceiver);

                    }
                }
                if (map == 7) //Map FLESH PIECES.
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_FLESH_PIECES", SendMessageOptions.DontRequireReceiver);

                    }
                }
                if (map == 8) //Map FUNNY RED.
                {
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("arena_FUNNY_RED", SendMessageOptions.DontRequireReceiver);

                    }
                }
                // The ready buttons appear seven seconds later; clearing mostrar_comandos on the
                // next line hides this screen on later GUI passes.
                StartCoroutine(FUNCAO_pode_mostrar_readys());
                mostrar_comandos = false;
            }
        }
        GUI.skin = box_inventory;
        // The timer shows only during a network session and only when no menu, defeat window,
        // controls screen or inventory is up.
        if (Cenario_01.menu == false && VOCE_PERDEU == false && mostrar_comandos == false && MOVER.INVENTORY == false)
        {
            if (Network.isServer || Network.isClient)
            {
                // Print the Timer.
                GUI.skin = skin_timer;
                // The same number is drawn twice at the same rectangle with two skins, one over
                // the other.
                GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height - 100, 200, 100), string.Empty + timer);

                GUI.skin = skin_timer2;
                GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height - 100, 200, 100), string.Empty + timer);
            }
        }
        if (Cenario_01.menu == false && VOCE_PERDEU == false && mostrar_comandos == false && MOVER.INVENTORY == false)
        {
            // PRINTANDO FIM DE TORNEIO.
            if (TOURNAMENT_FINISHED==true)
            {
               
            }
            // One victory window per difficulty, selected by the flags that the victory RPCs set
            // on every peer.
            if (win_dificuldade_1==true)
            {
                GUI.skin = skin_dados_player_perdeu;
                GUI.Box(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 250, 400, 500), "Congratulations\n"+
                "You have survived the tournament\n"+
                "(+500 Rank Points)"
                );
                // Botão para fechar.
                GUI.skin = skin_comandos;
              
                // The vertical offset sums to half the screen height plus 60, so 600 on a
                // 1080-pixel screen.
                GUI.Box(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 95-50 + 10+50+10+10+110+15, 380, 50), "Main Menu");
   
                // The Main Menu click disconnects, removes the blur, goes to the menu and plays
                // the click sound; because the broadcast reaches this object too, on the host
                // mensagem_desconectar_servidor removes this view's buffered RPCs and
                // network-destroys this object.
                if (GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 95-50 + 10 + 50 + 10 + 10 + 110 + 15, 380, 50), "Main Menu"))
				{
                    // Desconectar do servidor.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);

                    }

                    // Desativar o blur para todo mundo.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);

                    }

                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("funcao_ir_menu", SendMessageOptions.DontRequireReceiver);

                    }
                    GetComponent<AudioSource>().PlayOneShot(som_botao_01);
				}
            }
            // Same window and button as difficulty 1, with the +1000 text.
            if (win_dificuldade_2 == true)
            {
                GUI.skin = skin_dados_player_perdeu;
                GUI.Box(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 250, 400, 500), "Congratulations\n" +
                "You have survived the tournament\n" +
                "(+1000 Rank Points)"
                );
                // Botão para fechar.
                GUI.skin = skin_comandos;

                GUI.Box(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 95 - 50 + 10 + 50 + 10 + 10 + 110 + 15, 380, 50), "Main Menu");

                if (GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 95 - 50 + 10 + 50 + 10 + 10 + 110 + 15, 380, 50), "Main Menu"))
                {
                    // Desconectar do servidor.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);

                    }

                    // Desativar o blur para todo mundo.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);

                    }

                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("funcao_ir_menu", SendMessageOptions.DontRequireReceiver);

                    }
                    GetComponent<AudioSource>().PlayOneShot(som_botao_01);
                }
            }
            // Same window and button as difficulty 1, with the +2000 text.
            if (win_dificuldade_3 == true)
            {
                GUI.skin = skin_dados_player_perdeu;
                GUI.Box(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 250, 400, 500), "Congratulations\n" +
                "You have survived the tournament\n" +
                "(+2000 Rank Points)"
                );
                // Botão para fechar.
                GUI.skin = skin_comandos;

                GUI.Box(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 95 - 50 + 10 + 50 + 10 + 10 + 110 + 15, 380, 50), "Main Menu");

                if (GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 95 - 50 + 10 + 50 + 10 + 10 + 110 + 15, 380, 50), "Main Menu"))
                {
                    // Desconectar do servidor.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);

                    }

                    // Desativar o blur para todo mundo.
                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);

                    }

                    foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                    {
                        i.SendMessage("funcao_ir_menu", SendMessageOptions.DontRequireReceiver);

                    }
                    GetComponent<AudioSource>().PlayOneShot(som_botao_01);
                }
            }
        }
		// The defeat window is shown only while its own flag pode_mandar_mensagem_YOU_LOST is true.
		// It also turns on the grayscale effect every GUI pass while shown.
		if(VOCE_PERDEU == true && Cenario_01.menu == false &&  mostrar_janelas_hints == true && pode_mandar_mensagem_YOU_LOST == true ) // LIDAR COM PLAYER KILLED.
		{

            // Turned on each GUI pass while the window is up; the OK button of the controls screen
            // is the place that turns it off.
            camera_player.GetComponent<GrayscaleEffect>().enabled = true;    // Ativa o efeito.

            // Janela sombra.
            GUI.skin = skin_dados_player_perdeu;
            // Shadow box from 100 pixels below the message window's top down a full screen height.
            GUI.Box(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 250+100, 400, Screen.height), string.Empty);

            // Janela mensagem do you lost.
            GUI.skin = skin_mensagens;
            // Message window 400x500 centered around the screen middle.
            GUI.Box(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 250, 400, 500), "Time is\nover!\n"+
                "\nDefeated");
            
            // Botão para fechar.
			if(GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 25+225 , 400, 50),"Main Menu"))
			{

				// The button sits at half the screen height plus 200, below the message window's
				// center.
				Instantiate(som_botao_objeto, transform.position, transform.rotation);

                // Desconectar do servidor.
                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("mensagem_desconectar_servidor", SendMessageOptions.DontRequireReceiver);

                }

				// Desativar o blur para todo mundo.
				foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
				{
					i.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);

				}

                foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
                {
                    i.SendMessage("funcao_ir_menu", SendMessageOptions.DontRequireReceiver);

                }
                foreach(GameObject i in FindObjectsOfType(typeof(GameObject)))
				{
					// Sent after the menu broadcast, to every object that handles
					// funcao_pode_fechar_jogo_false.
					i.SendMessage("funcao_pode_fechar_jogo_false",SendMessageOptions.DontRequireReceiver);

				}

				// Clearing this hides the defeat window on later passes, since the block needs it
				// true.
				mostrar_janelas_hints = false;
			}
			// Spawns the defeated animation on the first pass only.
			if (pode_instanciar_obj_defeated == true)
			{
				Instantiate(obj_defeated, transform.position, transform.rotation);  // OBJ_DEFEATED GG
				pode_instanciar_obj_defeated = false;
			}
		}
		// Kick and ready buttons are drawn only on the peer that owns this NetworkView.
		if (GetComponent<NetworkView>().isMine)  // Se for host printar isso.
		{
            GUI.skin = skin_kick;
            // Shown only while the menu is open and at least one peer is connected.
            if (Cenario_01.menu == true && Network.connections.Length > 0) // botao para kickar os players connectados.
            {
                if (GUI.Button(new Rect(10, 10, 300, 50), "Kick Players") && Network.connections.Length > 0)
                {
                    // Closes connection 0 and, when more than one exists, connection 1, with
                    // disconnection notices sent; any further connections are left open.
                    Network.CloseConnection(Network.connections[0], true);
                    if (Network.connections.Length > 1)
                    {
                        Network.CloseConnection(Network.connections[1], true);
                    }
                    GetComponent<AudioSource>().PlayOneShot(som_botao_01);
                }

            }

			GUI.skin = skin_mensagens;
			// Ready buttons are hidden while the minimap is open or any menu, defeat window,
			// controls screen or inventory is up, and before the seven-second delay after OK.
			if (Cenario_01.menu == false && VOCE_PERDEU == false && mostrar_comandos == false && MOVER.INVENTORY == false 
				&& MINIMAP_TRUE == false && pode_mostrar_readys == true)
			{
				// Wave_01.
				if (wave_01 == true && zombie_spawn.zombies_killed <= zombie_spawn.zombies_quantity_wave_1)
				{
					// Wave 1 shows while kills are at most the wave 1 quantity; each later wave
					// shows while kills are at or above the previous wave's quantity and below its
					// own, so with quantities 10 and 25, 12 kills selects wave 2.
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*1"))
					{
						// Enviar a mensagem para o jogador para retirar a mensagem READY que tinha antes
						GetComponent<NetworkView>().RPC("game_started", RPCMode.AllBuffered, null);
						// next_round goes to all peers, but only the owner increments round; the
						// others get it through serialization.
						GetComponent<NetworkView>().RPC("next_round", RPCMode.All, null);
						// Buffered so a peer that joins later still runs WAVE_1_RPC, while the
						// sound RPC is not buffered.
						GetComponent<NetworkView>().RPC("WAVE_1_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_1_RPC", RPCMode.All, null);
                        wave_01 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);
						// Ten seconds later ENVIAR_RPC_PLATAFORMA_COMPLETA sends the buffered
						// platform RPC.
						StartCoroutine(ENVIAR_RPC_PLATAFORMA_COMPLETA());
					}  
				}
				// Wave_02.
				if (wave_02 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_1 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_2)
				{
					// Sent when the wave 2 range is first reached, before the button is clicked,
					// and only once thanks to pode_credit_2.
					if (pode_credit_2 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_2 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*2"))
					{
                        // This SendMessage runs only on this peer; the other peers get the wave
                        // through the RPCs below.
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_02", SendMessageOptions.DontRequireReceiver);

                        }

                        // WAVE_2_RPC only acts on the server, setting STRIPERS_ON after five
                        // seconds.
                        GetComponent<NetworkView>().RPC("WAVE_2_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_2_RPC", RPCMode.All, null);
                        
                        wave_02 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);

					}
				}
				// Wave_03.
				if (wave_03 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_2 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_3)
				{
					if (pode_credit_3 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_3 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*3"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_03", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_3_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_3_RPC", RPCMode.All, null);
                        
                        wave_03 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);

					}
				}
				// Wave_04.
				if (wave_04 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_3 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_4)
				{
					if (pode_credit_4 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_4 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*4"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_04", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_4_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_4_RPC", RPCMode.All, null);

                        wave_04 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);
					}
				}
				// Wave_05.
				if (wave_05 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_4 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_5)
				{
					if (pode_credit_5 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_5 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*5"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_05", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_5_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_5_RPC", RPCMode.All, null);

                        wave_05 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);
					}
				}
				// Wave_06.
				if (wave_06 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_5 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_6)
				{
					if (pode_credit_6 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_6 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*6"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_06", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_6_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_6_RPC", RPCMode.All, null);

                        wave_06 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);
					}
				}
				// Wave_07.
				if (wave_07 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_6 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_7)
				{
					if (pode_credit_7 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_7 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*7"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_07", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_7_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_7_RPC", RPCMode.All, null);
                        
                        wave_07 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);

					}
				}
				// Wave_08.
				if (wave_08 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_7 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_8)
				{
					if (pode_credit_8 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_8 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*8"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_08", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_8_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_8_RPC", RPCMode.All, null);
                        
                        wave_08 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);
					}
				}
				// Wave_09.
				if (wave_09 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_8 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_9)
				{
					if (pode_credit_9 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_9 = false;
					}
					GUI.skin = skin_round;
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nround\n*9"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_09", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_9_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_9_RPC", RPCMode.All, null);
                        
                        wave_09 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);

					}
				}
				// Wave_10.
				if (wave_10 == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_9 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_10)
				{
					if (pode_credit_10 == true)
					{
						GetComponent<NetworkView>().RPC("CREDIT_CONCEIVED", RPCMode.All, null);
						STRIPERS_ON = 0;
						pode_credit_10 = false;
					}
					GUI.skin = skin_round;
					// Wave 10 is labelled as the last round.
					if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2 - Screen.height / 2.5f, 150, 150), "ready\nfor\nlast\nround"))
					{
                        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
                        {
                            z.SendMessage("WAVE_10", SendMessageOptions.DontRequireReceiver);

                        }
                        GetComponent<NetworkView>().RPC("WAVE_10_RPC", RPCMode.AllBuffered, null);
                        GetComponent<NetworkView>().RPC("SOM_READY_WAVE_10_RPC", RPCMode.All, null);
                        
                        wave_10 = false;
						GetComponent<AudioSource>().PlayOneShot(som_botao_01);
					}
				}
				// GAME FINISHED.
				if (wave_GAME_FINISHED == true && zombie_spawn.zombies_killed >= zombie_spawn.zombies_quantity_wave_10 && zombie_spawn.zombies_killed < zombie_spawn.zombies_quantity_wave_GAME_FINISHED)
				{
					// Once kills pass the wave 10 quantity, the host's difficulty 1, 2 or 3 picks
					// which victory RPC is sent; other difficulty values send nothing, and
					// pode_credit_GAME_FINISHED limits this to one send.
					if (criar_conectar.DIFFICULTY == 1 && pode_credit_GAME_FINISHED == true)
					{
						Debug.Log("END GAME");
						GetComponent<NetworkView>().RPC("VICTORY_RPC_DIFICULDADE_1", RPCMode.All, null);
						GetComponent<NetworkView>().RPC("RPC_TOURNAMENT_FINISHED", RPCMode.AllBuffered, null);
						// Set on the host right away; clients receive it through the serialized
						// stream.
						STRIPERS_ON = 1;
						pode_credit_GAME_FINISHED = false;

					}
					// Same as difficulty 1 but with the +1000 victory RPC.
					if (criar_conectar.DIFFICULTY == 2 && pode_credit_GAME_FINISHED == true)
					{
						GetComponent<NetworkView>().RPC("VICTORY_RPC_DIFICULDADE_2", RPCMode.All, null);
						GetComponent<NetworkView>().RPC("RPC_TOURNAMENT_FINISHED", RPCMode.AllBuffered, null);
						STRIPERS_ON = 1;
						pode_credit_GAME_FINISHED = false;

					}
					// Same as difficulty 1 but with the +2000 victory RPC.
					if (criar_conectar.DIFFICULTY == 3 && pode_credit_GAME_FINISHED == true)
					{
						GetComponent<NetworkView>().RPC("VICTORY_RPC_DIFICULDADE_3", RPCMode.All, null);
						GetComponent<NetworkView>().RPC("RPC_TOURNAMENT_FINISHED", RPCMode.AllBuffered, null);
						STRIPERS_ON = 1;
						pode_credit_GAME_FINISHED = false;

					}
				}
			}
			GUI.skin = skin_mensagens;
		}
	}
    public IEnumerator ENVIAR_RPC_PLATAFORMA_COMPLETA()
    {
        // Started by the wave 1 ready button; the buffered RPC after this wait clears
        // modulos.pode_animar_wave_1 on every peer, including ones that join later.
        yield return new WaitForSeconds(10);
        GetComponent<NetworkView>().RPC("ANIMACAO_PLATAFORMA_COMPLETA", RPCMode.AllBuffered, null);
    }
    public IEnumerator FUNCAO_pode_mostrar_readys()
    {
        // Started by the OK button; after seven seconds the ready buttons may draw.
        yield return new WaitForSeconds(7);
        pode_mostrar_readys = true;
    
    }
	/// <summary>
	/// Stops timer_segundo_1 from counting, which freezes both timers.
	/// </summary>
	public void gg()
	{
		estou_gg = true;
	}
	/// <summary>
	/// Called once per second by the InvokeRepeating set up in game_started; for example
	/// timer_GLOBAL 3600 becomes 3601 and is saved at once, so the total survives a crash or quit.
	/// </summary>
	public void timer_segundo_1()
	{
		if (estou_gg == false)
		{
			timer++;
            timer_GLOBAL++;  // TIMER GLOBAL
            PlayerPrefs.SetInt("pref_timer_GLOBAL", timer_GLOBAL);  // SALVAR TODOS OS SEGUNDOS !!!!!!!
		}
	}
	// ROUND FUNCTIONS.
	[RPC]
	public void next_round()
	{
		// Only the owner changes round, so all peers follow one counter through
		// OnSerializeNetworkView.
		if (GetComponent<NetworkView>().isMine)
		{
			round++;
		}
	}

    [RPC]
    public IEnumerator RPC_TOURNAMENT_FINISHED()
    {
        // The broadcasts happen at once; TOURNAMENT_FINISHED becomes true only after the
        // one-second wait.
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("MSG_TOURNAMENT_FINISHED", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("FIELD_OF_VIEW_END_GAME", SendMessageOptions.DontRequireReceiver);

        }
        yield return new WaitForSeconds(1);
        // The end-of-tournament check in OnGUI reads this flag.
        TOURNAMENT_FINISHED = true;
        

    }

    [RPC]
    public void you_win()
    {
        // Cleared again by mensagem_you_win_false and by OnDisconnectedFromServer.
        you_win_var = true;
    }
    // -------------------------------------------

    public void mensagem_desconectar_servidor()
    {
        // This method also receives the disconnect broadcasts this class sends; on the server it
        // removes this view's buffered RPCs, so late joiners no longer get them, then destroys the
        // object across the network; on a client it does nothing.
        if (Network.isServer) // se o host desconectar o jogo, remove o objeto da rede.
        {
            Network.RemoveRPCs(gameObject.GetComponent<NetworkView>().viewID);
            Network.Destroy(gameObject);
        }
    }

	// Inicia a partida para todos os jogadores.
	[RPC]
	public void game_started()
	{
		// Only the server sets the static flag; every peer plays the start sound and starts the
		// timer.
		if(Network.isServer)
		game_started_true = true;   // A partida começa. TRUE.
		
		Instantiate(som_iniciou_partida, transform.position, transform.rotation);

        // The first timer_segundo_1 call comes one second after this, then one every second.
        InvokeRepeating("timer_segundo_1", 1, 1);
	}
    [RPC]
    public void ANIMACAO_PLATAFORMA_COMPLETA()
    {
        // Sent buffered ten seconds after the wave 1 ready button.
        modulos.pode_animar_wave_1 = false;
    }
    // -------------------------------------------
    // ROUND 1 FUNCTIONS.
    [RPC]
	public void CREDIT_CONCEIVED()
	{
		// Runs on every peer each time a new wave's kill range is first reached.
		foreach(GameObject b in FindObjectsOfType(typeof(GameObject)))
			{
				b.SendMessage("choice_mais_1", SendMessageOptions.DontRequireReceiver);

			}
		
		foreach(GameObject b in FindObjectsOfType(typeof(GameObject)))
			{
				b.SendMessage("DIMINUIR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

			}
	}
    [RPC]
    public void VICTORY_RPC_DIFICULDADE_1()
    {
        
        Instantiate(som_thank_you, transform.position, transform.rotation);
        // The saved value is the rank loaded in Start plus 500; with RANK_POINTS 1200 the pref
        // becomes 1700, and a second call would still write 1700 because the field is not updated.
        PlayerPrefs.SetInt("RANK_POINTS_PREF", RANK_POINTS + 500);
        // Adds one to the tournaments count loaded in Start.
        PlayerPrefs.SetInt("TOURNAMENTS_WON_PREF", TOURNAMENTS_WON + 1);

        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
        {
            z.SendMessage("VICTORY_RPC_DIFICULDADE_1_MENSAGEM", SendMessageOptions.DontRequireReceiver);

        }


        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
        {
            z.SendMessage("VICTORY_RPC_DIFICULDADE_1_MENSAGEM_POINTS_ADDED", SendMessageOptions.DontRequireReceiver);

        }
        // Makes OnGUI show the difficulty 1 victory window.
        win_dificuldade_1 = true;
    }
    [RPC]
    public void VICTORY_RPC_DIFICULDADE_2()
    {

        Instantiate(som_thank_you, transform.position, transform.rotation);
        // Saves the rank loaded in Start plus 1000.
        PlayerPrefs.SetInt("RANK_POINTS_PREF", RANK_POINTS + 1000);
        PlayerPrefs.SetInt("TOURNAMENTS_WON_PREF", TOURNAMENTS_WON + 1);

        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
        {
            z.SendMessage("VICTORY_RPC_DIFICULDADE_2_MENSAGEM", SendMessageOptions.DontRequireReceiver);

        }


        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
        {
            z.SendMessage("VICTORY_RPC_DIFICULDADE_2_MENSAGEM_POINTS_ADDED", SendMessageOptions.DontRequireReceiver);

        }
        // Makes OnGUI show the difficulty 2 victory window.
        win_dificuldade_2 = true;
    }
    [RPC]
    public void VICTORY_RPC_DIFICULDADE_3()
    {

        Instantiate(som_thank_you, transform.position, transform.rotation);
        // Saves the rank loaded in Start plus 2000.
        PlayerPrefs.SetInt("RANK_POINTS_PREF", RANK_POINTS + 2000);
        PlayerPrefs.SetInt("TOURNAMENTS_WON_PREF", TOURNAMENTS_WON + 1);

        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
        {
            z.SendMessage("VICTORY_RPC_DIFICULDADE_3_MENSAGEM", SendMessageOptions.DontRequireReceiver);

        }


        foreach (GameObject z in FindObjectsOfType(typeof(GameObject)))
        {
            z.SendMessage("VICTORY_RPC_DIFICULDADE_3_MENSAGEM_POINTS_ADDED", SendMessageOptions.DontRequireReceiver);

        }
        // Makes OnGUI show the difficulty 3 victory window.
        win_dificuldade_3 = true;
    }

    [RPC]
	public IEnumerator WAVE_1_RPC()
	{
		// On the server, wave is set at once and the lines after this block wait five seconds; on
		// clients they run immediately.
		if (Network.isServer)
		{
            wave = 1;
			yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1;
			
		}
		foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
		{
			// Sent on every peer once the server-only wait, if any, has passed.
			i.SendMessage("mensagem_pode_fome_sede", SendMessageOptions.DontRequireReceiver);
		
		}
        Debug.Log("PODE WAVE 1");
        // Setting pode_wave_1 true makes Update broadcast WAVE_01 again on its next frame; the
        // other pode_wave flags are cleared.
        pode_wave_1 = true;
        pode_wave_2 = false;
        pode_wave_3 = false;
        pode_wave_4 = false;
        pode_wave_5 = false;
        pode_wave_6 = false;
        pode_wave_7 = false;
        pode_wave_8 = false;
        pode_wave_9 = false;
        pode_wave_10 = false;
        pode_wave_GAME_FINISHED = false;
	}
    [RPC]
    public IEnumerator SOM_READY_WAVE_1_RPC()
    {
        
        // Runs on every peer, since the ready button sends it with RPCMode.All; after one second
        // it notifies the round, raises music volume and plays the announcement with applause.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_1", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);
    }
    // -------------------------------------------
    // ROUND 2 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_2_RPC()
	{
		// Only the server acts; clients see the new STRIPERS_ON value through the serialized
		// stream.
		if(Network.isServer)
		{
			yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            
			STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
		}
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_2_RPC()
    {
        // Same sequence as round 1 with the round 2 notification and sound.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_2", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_2, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 3 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_3_RPC()
	{
		// Server-only five-second delay before the lights, as in round 2.
		if(Network.isServer)
		{
			yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
			STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_3_RPC()
    {
        // Round 3 notification, music volume and sounds after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_3", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_3, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 4 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_4_RPC()
	{
		// Server-only five-second delay before the lights.
		if(Network.isServer)
		{
            yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_4_RPC()
    {
        // Round 4 notification and sounds after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_4", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_4, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 5 FUNCTIONS.
   [RPC]
	public IEnumerator 	WAVE_5_RPC()
	{
		// Server-only five-second delay before the lights.
		if(Network.isServer)
		{
            yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_5_RPC()
    {
        // Round 5 notification and sounds after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_5", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_5, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 6 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_6_RPC()
	{
		// Server-only five-second delay before the lights.
		if(Network.isServer)
		{
            yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_6_RPC()
    {
        // Round 6 notification and sounds after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_6", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_6, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 7 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_7_RPC()
	{
		// Server-only five-second delay before the lights.
		if(Network.isServer)
		{
            yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_7_RPC()
    {
        // Round 7 notification and sounds after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_7", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_7, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 8 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_8_RPC()
	{
		// Server-only five-second delay before the lights.
		if(Network.isServer)
		{
            yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_8_RPC()
    {
        // Round 8 notification and sounds after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_8", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_8, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 9 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_9_RPC()
	{
		// Server-only five-second delay before the lights.
		if(Network.isServer)
		{
            yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_9_RPC()
    {
        // Round 9 notification and sounds after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_9", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_9, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    // ROUND 10 FUNCTIONS.
    [RPC]
	public IEnumerator 	WAVE_10_RPC()
	{
		// Server-only five-second delay before the lights.
		if(Network.isServer)
		{
            yield return new WaitForSeconds(5); //ESPERA 5 SEGUNDOS PARA ATIVAR AS LUZES.
            STRIPERS_ON = 1; // TO DEPOIS DE 5 SEGUNDOS PARA PASSIR O CREDITO DE PILOTO.
        }
	}

    [RPC]
    public IEnumerator SOM_READY_WAVE_10_RPC()
    {
        // Round 10 notification with the last-round sound and applause after one second.
        yield return new WaitForSeconds(1);
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("NOTIFICATION_ROUND_10", SendMessageOptions.DontRequireReceiver);

        }
        foreach (GameObject i in FindObjectsOfType(typeof(GameObject)))
        {
            i.SendMessage("AUMENTAR_VOLUME_MUSICAS", SendMessageOptions.DontRequireReceiver);

        }
        Instantiate(som_wave_LAST, transform.position, transform.rotation);
        Instantiate(som_PALMAS_1, transform.position, transform.rotation);
        Instantiate(som_PALMAS_2, transform.position, transform.rotation);

    }
    // -------------------------------------------
    public void OnSerializeNetworkView (BitStream stream, NetworkMessageInfo info)
	{
		// The writer, which is the view's owner, and the readers must handle the seven values in
		// the same order: round, partida_encerrada, map, dificuldade_host, wave, STRIPERS_ON,
		// DIFFICULTY_BUFFERED; adding or moving one means changing both branches.
		int round_serialize=0, partida_encerrada_serialize=0, map_serialize=0, dificuldade_host_serialize=2;
        int wave_serialize = 0;

        int STRIPERS_ON_serialize = 0;

        int DIFFICULTY_BUFFERED_serialize = 1;
		
		// Locals are filled from the fields and passed by ref, since Serialize works on variables
		// rather than fields or statics.
		if(stream.isWriting)
		{
			round_serialize = round;
			stream.Serialize (ref round_serialize);
			
			partida_encerrada_serialize = partida_encerrada;
			stream.Serialize (ref partida_encerrada_serialize);
			
			map_serialize = map;
			stream.Serialize (ref map_serialize);

			dificuldade_host_serialize = dificuldade_host;
			stream.Serialize (ref dificuldade_host_serialize);

            wave_serialize = wave;
            stream.Serialize(ref wave_serialize);

            STRIPERS_ON_serialize = STRIPERS_ON;
            stream.Serialize(ref STRIPERS_ON_serialize);

            DIFFICULTY_BUFFERED_serialize = DIFFICULTY_BUFFERED;
            stream.Serialize(ref DIFFICULTY_BUFFERED_serialize);

		}
		else
		{
			// On receiving peers each Serialize call fills the local, which then overwrites the
			// field, so the owner's values win.
			stream.Serialize(ref round_serialize);
			round = round_serialize;
			
			stream.Serialize(ref partida_encerrada_serialize);
			partida_encerrada = partida_encerrada_serialize;

			stream.Serialize(ref map_serialize);
			map= map_serialize;

			stream.Serialize(ref dificuldade_host_serialize);
			dificuldade_host = dificuldade_host_serialize;

            stream.Serialize(ref wave_serialize);
            wave = wave_serialize;

            stream.Serialize(ref STRIPERS_ON_serialize);
            STRIPERS_ON = STRIPERS_ON_serialize;

            stream.Serialize (ref DIFFICULTY_BUFFERED_serialize);
            DIFFICULTY_BUFFERED = DIFFICULTY_BUFFERED_serialize;
		}
	}

	// DISCONNECT FROM SERVER.
	public void OnDisconnectedFromServer (NetworkDisconnection info)
	{
        // Both branches clear the win flag, whichever role this peer had.
        if (Network.isServer)
        {
            you_win_var = false;

        }
		if (Network.isClient)
		{
			you_win_var = false;

		}
	}
	/// <summary>
	/// Message receiver that clears the static win flag.
	/// </summary>
	public void mensagem_you_win_false()
	{
		you_win_var = false;
	}  // EU NÃO GANHEI.
    [RPC]
	public void Player_Disconnect_Mensagem()
	{
		// Runs on every peer when the host sends it from OnPlayerDisconnected.
		Instantiate(player_dc_obj, transform.position, transform.rotation); 
	}  // MANDA A MENSAGEM DE DISCONNECTED
    [RPC]
	public void Player_Connected_Mensagem()
	{
		// Runs on every peer when the host sends it from OnPlayerConnected.
		Instantiate(player_connected_obj, transform.position, transform.rotation); 
	} // MANDA A MENSAGEM DE JOGADOR CONECTADO.
	// The host sends the two notices above when a player joins or leaves its game.
	public void OnPlayerConnected(NetworkPlayer player)
	{
		// Unity calls this on the server when a player connects, so the notice comes from the
		// host.
		GetComponent<NetworkView>().RPC("Player_Connected_Mensagem", RPCMode.All, null);
	}
	public void OnPlayerDisconnected(NetworkPlayer player)
	{
		// Unity calls this on the server when a player disconnects.
		GetComponent<NetworkView>().RPC("Player_Disconnect_Mensagem", RPCMode.All, null);
	}

    [RPC]
    public void points_dificuldade_1()
    {
        // Saves the values loaded in Start plus 100 XP and 50 coins; with 250 XP the pref becomes
        // 350. Difficulty n gives 100n XP and 50n coins.
        PlayerPrefs.SetInt("player_xp_salvo", player_xp + 100);
        PlayerPrefs.SetInt("player_coins_salvo", player_coins + 50);
    }

    [RPC]
    public void points_dificuldade_2()
    {
        // Difficulty 2 adds 200 XP and 100 coins to the values loaded in Start.
        PlayerPrefs.SetInt("player_xp_salvo", player_xp + 200);
        PlayerPrefs.SetInt("player_coins_salvo", player_coins + 100);
    }

    [RPC]
    public void points_dificuldade_3()
    {
        // Difficulty 3 adds 300 XP and 150 coins.
        PlayerPrefs.SetInt("player_xp_salvo", player_xp + 300);
        PlayerPrefs.SetInt("player_coins_salvo", player_coins + 150);
    }

    [RPC]
    public void points_dificuldade_4()
    {
        // Difficulty 4 adds 400 XP and 200 coins.
        PlayerPrefs.SetInt("player_xp_salvo", player_xp + 400);
        PlayerPrefs.SetInt("player_coins_salvo", player_coins + 200);
    }

    [RPC]
    public void points_dificuldade_5()
    {
        // Difficulty 5 adds 500 XP and 250 coins.
        PlayerPrefs.SetInt("player_xp_salvo", player_xp + 500);
        PlayerPrefs.SetInt("player_coins_salvo", player_coins + 250);
    }

    [RPC]
    public IEnumerator build_atual_RPC(string build_do_server_atualizada)
    {
        // The one-second wait places this assignment after Start has set both build fields from
        // the local pref, so Update then compares the host's string with the local one.
        yield return new WaitForSeconds(1);
        Debug.Log("atualizar_build");
        build_do_server = build_do_server_atualizada;
    }

       }
