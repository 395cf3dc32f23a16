/*
 * Runs the main menu scene's immediate-mode GUI and the Unity legacy networking that starts a game
 * from it. Start restores the saved name, address, XP, coins, difficulty and class from
 * PlayerPrefs and resets the shared flags. Update clamps the menu values, keeps the effects and
 * flags in step with the network state, and times out pending connects. OnGUI draws whichever
 * screens the public static bool flags select. Hosting and single player call
 * Network.InitializeServer on port 25104, joining calls Network.Connect, and Unity then invokes
 * OnServerInitialized or OnConnectedToServer, which spawn Player_Instantiate. Other objects are
 * reached by SendMessage broadcasts to every GameObject and through the static flags.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Every button handler calls GetComponent&lt;AudioSource&gt;().PlayOneShot, so the GameObject
/// holding this component must also have an AudioSource.
/// </summary>
[Serializable]
public class criar_conectar : MonoBehaviour
{
    /// <summary>
    /// Start and the YOU button set this to true. While it is true, the Multiplayer, Single Player
    /// and YOU buttons are not drawn. Nothing in this class sets it back to false.
    /// </summary>
    [NonSerialized]
    public static bool customize_char_var;

    /// <summary>
    /// Holds the Time.time of the last accepted Start Game press. It starts at 0, so the first
    /// press is accepted once Time.time exceeds FrequenciaClique, for example after 0.5 seconds of
    /// play.
    /// </summary>
    [NonSerialized]
    public static float UltimoClique;

    /// <summary>
    /// While true, the server list controls are hidden and the version mismatch box is drawn. Only
    /// build_diferente_function changes it.
    /// </summary>
    public bool build_diferente;

    /// <summary>
    /// Start loads it from DIFFICULTY_PREF, the arrow buttons change it without bounds, Update
    /// clamps it to 1..3, and OnServerInitialized uses it to choose which DIFICULDADE message to
    /// broadcast.
    /// </summary>
    [NonSerialized]
    public static int DIFFICULTY = 1;

    /// <summary>
    /// Set by both join paths and cleared on connection, on failure or by the timeout in Update.
    /// While it is true, the "Connecting to server." box is drawn and the list controls are hidden.
    /// </summary>
    [NonSerialized]
    public static bool conectando;

    /// <summary>
    /// An accepted Start Game sets it, which draws "Creating room.". Besides the places that clear
    /// it directly, Update clears it on every frame in which the peer type is server or client.
    /// </summary>
    [NonSerialized]
    public static bool criando_sala;

    /// <summary>
    /// Instance flag that selects the single player setup screen. The Single Player button sets it,
    /// and both Start Game and Back clear it.
    /// </summary>
    public bool criar_single_player;

    /// <summary>
    /// Drives the "Game Over" box. OnDisconnectedFromServer sets it, and the session start paths
    /// and Update's connected block clear it.
    /// </summary>
    public bool desconectou_sevidor;

    /// <summary>
    /// True once a session exists. It hides the main and host screens, turns the sepia effect off,
    /// and stops the connect timeout and the failure coroutines from acting.
    /// </summary>
    [NonSerialized]
    public static bool estou_jogando;

    /// <summary>
    /// True for the 5 seconds of a failure coroutine. It draws the "server is either full or
    /// offline" box and hides the list controls.
    /// </summary>
    [NonSerialized]
    public static bool falha_conectar;

    /// <summary>
    /// Selects the main Multiplayer / Single Player / YOU screen. Every screen change clears it,
    /// and the two Back buttons set it again.
    /// </summary>
    [NonSerialized]
    public static bool menu_single_multiplayer = true;

    /// <summary>
    /// Update reads this to show or hide logo_obj and menu_obj_extra_01. Start clears it, and both
    /// Back buttons set it.
    /// </summary>
    [NonSerialized]
    public static bool mostrar_logo = true;

    /// <summary>
    /// Set to true when a hosted game is started and reset in Start. This class only writes it.
    /// </summary>
    [NonSerialized]
    public static bool MULTIPLAYER_PARTIDA;

    /// <summary>
    /// Selects the server list screen. It stays true during host setup, because the list block also
    /// requires criar_server_dedicado to be false, so leaving host setup returns to the list.
    /// </summary>
    [NonSerialized]
    public static bool multiplayer;

    /// <summary>
    /// Written only while this instance is the server, in Update. On clients it keeps its last
    /// value.
    /// </summary>
    [NonSerialized]
    public static int players_conectados_static;

    /// <summary>
    /// True from the Single Player button until Start Game or Back. It hides the YOU button and
    /// keeps Update from showing the logo.
    /// </summary>
    [NonSerialized]
    public static bool singleplayer;

    /// <summary>
    /// Set to true when a single player game is started and reset in Start. This class only writes
    /// it.
    /// </summary>
    [NonSerialized]
    public static bool SINGLEPLAYER_PARTIDA;

    /// <summary>
    /// Selects the host setup screen. Host Game sets it, and Start Game or that screen's Back
    /// clears it.
    /// </summary>
    public bool criar_server_dedicado;

    /// <summary>
    /// Restored from nome_player_salvo, edited only in the host setup field, and used as the first
    /// part of the name registered with the master server.
    /// </summary>
    public string Player_Name = "Player";

    /// <summary>
    /// Both RegisterHost and RequestHostList use this value, so hosts and clients see each other
    /// only when their values are equal.
    /// </summary>
    public string gameName = "redriskSolravik";

    /// <summary>
    /// Copied from the static estou_jogando every frame, so the value shows on this serialized
    /// instance field.
    /// </summary>
    public bool estou_jogandoDB;
    /// <summary>
    /// Appended after Player_Name and a space to form the registered host name.
    /// </summary>
    public string serverName = "Server Name";
    public string ip_master_server = "127.0.0.1";
    public int port_master_server = 23466;
    public string ip_facilitator = "127.0.0.1";
    public int port_facilitator = 50005;

    /// <summary>
    /// The address the Join Server button connects to. It is restored from ip_customizado_salvo
    /// when a non-empty value was saved, and saved on Join Server and on the multiplayer Back.
    /// </summary>
    public string ip_custom = "127.0.0.1";

    /// <summary>
    /// OnGUI reassigns GUI.skin before each group of controls. Each skin styles every control drawn
    /// after it until the next assignment.
    /// </summary>
    public GUISkin skin_menus_servidor;
    public GUISkin skin_nome_mapa_atual;
    public GUISkin skin_menus_servidor_2;
    public GUISkin skin_menus_servidor_3;
    public GUISkin skin_menus_servidor_4;
    public GUISkin skin_menus_servidor_4_sombra;
    public GUISkin skin_game_over;
    public GUISkin skin_menus_servidor2;
    public GUISkin skin_menus_servidor3;
    public GUISkin skin_you;
    public GUISkin skin_sinais;
    public GUISkin skin_port;
    public GUISkin skin_maps;
    public GUISkin skin_nome_maps;
    public GUISkin skin_IpAdress;
    public GUISkin skin_lista_servidores;
    public GUISkin skin_lista_servidores2;
    public GUISkin skin_dados_player_menu;
    public GUISkin skin_dados_player_menu2;
    public GUISkin skin_generate_world;
    public GUISkin skin_generate_world_2;
    /// <summary>
    /// The prefab passed to Network.Instantiate when a session starts. Start and Update choose it
    /// from HANDGUN_01, MELEE_01 and SNIPER_01.
    /// </summary>
    public GameObject Player_Instantiate;
    public GameObject HANDGUN_01;
    public GameObject MELEE_01;
    public GameObject SNIPER_01;
    public GameObject camera_itens;
    public GameObject desativar_camera_menu;
    /// <summary>
    /// Deactivated by both session start callbacks. Nothing in this class reactivates it.
    /// </summary>
    public GameObject desativar_efeitos_cenario;
    public GameObject ativar_agua;
    public GameObject fade_out_obj;
    /// <summary>
    /// Instantiated locally, not over the network, each time a session starts.
    /// </summary>
    public GameObject fade_azul;
    /// <summary>
    /// Shown only when mostrar_logo is true and neither mode flag is set, and hidden whenever
    /// mostrar_logo is false.
    /// </summary>
    public GameObject logo_obj;
    public GameObject menu_obj_extra_01;
    /// <summary>
    /// Must carry components named "GrayscaleEffect" and "SepiaToneEffect". They are looked up by
    /// string and cast, so a missing one yields null and the following .enabled access throws.
    /// </summary>
    public GameObject cameraOBJ;
    public AudioClip som_botao_1;
    /// <summary>
    /// Played instead of starting a game when the rank points are below the selected map's
    /// threshold.
    /// </summary>
    public AudioClip som_botao_error;
    /// <summary>
    /// Counts the host. Update keeps it in 2..3, and hosting passes this value minus one as the
    /// connection limit.
    /// </summary>
    public int host_numero_players = 3;
    /// <summary>
    /// Derived each frame in Update from DIFFICULTY: 1 "Painless", 2 "Scratches", 3 "Bloody".
    /// </summary>
    public string DIFFICULTY_TEXT = string.Empty;
    /// <summary>
    /// Start loads player_xp and player_coins from PlayerPrefs. This class does not write them
    /// back.
    /// </summary>
    public int player_xp;
    public int player_coins;
    public int player_level;
    /// <summary>
    /// Map index that Update keeps in 1..8. It selects the map name, the hint texts and the rank
    /// threshold checked by Start Game.
    /// </summary>
    public int map_atual = 1;
    public string map_atual_name;
    public Texture2D map_background;
    public Texture2D map_atual_texture;
    public Texture2D map_01;
    public Texture2D map_02;
    public Texture2D map_03;
    public Texture2D map_04;
    public Texture2D map_05;

    /// <summary>
    /// Saved as build_atual, registered as the host comment, and compared by exact string equality
    /// with each listed host's comment before joining.
    /// </summary>
    public string build = "1.0";

    public Ping masterServerPing;

    /// <summary>
    /// Read only in OnServerInitialized, to decide whether the new server is registered with the
    /// master server. Only Host Game sets it to true.
    /// </summary>
    public bool registrar_servidor_no_master_server;

    /// <summary>
    /// A field rather than a local, so the list's scroll offset survives from one OnGUI call to the
    /// next.
    /// </summary>
    public Vector2 scrollPosition = Vector2.zero;

    /// <summary>
    /// The Multiplayer button assigns it before the list screen is first drawn. After that, only
    /// non-empty polls replace it.
    /// </summary>
    public HostData[] hostData;

    public Texture2D checkbox_off;
    public Texture2D checkbox_on;

    public int achievement_difficulty_1;

    public int achievement_difficulty_2;

    public int achievement_difficulty_3;

    public int achievement_difficulty_4;

    public int achievement_difficulty_5;
    /// <summary>
    /// Start and the YOU button activate these decorative objects. Nothing in this class
    /// deactivates them.
    /// </summary>
    public GameObject DECORATIVO_HANDGUN_01_EXTRA;
    public GameObject DECORATIVO_MELEE_01_EXTRA;
    public GameObject DECORATIVO_SNIPER_01_EXTRA;
    public GameObject DECORATIVO_CAMERA;
    public GameObject DECORATIVO_FUMACA;
    /// <summary>
    /// Seconds a connect may stay pending before Update starts Falhou_Ao_Conectar.
    /// </summary>
    public float FrequenciaConectando = 3f;
    /// <summary>
    /// Time.time recorded by both join paths. The timeout in Update measures from it.
    /// </summary>
    private float UltimoConectando;
    /// <summary>
    /// Static fields keep their values across scene loads, so every menu flag is reset here each
    /// time the menu scene starts.
    /// </summary>
    public virtual void Start()
    {
        // Saves this build's version string. The same value is sent as the host comment when
        // registering, and is compared against listed servers before joining.
        PlayerPrefs.SetString("build_atual", build);
        // Makes the pointer visible so the menu buttons can be clicked.
        Cursor.visible = true;
        // The menu starts in character customization. The Multiplayer and Single Player buttons
        // stay hidden until customize_char_var is cleared.
        customize_char_var = true;
        conectando = false;
        estou_jogando = false;
        mostrar_logo = false;
        menu_single_multiplayer = true;
        multiplayer = false;
        singleplayer = false;
        desconectou_sevidor = false;
        criar_server_dedicado = false;
        criar_single_player = false;
        registrar_servidor_no_master_server = false;
        MULTIPLAYER_PARTIDA = false;
        SINGLEPLAYER_PARTIDA = false;
        // Reactivated together with the character customization view that Start opens.
        DECORATIVO_HANDGUN_01_EXTRA.active = true;
        DECORATIVO_MELEE_01_EXTRA.active = true;
        DECORATIVO_SNIPER_01_EXTRA.active = true;
        DECORATIVO_CAMERA.active = true;
        DECORATIVO_FUMACA.active = true;
        int indice;
        int total;
        // FindObjectsOfType returns the active loaded GameObjects. SendMessage with
        // DontRequireReceiver skips objects that lack the method instead of logging an error. The
        // same broadcast pattern is used for every message in this class.
        GameObject[] objetos = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        for (indice = 0, total = objetos.Length; indice < total; indice++)
        {
            GameObject objeto = objetos[indice];
            objeto.SendMessage("mensagem_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
        }

        (cameraOBJ.GetComponent("GrayscaleEffect") as MonoBehaviour).enabled = false;
        // Time.timeScale persists across scene loads and scales both Time.time and WaitForSeconds.
        // Setting it to 1 makes the click delay, the connect timeout and the 5-second waits
        // advance normally.
        Time.timeScale = 1f;
        // An empty or never-saved name falls back to "Player".
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))) Player_Name = PlayerPrefs.GetString("nome_player_salvo");
        if (string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))) Player_Name = "Player";
        // When no non-empty address was saved, ip_custom keeps its Inspector value.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("ip_customizado_salvo"))) ip_custom = PlayerPrefs.GetString("ip_customizado_salvo");
        // A missing key reads as 0, so a stored 0 and an absent key give the same result.
        if (PlayerPrefs.GetInt("player_xp_salvo") != 0) player_xp = PlayerPrefs.GetInt("player_xp_salvo");
        if (PlayerPrefs.GetInt("player_xp_salvo") == 0) player_xp = 0;

        if (PlayerPrefs.GetInt("player_coins_salvo") != 0) player_coins = PlayerPrefs.GetInt("player_coins_salvo");
        if (PlayerPrefs.GetInt("player_coins_salvo") == 0) player_coins = 0;

        // Without a saved preference the difficulty is 1. Update clamps any stored value into
        // 1..3.
        DIFFICULTY = PlayerPrefs.GetInt("DIFFICULTY_PREF", 1);

        // The handgun is the default when PREF_CLASS_PLAYER is missing or unrecognised. Update may
        // later replace it from OBJ_CUSTOMIZACAO_CHAR.Player_Classe_Int.
        Player_Instantiate = HANDGUN_01;
        if (PlayerPrefs.GetString("PREF_CLASS_PLAYER") == "CLASS_PLAYER_HANDGUN_01") Player_Instantiate = HANDGUN_01;
        if (PlayerPrefs.GetString("PREF_CLASS_PLAYER") == "CLASS_PLAYER_MELEE_01") Player_Instantiate = MELEE_01;
        if (PlayerPrefs.GetString("PREF_CLASS_PLAYER") == "CLASS_PLAYER_SNIPER_01") Player_Instantiate = SNIPER_01;
    }

    /// <summary>
    /// Unity calls Update before OnGUI in a frame. The clamped values, names and texts prepared
    /// here are what OnGUI draws, and the flags are brought in line with the actual network state.
    /// </summary>
    public virtual void Update()
    {
        estou_jogandoDB = estou_jogando;
        // The host counts itself in the total. For example, 2 client connections give 3.
        if (Network.isServer) players_conectados_static = Network.connections.Length + 1;
        MonoBehaviour efeito;
        // The sepia effect is on in the menu and off during play, and follows estou_jogando every
        // frame.
        if (estou_jogando)
        {
            efeito = (MonoBehaviour)cameraOBJ.GetComponent("SepiaToneEffect");
            efeito.enabled = false;
        }

        if (!estou_jogando)
        {
            efeito = (MonoBehaviour)cameraOBJ.GetComponent("SepiaToneEffect");
            efeito.enabled = true;
        }

        // While a server or client session exists, all menu and connection flags are forced off
        // each frame. This holds however the session started.
        if (Network.peerType == NetworkPeerType.Server || Network.peerType == NetworkPeerType.Client)
        {
            estou_jogando = true;
            multiplayer = false;
            menu_single_multiplayer = false;
            conectando = false;
            falha_conectar = false;
            criando_sala = false;
            desconectou_sevidor = false;
        }

        // The connect timeout fires once conectando has lasted more than FrequenciaConectando
        // seconds (3 by default) past UltimoConectando, which both join paths set.
        if (conectando && !(Time.time <= FrequenciaConectando + UltimoConectando) && !estou_jogando)
        {
            Debug.Log("ERROR DE NAT");
            // Falhou_Ao_Conectar shows the failure box for 5 seconds and then returns to the
            // server list.
            StartCoroutine(Falhou_Ao_Conectar());
            // Cleared here so the failure coroutine starts only once per timeout.
            conectando = false;
        }

        // When mostrar_logo is true but a mode flag is set, neither of these blocks runs, and the
        // logo objects keep whatever state they already had.
        if (mostrar_logo && !multiplayer && !singleplayer)
        {
            logo_obj.active = true;
            menu_obj_extra_01.active = true;
        }

        if (!mostrar_logo)
        {
            logo_obj.active = false;
            menu_obj_extra_01.active = false;
        }

        // The arrow buttons change these values without bounds. This block clamps them every
        // frame: players to 2..3, difficulty to 1..3 and map to 1..8.
        if (host_numero_players >= 3) host_numero_players = 3;
        if (host_numero_players <= 2) host_numero_players = 2;
        if (DIFFICULTY <= 1) DIFFICULTY = 1;
        if (DIFFICULTY >= 3) DIFFICULTY = 3;
        if (map_atual <= 1) map_atual = 1;
        if (map_atual >= 8) map_atual = 8;
        // The name shown for a map index comes only from this table.
        if (map_atual == 1) map_atual_name = "Red Arena";
        if (map_atual == 2) map_atual_name = "Bloody Grass";
        if (map_atual == 3) map_atual_name = "Laser Field";
        if (map_atual == 4) map_atual_name = "Dungeon";
        if (map_atual == 5) map_atual_name = "Scrapyard";
        if (map_atual == 6) map_atual_name = "Red Ice";
        if (map_atual == 7) map_atual_name = "Flesh Pieces";
        if (map_atual == 8) map_atual_name = "Funny Red";
        // A DIFFICULTY outside 1..3 cannot reach these lines unclamped, so one of the three texts
        // is always chosen.
        if (DIFFICULTY == 1) DIFFICULTY_TEXT = "Painless";
        if (DIFFICULTY == 2) DIFFICULTY_TEXT = "Scratches";
        if (DIFFICULTY == 3) DIFFICULTY_TEXT = "Bloody";
        // When Player_Classe_Int is 1, 2 or 3, it overrides the class read from PlayerPrefs in
        // Start, and it is re-applied every frame.
        if (OBJ_CUSTOMIZACAO_CHAR.Player_Classe_Int == 1) Player_Instantiate = HANDGUN_01;
        if (OBJ_CUSTOMIZACAO_CHAR.Player_Classe_Int == 2) Player_Instantiate = MELEE_01;
        if (OBJ_CUSTOMIZACAO_CHAR.Player_Classe_Int == 3) Player_Instantiate = SNIPER_01;
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event. GUI.Button returns true only for
    /// the event carrying the click, so each button body runs once per click. Several flag-selected
    /// blocks below can draw in the same call.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = skin_menus_servidor;
        int indiceHost;
        // The main buttons are drawn only before a session starts.
        if (menu_single_multiplayer && !estou_jogando)
        {
            // Both main buttons are also hidden while Cenario_01.exiting_game_by_main_menu or
            // Cenario_01.menu is set. On a 1080-pixel-high screen this button's top edge is at
            // 1080 - 200 = 880.
            if (!Cenario_01.exiting_game_by_main_menu && !customize_char_var && !Cenario_01.menu && GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height - 100 - 100, 380, 50), "Multiplayer"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                mostrar_logo = false;
                menu_single_multiplayer = false;
                multiplayer = true;
                // Starts the window during which an empty list reads "Finding servers..." instead
                // of "No servers found.".
                UltimoNoServers = Time.time;
                int indiceMulti;
                int totalMulti;
                // Broadcasts mensagem_blur_camera_menu. The two Back buttons later undo it with
                // desativar_blur_camera_menu.
                GameObject[] objetosMulti = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
                for (indiceMulti = 0, totalMulti = objetosMulti.Length; indiceMulti < totalMulti; indiceMulti++)
                {
                    GameObject objeto = objetosMulti[indiceMulti];
                    objeto.SendMessage("mensagem_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
                }

                // The saved name is reloaded here, so a name saved elsewhere after Start is picked
                // up.
                if (!string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))) Player_Name = PlayerPrefs.GetString("nome_player_salvo");
                if (string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo"))) Player_Name = "Player";
                // Clears any cached list before asking the master server for hosts under gameName.
                // Results arrive later and are picked up by PollHostList in the multiplayer
                // screen.
                UnityEngine.MasterServer.ClearHostList();
                // Polling right after clearing guarantees that hostData is an array and not null
                // before the list screen reads hostData.Length.
                hostData = UnityEngine.MasterServer.PollHostList();
                UnityEngine.MasterServer.RequestHostList(gameName);
                Debug.Log("BUSCANDO LISTA DE SERVIDORES PARTE 1");
            }

            // Drawn 60 pixels above Multiplayer, for example at 1080 - 260 = 820 on a
            // 1080-pixel-high screen.
            if (!Cenario_01.exiting_game_by_main_menu && !customize_char_var && !Cenario_01.menu && GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height - 100 - 100 - 50 - 10, 380, 50), "Single Player"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                // Cleared so that a single player server is never registered with the master
                // server.
                registrar_servidor_no_master_server = false;
                int indiceSingle;
                int totalSingle;
                GameObject[] objetosSingle = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
                for (indiceSingle = 0, totalSingle = objetosSingle.Length; indiceSingle < totalSingle; indiceSingle++)
                {
                    GameObject objeto = objetosSingle[indiceSingle];
                    objeto.SendMessage("mensagem_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
                }

                mostrar_logo = false;
                menu_single_multiplayer = false;
                singleplayer = true;
                // Opens the single player setup screen. That block is drawn on the same OnGUI pass
                // on which this flag is true.
                criar_single_player = true;
            }

            GUI.skin = skin_you;
            // Drawn in the bottom-left corner, and hidden while either the single player or the
            // multiplayer screen is open.
            if (!Cenario_01.exiting_game_by_main_menu && !customize_char_var && !singleplayer && !multiplayer && GUI.Button(new Rect(50, Screen.height - 100, 95, 50), "YOU"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                // Going back to customization also hides the main choice, since customize_char_var
                // blocks the Multiplayer and Single Player buttons.
                customize_char_var = true;
                registrar_servidor_no_master_server = false;
                DECORATIVO_HANDGUN_01_EXTRA.active = true;
                DECORATIVO_MELEE_01_EXTRA.active = true;
                DECORATIVO_SNIPER_01_EXTRA.active = true;
                DECORATIVO_FUMACA.active = true;
                DECORATIVO_CAMERA.active = true;
                mostrar_logo = false;
                menu_single_multiplayer = false;
                singleplayer = false;
                criar_single_player = false;
                int indiceYou;
                int totalYou;
                GameObject[] objetosYou = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
                for (indiceYou = 0, totalYou = objetosYou.Length; indiceYou < totalYou; indiceYou++)
                {
                    GameObject objeto = objetosYou[indiceYou];
                    // Broadcasts NORMALIZAR_FIELD_OF_VIEW instead of the blur message that the
                    // other screen changes send.
                    objeto.SendMessage("NORMALIZAR_FIELD_OF_VIEW", SendMessageOptions.DontRequireReceiver);
                }
            }

            GUI.skin = skin_menus_servidor;
        }

        // The list screen is hidden while host setup is open, even though multiplayer stays true,
        // and is hidden once a session exists.
        if (multiplayer && !criar_server_dedicado && !estou_jogando)
        {
            // When a connect failure, a pending connect or a version mismatch is shown, this flag
            // set hides the list controls.
            if (!falha_conectar && !conectando && !build_diferente)
            {
                GUI.Box(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 305 - 55 - 5, 400, 610), string.Empty);
                // The long sums reduce to fixed offsets from the screen centre. This box's top is
                // at Screen.height / 2 + 305, which is 845 on a 1080-pixel-high screen, and it
                // frames the Back button.
                GUI.Box(new Rect(Screen.width / 2 - 190 - 10, Screen.height / 2 - 305 + 10 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 - 60 + 5 + 60 + 60 - 10 + 5, 400, 70), string.Empty);
                GUI.skin = skin_menus_servidor;
            }

            // The offsets sum to Screen.height / 2 + 185. The button only switches to host setup,
            // and no server is created until Start Game.
            if (!falha_conectar && !conectando && !build_diferente && GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 305 + 10 + 60 - 60 + 5 - 60 - 5 + 60 + 60 - 10 + 10 + 50 + 10 + 50 + 10 + 50 + 10 + 50 + 10 + 50 + 10 + 50 + 10 + 50 + 10, 380, 50), "Host Game"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                registrar_servidor_no_master_server = true;
                criar_server_dedicado = true;
            }

            GUI.skin = skin_menus_servidor2;
            // The offsets sum to Screen.height / 2 - 355, putting this button at the top of the
            // screen. This path connects to the typed address without the build comparison used
            // for listed hosts.
            if (!falha_conectar && !conectando && !build_diferente && GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 305 + 10 + 60 - 60 + 5 - 60 - 5 + 60 - 60, 380, 50), "Join Server"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                // The typed address is saved before connecting, so it is restored at the next
                // Start.
                PlayerPrefs.SetString("ip_customizado_salvo", ip_custom);
                // Clearing multiplayer hides the list while connecting. Both failure coroutines
                // set it back to true after their 5 seconds.
                multiplayer = false;
                UltimoConectando = Time.time;
                conectando = true;
                // The port must match the one passed to Network.InitializeServer when hosting.
                Network.Connect(ip_custom, 25104);
            }

            GUI.skin = skin_IpAdress;
            // The offsets sum to Screen.height / 2 - 295, placing the address field 10 pixels
            // below Join Server.
            if (!falha_conectar && !conectando && !build_diferente) ip_custom = GUI.TextField(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 305 + 10 + 60 - 60 + 5 - 60 - 5 + 60 + 60 - 10 + 10 - 60, 380, 50), ip_custom);
            // hostData is replaced only by a non-empty poll, so the last received list stays shown
            // between polls.
            if (UnityEngine.MasterServer.PollHostList().Length != 0)
            {
                Debug.Log("BUSCANDO LISTA DE SERVIDORES PARTE 2");
                hostData = UnityEngine.MasterServer.PollHostList();
            }

            GUI.skin = skin_lista_servidores;
            // The list area starts at Screen.height / 2 - 175 and is 380 by 350 pixels. Rows
            // beyond that height scroll.
            GUILayout.BeginArea(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 305 + 10 + 60 - 60 + 5 - 60 - 5 + 60 + 60 - 10 + 10 + 50 + 10 + 50 + 10 - 60, 380, 350));
            scrollPosition = GUILayout.BeginScrollView(scrollPosition, false, false);
            // With no hosts, "Finding servers..." shows for FrequenciaNoServers seconds (25 by
            // default) after Multiplayer is pressed. After that, "No servers found." shows.
            if (hostData.Length == 0 && !(Time.time > FrequenciaNoServers + UltimoNoServers)) GUILayout.Box("Finding servers...", GUILayout.Height(50), GUILayout.Width(350));
            if (hostData.Length == 0 && !(Time.time <= FrequenciaNoServers + UltimoNoServers)) GUILayout.Box("No servers found.", GUILayout.Height(50), GUILayout.Width(350));
            // hostData is assigned by the Multiplayer button before this screen is reachable, so
            // the loop normally runs over an array, possibly an empty one.
            if (hostData != null)
            {
                for (indiceHost = 0; indiceHost < hostData.Length; indiceHost++)
                {
                    GUILayout.BeginVertical();
                    // This skin stays active for everything drawn after the loop until the skin is
                    // reassigned after EndArea.
                    GUI.skin = skin_lista_servidores2;
                    // Label format is "name ( connected/limit )", for example "Bob Server Name (
                    // 1/3 )".
                    if (!falha_conectar && !conectando && !build_diferente && GUILayout.Button(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(hostData[indiceHost].gameName, " ( "), hostData[indiceHost].connectedPlayers), "/"), hostData[indiceHost].playerLimit), " )"), GUILayout.Height(50), GUILayout.Width(350)))
                    {
                        // A host's comment carries its build string (see RegisterHost). Only hosts
                        // with an exactly equal string are joined.
                        if (hostData[indiceHost].comment == build)
                        {
                            // Starts the connect timeout checked in Update.
                            UltimoConectando = Time.time;
                            conectando = true;
                            GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                            // Network.Connect with a HostData uses the connection details that the
                            // master server recorded for that host.
                            Network.Connect(hostData[indiceHost]);
                        }

                        // On a mismatch the version message shows for 5 seconds, and the join
                        // controls are hidden meanwhile.
                        if (hostData[indiceHost].comment != build)
                        {
                            GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                            StartCoroutine(build_diferente_function());
                        }
                    }

                    // The master server's cached list is cleared on every row drawn. Only hostData
                    // keeps the entries.
                    UnityEngine.MasterServer.ClearHostList();
                    GUILayout.EndVertical();
                }
            }

            // BeginScrollView and BeginArea must be closed in the same GUI event, which these
            // unconditional calls ensure.
            GUILayout.EndScrollView();
            GUILayout.EndArea();
            GUI.skin = skin_menus_servidor;
            // Drawn over the list area for as long as build_diferente is true.
            if (build_diferente) GUI.Box(new Rect(Screen.width / 2 - 450, Screen.height / 2 - 50, 900, 100), "Failed.\nThe server is running a different version of the game.");
            GUI.skin = skin_port;
            // The float offset makes this a float sum that is truncated to int. On a
            // 1080-pixel-high screen, 540 - 232.5 = 307.5 becomes 307.
            if (!falha_conectar && !conectando && !build_diferente) GUI.Box(new Rect(Screen.width / 2 - 190, (int)(Screen.height / 2 - 305 + 10 + 60 - 60 + 5 - 60 - 5 + 60 + 60 - 10 + 10 + 50 + 10 - 60 + 2.5f), 380, 50), "Server List");
            GUI.skin = skin_IpAdress;
            GUI.skin = skin_menus_servidor;
            // Saves name and address, removes the menu blur, and returns to the single/multiplayer
            // choice.
            if (!falha_conectar && !conectando && !build_diferente && GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 305 + 10 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 - 60 + 5 + 60 + 60 - 5, 380, 50), "Back"))
            {
                // Saving here means the next Start restores both the typed address and the name.
                PlayerPrefs.SetString("ip_customizado_salvo", ip_custom);
                PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                int indiceVoltar;
                int totalVoltar;
                GameObject[] objetosVoltar = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
                for (indiceVoltar = 0, totalVoltar = objetosVoltar.Length; indiceVoltar < totalVoltar; indiceVoltar++)
                {
                    GameObject objeto = objetosVoltar[indiceVoltar];
                    // Undoes the blur that the Multiplayer button broadcast.
                    objeto.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
                }

                registrar_servidor_no_master_server = false;
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                mostrar_logo = true;
                menu_single_multiplayer = true;
                multiplayer = false;
            }
        }

        // Host setup screen: player count, difficulty, map, name and Start Game.
        if (criar_server_dedicado && !estou_jogando)
        {
            // The offsets sum to Screen.height / 2 + 295, a 70-pixel frame around this screen's
            // Back button at + 305.
            GUI.Box(new Rect(Screen.width / 2 - 190 - 10, Screen.height / 2 - 305 + 10 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 - 60 + 5 + 60 + 60 - 10 - 5, 400, 70), string.Empty);
            GUI.skin = skin_generate_world_2;
            // The returned click value is discarded, so this button only displays text.
            // op_Addition joins the text and the count, giving for example "Players\n*3".
            GUI.Button(new Rect(Screen.width / 2 - 75 - 4 + 7 - 250 + 75 + 50, Screen.height / 2 - 75 - 130, 150, 150), RuntimeServices.op_Addition("Players\n*", host_numero_players));
            GUI.skin = skin_sinais;
            // The arrows sit beside the label, at x = Screen.width / 2 - 228 and - 50, both at
            // Screen.height / 2 - 150.
            if (GUI.Button(new Rect(Screen.width / 2 - 75 - 35 + 7 - 250 + 75 + 50, Screen.height / 2 - 75 + 55 - 130, 30, 30), "<"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                // It can go below 2 here. Update clamps it back to 2..3 on the next frame.
                host_numero_players--;
            }

            if (GUI.Button(new Rect(Screen.width / 2 + 68 + 7 - 250 + 75 + 50, Screen.height / 2 - 75 + 55 - 130, 30, 30), ">"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                host_numero_players++;
            }

            GUI.skin = skin_generate_world_2;
            // Display-only, like the Players box, and placed right of centre at Screen.width / 2 +
            // 53.
            GUI.Button(new Rect(Screen.width / 2 - 75 - 4 + 7 + 75 + 50, Screen.height / 2 - 75 - 130, 150, 150), RuntimeServices.op_Addition("Difficulty\n", DIFFICULTY_TEXT));
            GUI.skin = skin_sinais;
            if (GUI.Button(new Rect(Screen.width / 2 - 75 - 35 + 7 + 75 + 50, Screen.height / 2 - 75 + 55 - 130, 30, 30), "<"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                // DIFFICULTY is static and also saved on Start Game, so the value chosen here
                // carries over to the single player screen and to the next Start.
                DIFFICULTY--;
            }

            if (GUI.Button(new Rect(Screen.width / 2 + 68 + 7 + 75 + 50, Screen.height / 2 - 75 + 55 - 130, 30, 30), ">"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                DIFFICULTY++;
            }

            GUI.skin = skin_menus_servidor_2;
            GUI.skin = skin_menus_servidor_2;
            if (GUI.Button(new Rect(Screen.width / 2 - 25 - 100 - 3, Screen.height / 2 - 75 + 180 - 4 - 130, 50, 50), "<"))
            {
                // map_atual can briefly leave 1..8 here. Update clamps it on the next frame,
                // before the name is chosen.
                map_atual--;
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 25 + 100 - 3, Screen.height / 2 - 75 + 180 - 4 - 130, 50, 50), ">"))
            {
                map_atual++;
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
            }

            GUI.skin = skin_nome_mapa_atual;
            // Also display-only, showing the name that Update chose for map_atual.
            GUI.Button(new Rect(Screen.width / 2 - 60 - 3, Screen.height / 2 - 75 + 180 - 130, 120, 50), RuntimeServices.op_Addition(string.Empty, map_atual_name));
            GUI.skin = skin_menus_servidor_3;
            // Start Game ignores presses within FrequenciaClique seconds (0.5 by default) of the
            // last one. UltimoClique is static, so the same delay is shared with the single player
            // screen.
            if (!(Time.time <= FrequenciaClique + UltimoClique) && GUI.Button(new Rect(Screen.width / 2 - 150 - 3, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 + 70 - 80 + 30, 300, 50), "Start Game"))
            {
                // Stamped before the rank check, so a rejected press also starts the 0.5-second
                // delay.
                UltimoClique = Time.time;
                // Each map needs rank points: 1 needs none, then 500, 1500, 2500, 4000, 5500, 8000
                // and 10000 for maps 2 to 8. Below the threshold only the error sound plays and
                // nothing starts.
                if (map_atual == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    // Saving the name and difficulty here is what the next Start restores them
                    // from.
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    // Clearing criar_server_dedicado and multiplayer closes both the host and list
                    // screens, leaving only the "Creating room." box.
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    // The host takes one slot, so max connections is the player count minus one.
                    // For example, 3 players allow 2 connections. NAT punchthrough is requested
                    // when the machine has no public address.
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }

                // For example, 499 rank points with map 2 selected plays only the error sound and
                // leaves the host setup screen open. 500 points starts the server.
                if (map_atual == 2 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 2 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }

                if (map_atual == 3 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 1500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 3 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 1500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }

                if (map_atual == 4 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 2500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 4 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 2500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }

                if (map_atual == 5 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 4000) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 5 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 4000)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }

                if (map_atual == 6 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 5500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 6 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 5500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }

                if (map_atual == 7 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 8000) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 7 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 8000)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }

                // Update clamps map_atual to at most 8, so the eight map checks cover every value
                // that can reach this point.
                if (map_atual == 8 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 10000) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 8 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 10000)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    criando_sala = true;
                    multiplayer = false;
                    mostrar_logo = false;
                    criar_server_dedicado = false;
                    MULTIPLAYER_PARTIDA = true;
                    Network.InitializeServer(host_numero_players - 1, 25104, !Network.HavePublicAddress());
                }
            }

            GUI.skin = skin_menus_servidor_4;
            // The hint texts repeat the rank thresholds checked under Start Game. Both must be
            // kept in step.
            if (map_atual == 1)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "No Rank points required");
                GUI.skin = skin_menus_servidor_4;
                // The second box shows a short description of the selected map, beneath the
                // requirement line.
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "NARROW PLATFORMS");
            }

            if (map_atual == 2)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "500 Rank points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "FOREST ENVIRONMENT");
            }

            if (map_atual == 3)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "1500 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "LASER TRAPS");
            }

            if (map_atual == 4)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "2500 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "GROUND HOLES");
            }

            if (map_atual == 5)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "4000 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "LITTLE SPACE TO RUN");
            }

            if (map_atual == 6)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "5500 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "SNOWY ENVIRONMENT");
            }

            if (map_atual == 7)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "8000 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "LASER FENCES");
            }

            if (map_atual == 8)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "10000 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "NOT FUNNY");
            }

            GUI.skin = skin_port;
            // The name field accepts at most 11 characters.
            Player_Name = GUI.TextField(new Rect(Screen.width / 2 - 190 + 5, Screen.height / 2 - 305 + 300 - 60 - 40 + 60 + 10 - 60 - 90 - 130, 380, 60), Player_Name, 11);
            // Opens two web searches in the browser. The button text names the same port that
            // hosting passes to Network.InitializeServer.
            if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 305 + 300 - 60 - 40 + 60 + 10 - 60 - 90 + 75 - 130, 200, 60), "TROUBLE HOSTING?\n(Open Port : 25104)"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                Application.OpenURL("https://www.google.com/?gfe_rd=cr&ei=LBkjVJSbAeei8wf3sIDgBQ&gws_rd=cr#q=port+forward");
                Application.OpenURL("https://www.google.com/?gfe_rd=cr&ei=LBkjVJSbAeei8wf3sIDgBQ&gws_rd=cr#q=whats+my+ip");
            }

            GUI.skin = skin_menus_servidor;
            // Leaves host setup but stays in the multiplayer screen, since multiplayer is still
            // true.
            if (GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 305 + 10 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 - 60 + 5 + 60 + 60 - 5, 380, 50), "Back"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                registrar_servidor_no_master_server = false;
                // registrar_servidor_no_master_server is cleared too, so a later single player
                // game is not registered.
                criar_server_dedicado = false;
            }

            GUI.skin = skin_menus_servidor;
        }

        // Single player setup: difficulty and map only, with the same rank thresholds as hosting.
        if (criar_single_player)
        {
            // This block requires only criar_single_player. Start Game clears it, so the screen
            // closes as soon as a game starts.
            GUI.Box(new Rect(Screen.width / 2 - 190 - 10, Screen.height / 2 - 305 + 10 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 - 60 + 5 + 60 + 60 - 10 - 5, 400, 70), string.Empty);
            GUI.skin = skin_sinais;
            GUI.skin = skin_generate_world_2;
            // Display-only, centred at Screen.width / 2 - 75 and 200 pixels above the centre.
            GUI.Button(new Rect(Screen.width / 2 - 75 - 4 + 7 - 3, Screen.height / 2 - 75 - 200, 150, 150), RuntimeServices.op_Addition("Difficulty\n", DIFFICULTY_TEXT));
            GUI.skin = skin_sinais;
            if (GUI.Button(new Rect(Screen.width / 2 - 75 - 35 + 7 - 3, Screen.height / 2 - 75 + 55 - 200, 30, 30), "<"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                DIFFICULTY--;
            }

            if (GUI.Button(new Rect(Screen.width / 2 + 68 + 7 - 3, Screen.height / 2 - 75 + 55 - 200, 30, 30), ">"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                DIFFICULTY++;
            }

            GUI.skin = skin_menus_servidor_2;
            if (GUI.Button(new Rect(Screen.width / 2 - 25 - 100 - 3, Screen.height / 2 - 75 + 180 - 4 - 150, 50, 50), "<"))
            {
                map_atual--;
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 25 + 100 - 3, Screen.height / 2 - 75 + 180 - 4 - 150, 50, 50), ">"))
            {
                map_atual++;
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
            }

            GUI.skin = skin_nome_mapa_atual;
            GUI.Button(new Rect(Screen.width / 2 - 60 - 3, Screen.height / 2 - 75 + 180 - 150, 120, 50), RuntimeServices.op_Addition(string.Empty, map_atual_name));
            GUI.skin = skin_menus_servidor_3;
            // Shares UltimoClique with the host screen. A press on either screen delays the other
            // by FrequenciaClique.
            if (!(Time.time <= FrequenciaClique + UltimoClique) && GUI.Button(new Rect(Screen.width / 2 - 150 - 3, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 + 70 - 100 + 30, 300, 50), "Start Game"))
            {
                UltimoClique = Time.time;
                if (map_atual == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    // Only the difficulty is saved on this path, not the player name.
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    // Cleared so OnServerInitialized does not register this game with the master
                    // server.
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    // Single player still runs as a network server, with 0 extra connections and
                    // no NAT argument. This lets the same OnServerInitialized path spawn the
                    // player.
                    Network.InitializeServer(0, 25104);
                }

                // Uses the same thresholds as hosting: 500, 1500, 2500, 4000, 5500, 8000 and 10000
                // for maps 2 to 8.
                if (map_atual == 2 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 2 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    Network.InitializeServer(0, 25104);
                }

                if (map_atual == 3 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 1500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 3 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 1500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    Network.InitializeServer(0, 25104);
                }

                if (map_atual == 4 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 2500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 4 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 2500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    Network.InitializeServer(0, 25104);
                }

                if (map_atual == 5 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 4000) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 5 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 4000)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    Network.InitializeServer(0, 25104);
                }

                if (map_atual == 6 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 5500) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 6 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 5500)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    Network.InitializeServer(0, 25104);
                }

                if (map_atual == 7 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 8000) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 7 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 8000)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    Network.InitializeServer(0, 25104);
                }

                if (map_atual == 8 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total < 10000) GetComponent<AudioSource>().PlayOneShot(som_botao_error);
                if (map_atual == 8 && OBJ_CUSTOMIZACAO_CHAR.rank_points_total >= 10000)
                {
                    GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                    PlayerPrefs.SetInt("DIFFICULTY_PREF", DIFFICULTY);
                    multiplayer = false;
                    singleplayer = false;
                    criando_sala = true;
                    criar_single_player = false;
                    registrar_servidor_no_master_server = false;
                    SINGLEPLAYER_PARTIDA = true;
                    Network.InitializeServer(0, 25104);
                }
            }

            GUI.skin = skin_menus_servidor_4;
            // These hint boxes use the same positions and texts as the host screen's.
            if (map_atual == 1)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "No Rank points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "NARROW PLATFORMS");
            }

            if (map_atual == 2)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "500 Rank points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "FOREST ENVIRONMENT");
            }

            if (map_atual == 3)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "1500 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "LASER TRAPS");
            }

            if (map_atual == 4)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "2500 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "GROUND HOLES");
            }

            if (map_atual == 5)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "4000 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "LITTLE SPACE TO RUN");
            }

            if (map_atual == 6)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "5500 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "SNOWY ENVIRONMENT");
            }

            if (map_atual == 7)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "8000 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "LASER FENCES");
            }

            if (map_atual == 8)
            {
                GUI.skin = skin_menus_servidor_4_sombra;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150, 250, 50), "10000 points required");
                GUI.skin = skin_menus_servidor_4;
                GUI.Box(new Rect(Screen.width / 2 - 100 - 3 - 25, Screen.height / 2 - 75 + 180 + 60 + 25 - 30 - 150 + 50, 250, 50), "NOT FUNNY");
            }

            GUI.skin = skin_menus_servidor;
            // Unlike the multiplayer Back, this does not save the typed address.
            if (GUI.Button(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 305 + 10 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 + 60 - 60 + 5 + 60 + 60 - 5, 380, 50), "Back"))
            {
                GetComponent<AudioSource>().PlayOneShot(som_botao_1);
                PlayerPrefs.SetString("nome_player_salvo", Player_Name);
                int indiceVoltar;
                int totalVoltar;
                GameObject[] objetosVoltar = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
                for (indiceVoltar = 0, totalVoltar = objetosVoltar.Length; indiceVoltar < totalVoltar; indiceVoltar++)
                {
                    GameObject objeto = objetosVoltar[indiceVoltar];
                    objeto.SendMessage("desativar_blur_camera_menu", SendMessageOptions.DontRequireReceiver);
                }

                // Returns to the main choice and shows the logo again through Update.
                registrar_servidor_no_master_server = false;
                mostrar_logo = true;
                menu_single_multiplayer = true;
                criar_single_player = false;
                singleplayer = false;
            }

            GUI.skin = skin_menus_servidor;
        }

        // Centred, 380 by 50 pixels. It is drawn on top of any screen still visible.
        if (conectando)
        {
            GUI.Box(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 25, 380, 50), "Connecting to server.");
            GUI.skin = skin_port;
        }

        GUI.skin = skin_menus_servidor;
        // These overlays draw whenever their flags are set, independent of which menu screen is
        // active.
        if (criando_sala) GUI.Box(new Rect(Screen.width / 2 - 190, Screen.height / 2 - 25, 380, 50), "Creating room.");
        // On a 1080-pixel-high screen this box spans y 490 to 590.
        if (falha_conectar) GUI.Box(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 50, 600, 100), "Failed.\nThe server is either full or offline.");
        GUI.skin = skin_game_over;
        // Anchored to the bottom edge, at Screen.height - 110.
        if (desconectou_sevidor) GUI.Box(new Rect(Screen.width / 2 - 340, Screen.height - 110, 680, 100), "Game Over");
        GUI.skin = skin_menus_servidor;
    }

    /// <summary>
    /// The version mismatch message is shown for 5 seconds. Overlapping calls each clear the flag
    /// after their own 5 seconds.
    /// </summary>
    public virtual IEnumerator build_diferente_function()
    {
        // Set before the wait, so the list controls disappear on the next OnGUI call.
        build_diferente = true;
        yield return new WaitForSeconds(5);
        build_diferente = false;
    }

    /// <summary>
    /// This is a Unity network callback. The failure message shows for 5 seconds, then the
    /// multiplayer screen returns. Nothing happens if a session already started.
    /// </summary>
    public virtual IEnumerator OnFailedToConnect()
    {
        if (!estou_jogando)
        {
            conectando = false;
            falha_conectar = true;
            yield return new WaitForSeconds(5);
            falha_conectar = false;
            // Brings back the list screen. If a session began during the wait, Update's per-frame
            // reset clears multiplayer again.
            multiplayer = true;
            menu_single_multiplayer = false;
        }
    }

    /// <summary>
    /// Same sequence as OnFailedToConnect, started by the timeout in Update.
    /// </summary>
    public virtual IEnumerator Falhou_Ao_Conectar()
    {
        if (!estou_jogando)
        {
            conectando = false;
            falha_conectar = true;
            yield return new WaitForSeconds(5);
            falha_conectar = false;
            // If a session starts during the wait, these assignments still run, and Update then
            // overrides multiplayer and menu_single_multiplayer on the next frame.
            multiplayer = true;
            menu_single_multiplayer = false;
        }
    }

    /// <summary>
    /// Runs for both hosted and single player games once the server is up. It spawns the local
    /// player over the network and then broadcasts the difficulty.
    /// </summary>
    public virtual IEnumerator OnServerInitialized()
    {
        int indiceVolume;
        int totalVolume;
        // Broadcasts abaixar_volume_agora to every GameObject before the player is spawned.
        GameObject[] objetosVolume = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        for (indiceVolume = 0, totalVolume = objetosVolume.Length; indiceVolume < totalVolume; indiceVolume++)
        {
            GameObject objetoVolume = objetosVolume[indiceVolume];
            objetoVolume.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
        }

        // Sets the same flags that Update also forces while the peer type is server, so the menu
        // screens stop drawing immediately.
        estou_jogando = true;
        multiplayer = false;
        menu_single_multiplayer = false;
        falha_conectar = false;
        conectando = false;
        desconectou_sevidor = false;
        // The same object is deactivated for host and client, and nothing here reactivates it.
        desativar_efeitos_cenario.active = false;
        Instantiate(fade_azul, this.transform.position, this.transform.rotation);
        // Group 0 is used for both host and client player spawns.
        Network.Instantiate(Player_Instantiate, this.transform.position, this.transform.rotation, 0);
        // Only set by Host Game. Single player and Back clear it, so those games are never listed.
        if (registrar_servidor_no_master_server)
        {
            // The listed name is "<Player_Name> <serverName>". The build string goes in the
            // comment field that clients compare before joining.
            UnityEngine.MasterServer.RegisterHost(gameName, RuntimeServices.op_Addition(RuntimeServices.op_Addition(Player_Name, " "), serverName), build);
            Debug.Log("REGISTRANDO SERVER NO MASTER SERVER");
        }

        // The difficulty message is sent 2 seconds after the player is spawned. Only objects
        // existing at that moment receive it.
        yield return new WaitForSeconds(2);
        // After Update's clamp DIFFICULTY is 1, 2 or 3, so exactly one of these three broadcasts
        // runs.
        if (DIFFICULTY == 1)
        {
            int indice1;
            int total1;
            GameObject[] objetos1 = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
            for (indice1 = 0, total1 = objetos1.Length; indice1 < total1; indice1++)
            {
                GameObject objeto = objetos1[indice1];
                objeto.SendMessage("DIFICULDADE_1_BUFFERED", SendMessageOptions.DontRequireReceiver);
            }
        }

        if (DIFFICULTY == 2)
        {
            int indice2;
            int total2;
            GameObject[] objetos2 = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
            for (indice2 = 0, total2 = objetos2.Length; indice2 < total2; indice2++)
            {
                GameObject objeto = objetos2[indice2];
                objeto.SendMessage("DIFICULDADE_2_BUFFERED", SendMessageOptions.DontRequireReceiver);
            }
        }

        if (DIFFICULTY == 3)
        {
            int indice3;
            int total3;
            GameObject[] objetos3 = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
            for (indice3 = 0, total3 = objetos3.Length; indice3 < total3; indice3++)
            {
                GameObject objeto = objetos3[indice3];
                objeto.SendMessage("DIFICULDADE_3_BUFFERED", SendMessageOptions.DontRequireReceiver);
            }
        }

        Debug.Log("CRIAR SALA");
        // The "Creating room." overlay stays up until this point, after the 2 second wait.
        criando_sala = false;
    }

    /// <summary>
    /// Client side of joining: same state reset and player spawn as the host, but no difficulty
    /// broadcast.
    /// </summary>
    public virtual void OnConnectedToServer()
    {
        int indice;
        int total;
        // Broadcasts abaixar_volume_agora, as the host path does.
        GameObject[] objetos = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        for (indice = 0, total = objetos.Length; indice < total; indice++)
        {
            GameObject objeto = objetos[indice];
            objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
        }

        estou_jogando = true;
        multiplayer = false;
        menu_single_multiplayer = false;
        conectando = false;
        falha_conectar = false;
        criando_sala = false;
        desconectou_sevidor = false;
        // Sets the same menu flags as OnServerInitialized, and also clears criando_sala directly.
        desativar_efeitos_cenario.active = false;
        Instantiate(fade_azul, this.transform.position, this.transform.rotation);
        // The class spawned is the one this client chose, through Start or Update.
        Network.Instantiate(Player_Instantiate, this.transform.position, this.transform.rotation, 0);
    }

    /// <summary>
    /// Removes the leaving player's buffered RPCs and network objects. Without this they would
    /// remain for the others and be replayed to later joiners.
    /// </summary>
    public virtual void OnPlayerDisconnected(UnityEngine.NetworkPlayer player)
    {
        // Unity calls OnPlayerDisconnected on the server.
        Debug.Log(RuntimeServices.op_Addition("Remover dados do jogador : ", player));
        Network.RemoveRPCs(player);
        Network.DestroyPlayerObjects(player);
    }

    /// <summary>
    /// Ends the current session and broadcasts mensagem_you_win_false to every GameObject.
    /// </summary>
    public virtual void mensagem_desconectar_servidor()
    {
        // Disconnecting triggers OnDisconnectedFromServer, which shows Game Over and reloads the
        // scene on clients.
        Network.Disconnect();
        int indice;
        int total;
        GameObject[] objetos = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        for (indice = 0, total = objetos.Length; indice < total; indice++)
        {
            GameObject objeto = objetos[indice];
            // The broadcast runs after Network.Disconnect has been called.
            objeto.SendMessage("mensagem_you_win_false", SendMessageOptions.DontRequireReceiver);
        }

        Debug.Log("Desconectar do servidor.");
    }

    /// <summary>
    /// Ends the session in the same way as mensagem_desconectar_servidor, then also clears
    /// mostrar_logo.
    /// </summary>
    public virtual void exit_game_by_main_menu()
    {
        Network.Disconnect();
        int indice;
        int total;
        GameObject[] objetos = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
        for (indice = 0, total = objetos.Length; indice < total; indice++)
        {
            GameObject objeto = objetos[indice];
            objeto.SendMessage("mensagem_you_win_false", SendMessageOptions.DontRequireReceiver);
        }

        Debug.Log("Desconectar do servidor.");
        mostrar_logo = false;
    }

    /// <summary>
    /// Unity callback after a disconnect. The host unregisters from the master server. Clients
    /// close menus, wait 5 seconds, then load scene index 1.
    /// </summary>
    public virtual IEnumerator OnDisconnectedFromServer(UnityEngine.NetworkDisconnection info)
    {
        if (Network.isServer)
        {
            // The host's branch unregisters and shows Game Over but does not reload a scene.
            UnityEngine.MasterServer.UnregisterHost();
            desconectou_sevidor = true;
            Debug.Log("Servidor desconectado.");
            int indiceServidor;
            int totalServidor;
            GameObject[] objetosServidor = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
            for (indiceServidor = 0, totalServidor = objetosServidor.Length; indiceServidor < totalServidor; indiceServidor++)
            {
                GameObject objeto = objetosServidor[indiceServidor];
                // Broadcasts MENSAGEM_FECHAR_MENUS, the same message the client paths send.
                objeto.SendMessage("MENSAGEM_FECHAR_MENUS", SendMessageOptions.DontRequireReceiver);
            }
        }

        if (!Network.isServer)
        {
            // After a lost connection, the shared block below also runs once this branch's wait
            // and scene load have run.
            if (info == UnityEngine.NetworkDisconnection.LostConnection)
            {
                if (Network.isServer) UnityEngine.MasterServer.UnregisterHost();
                // Draws Game Over during the 5-second wait.
                desconectou_sevidor = true;
                Debug.Log("Perdeu a coneccao com o servidor de modo inesperado.");
                int indicePerdida;
                int totalPerdida;
                GameObject[] objetosPerdida = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
                for (indicePerdida = 0, totalPerdida = objetosPerdida.Length; indicePerdida < totalPerdida; indicePerdida++)
                {
                    GameObject objeto = objetosPerdida[indicePerdida];
                    objeto.SendMessage("MENSAGEM_FECHAR_MENUS", SendMessageOptions.DontRequireReceiver);
                }

                yield return new WaitForSeconds(5);
                // Loads the scene at build index 1.
                Application.LoadLevel(1);
            }
            else desconectou_sevidor = true;
            // On a normal disconnect the else branch has already set desconectou_sevidor, and this
            // block closes the menus and waits before reloading.
            Debug.Log("Desconectado do servidor sucessivamente.");
            int indiceCliente;
            int totalCliente;
            GameObject[] objetosCliente = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
            for (indiceCliente = 0, totalCliente = objetosCliente.Length; indiceCliente < totalCliente; indiceCliente++)
            {
                GameObject objetoCliente = objetosCliente[indiceCliente];
                objetoCliente.SendMessage("MENSAGEM_FECHAR_MENUS", SendMessageOptions.DontRequireReceiver);
            }

            // The 5-second wait keeps the Game Over box visible before the scene changes.
            yield return new WaitForSeconds(5);
            Application.LoadLevel(1);
        }
    }

    /// <summary>
    /// Resets the menu state the same way OnConnectedToServer does, without spawning anything.
    /// </summary>
    public virtual void ao_entrar_na_sala()
    {
        // Draws no overlay afterwards, because criando_sala, falha_conectar and conectando are all
        // cleared.
        Debug.Log("AO ENTRAR NA SALA");
        estou_jogando = true;
        multiplayer = false;
        menu_single_multiplayer = false;
        conectando = false;
        falha_conectar = false;
        criando_sala = false;
        desconectou_sevidor = false;
    }

    /// <summary>
    /// Seconds an empty server list reads as "Finding servers..." before "No servers found.".
    /// </summary>
    public float FrequenciaNoServers = 25f;
    /// <summary>
    /// Minimum seconds between accepted Start Game presses.
    /// </summary>
    public float FrequenciaClique = 0.5f;
    /// <summary>
    /// Stamped by the Multiplayer button. Until then it is 0, so the "Finding servers..." window is
    /// measured from the start of play.
    /// </summary>
    private float UltimoNoServers;
}
