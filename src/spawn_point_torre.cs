/*
 * Lets a player pick an empty tower platform and buy one of nine towers for it over Unity's legacy
 * networking. Hovering lights the platform's mesh, a click selects it, and OnGUI then draws a
 * purchase menu that deducts Cenario_01.pixels_atuais locally and sends a spawn RPC to all peers.
 * Only the server runs Network.Instantiate and keeps the result in torre_ativa, so it derives
 * tem_torre_ativada from that reference each frame and streams it to clients through
 * OnSerializeNetworkView. The static selected_global lets only one platform at a time be selected,
 * and a right-click broadcast closes every menu.
 */
using System;
using UnityEngine;

[Serializable]
public class spawn_point_torre : MonoBehaviour
{
	 /// <summary>
	 /// The spawn RPCs assign this only on the server, so clients rely on tem_torre_ativada to know
	 /// that a tower stands here.
	 /// </summary>
	 public GameObject torre_ativa;
   /// <summary>
   /// Nine prefabs, three per element. The spawn RPCs pick one, and OnGUI prices the three tiers at
   /// 700, 5000 and 15000.
   /// </summary>
   public GameObject frost_torre_basica;
   public GameObject frost_torre_02;
   public GameObject frost_torre_03;

   public GameObject fire_torre_basica;
   public GameObject fire_torre_02;
   public GameObject fire_torre_03;

   public GameObject earth_torre_basica;
   public GameObject earth_torre_02;
   public GameObject earth_torre_03;


   /// <summary>
   /// Every spawned tower appears at this object's position.
   /// </summary>
   public GameObject spawn_point;


	 /// <summary>
	 /// skin1 styles the menu box, each element skin styles its own three buttons, and skin_close
	 /// styles the Close button.
	 /// </summary>
	 public GUISkin skin1;
   public GUISkin SKIN_TORRE_FROST;
   public GUISkin SKIN_TORRE_FIRE;
   public GUISkin SKIN_TORRE_EARTH;
   public GUISkin skin_close;

   /// <summary>
   /// Used as a flag: 1 while a tower stands here, 0 otherwise. The server sets it in Update and
   /// clients receive it in OnSerializeNetworkView, where it hides the highlight and the menu.
   /// </summary>
   public float tem_torre_ativada;
   /// <summary>
   /// Shared by every platform. It is true while any one platform has its menu open, which blocks
   /// hovering and clicking on all the others.
   /// </summary>
   public static bool selected_global;
   /// <summary>
   /// Instance copy of the static flag, refreshed each Update so its value shows in the Inspector.
   /// </summary>
   public bool selected_global_DEBUG;
   /// <summary>
   /// True only on the platform whose menu OnGUI should draw.
   /// </summary>
   public bool selected;

   /// <summary>
   /// As used below: som_botao_2 plays on a purchase, som_botao_4 when funds are short, som_botao_1
   /// on close, and mouse_click_sound on selection.
   /// </summary>
   public AudioClip som_botao_1;
   public AudioClip som_botao_2;
   public AudioClip som_botao_3;
   public AudioClip som_botao_4;
   public AudioClip mouse_click_sound;
   /// <summary>
   /// Static, so one 0.5 s cooldown covers all platforms. The buy buttons stay hidden until
   /// Time.time exceeds UltimoMouseClick_spawn + 0.5: a press at 10.0 hides them until after 10.5,
   /// and they are also hidden for the first 0.5 s of play.
   /// </summary>
   public static float FrequenciaMouseClick_spawn = 0.5f;
   public static float UltimoMouseClick_spawn;


    void Start ()
		{

     selected = false;
     tem_torre_ativada = 0;

    }

  void Update ()
	{

    selected_global_DEBUG = selected_global;

    // While a tower info panel is open, this platform drops its highlight and both selection
    // flags, so its menu cannot appear alongside the panel.
    if(torre.torre_info_GLOBAL)
    {
      GetComponent<MeshRenderer>().enabled = false;
      selected_global = false;
      selected = false;
    }



    // Only the server holds torre_ativa, so only the server derives the flag; clients keep the
    // value last received from the stream.
    if(torre_ativa && Network.isServer)
    {
      tem_torre_ativada = 1;
    }

    // Runs on every peer: a platform with a tower never stays lit or selected.
    if(tem_torre_ativada == 1)
    {
      GetComponent<MeshRenderer>().enabled = false;
      selected = false;
    }

    // Clears the flag once the server's tower reference is gone, for example after the tower
    // object is destroyed, so the platform can be bought again.
    if(!torre_ativa && Network.isServer)
    {
      tem_torre_ativada = 0;
    }

    // FECHAR OS MENUS:
    if (Input.GetMouseButtonUp(1))
    {

        // FECHAR OS MENUS DA TORRE:
        var objetos1 = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
        // Releasing the right mouse button broadcasts both close messages to every active
        // GameObject, and DontRequireReceiver skips objects that lack the handler. Every
        // platform's Update runs this block, so one right-click sends the broadcasts once per
        // platform.
        foreach (var objeto1 in objetos1)
        {
            objeto1.SendMessage("fechar_menus_torre", SendMessageOptions.DontRequireReceiver);
        }


        // FECHAR OS MENUS:
        var objetos2 = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
        foreach (var objeto2 in objetos2)
        {
            objeto2.SendMessage("fechar_menus_plataforma", SendMessageOptions.DontRequireReceiver);

        }



        // Closing the tower info panel as well stops the first check in Update from hiding
        // platforms.
        torre.torre_info_GLOBAL = false;

    }



	}

  /// <summary>
  /// Receives the right-click broadcast. Because selected_global is static, a call on any platform
  /// frees the selection for all of them.
  /// </summary>
  public virtual void fechar_menus_plataforma()
  {
            GetComponent<MeshRenderer>().enabled = false;
            selected_global = false;
            selected = false;
  }

  /// <summary>
  /// Lights the platform only in a networked session, and only while no scene menu is open, no
  /// platform is selected and this one has no tower.
  /// </summary>
  public virtual void OnMouseOver()
  {

    if(Network.isServer || Network.isClient)
    {

      if(!Cenario_01.menu && !selected_global && !torre_ativa)
      GetComponent<MeshRenderer>().enabled = true;

    }


  }

  /// <summary>
  /// A selected platform stays lit after the pointer leaves, so the highlight marks whose menu is
  /// open.
  /// </summary>
  public virtual void OnMouseExit()
  {
    if(Network.isServer || Network.isClient)
    {

      if(!selected && !torre_ativa)
      GetComponent<MeshRenderer>().enabled = false;

    }

  }

  public virtual void OnMouseDown()
  {
    if(Network.isServer || Network.isClient)
    {


      // Selecting also requires that no tower info panel is open and that this player has not
      // lost. Setting the static flag blocks hovering and clicking on every other platform.
      if(!Cenario_01.menu && !selected_global &&!torre_ativa && !torre.torre_info_GLOBAL && !DADOS_SERVIDOR.VOCE_PERDEU)
        {


        selected_global = true;
	      selected = true;
        //somclick como mouse
          GetComponent<AudioSource>().PlayOneShot(mouse_click_sound);

        }
    }
  }//END MOUSE DOWN

  /// <summary>
  /// Every branch clears torre.torre_info_GLOBAL, so any disconnect closes a tower info panel,
  /// whatever the role or the reason.
  /// </summary>
  public virtual void OnDisconnectedFromServer(NetworkDisconnection info)
  {
    if (Network.isServer)
    {
      torre.torre_info_GLOBAL = false;

    }

    else if(info == NetworkDisconnection.LostConnection)
    {
      torre.torre_info_GLOBAL = false;
    }

    else
    {
      torre.torre_info_GLOBAL = false;
    }
  }

  /// <summary>
  /// The server writes tem_torre_ativada into the stream and clients read it back, both through a
  /// local float.
  /// </summary>
  public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
  {

    float tem_torre_ativada_class = 0;

    if (stream.isWriting) //SERVER
    {
        //send
        tem_torre_ativada_class = tem_torre_ativada;

        stream.Serialize(ref tem_torre_ativada_class);

    }

    else //CLIENT
    {
        //receive
        stream.Serialize(ref tem_torre_ativada_class);

        tem_torre_ativada = tem_torre_ativada_class;

    }
  }


    void OnGUI ()
		{

      // The box uses skin1; each button below sets GUI.skin just before it is drawn.
      GUI.skin = skin1;


			// The menu needs this platform selected, no tower by either the server reference or
			// the synced flag, no scene menu, and a match still running with neither a win nor a
			// loss.
			if(selected && !Cenario_01.menu && !torre_ativa && tem_torre_ativada == 0 && !DADOS_SERVIDOR.you_win_var && DADOS_SERVIDOR.partida_encerrada_static == 0 && !DADOS_SERVIDOR.VOCE_PERDEU)
			{



        // A 400 by 550 box, centred horizontally, whose top sits 305 px above the screen's centre;
        // every button offset below is measured from that top.
        GUI.Box(new Rect(Screen.width/2 - 200, Screen.height/2 - 305, 400,550), "");


        // Cooldown gate: it hides the nine buy buttons but not the Close button.
        if(!(Time.time <= FrequenciaMouseClick_spawn + UltimoMouseClick_spawn))
        {
        GUI.skin = SKIN_TORRE_FROST;

				// Buttons are 380 wide at centre - 190, leaving 10 px margins inside the box. They
				// stack 60 px apart from offset 10, so the ninth sits at 490 and ends at 540,
				// inside the 550 box.
				if (GUI.Button (new Rect (Screen.width/2 - 190,Screen.height/2 - 305 + 10,380, 50), "Cristallum - 700 eg"))
				{
          // If the balance covers the price, the success sound plays, the price is deducted
          // locally, this menu closes and every peer is told to run the spawn RPC. Otherwise the
          // error sound plays. With 800 eg, for example, this 700 tier leaves 100.
          if(Cenario_01.pixels_atuais >= 700)
          {

				  GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);

            Cenario_01.pixels_atuais = Cenario_01.pixels_atuais  - 700;

          GetComponent<MeshRenderer>().enabled = false;
          selected_global = false;
          selected = false;

          GetComponent<NetworkView>().RPC("Spawn_Frost_Basic_Tower", RPCMode.All);
          } //PIXELS
          else if(Cenario_01.pixels_atuais < 700)
          {
          //som de erro
          GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
          }

          // Set on every press, funded or not, which restarts the cooldown for all platforms.
          UltimoMouseClick_spawn = Time.time;
			  }

//-----------------------------------------------

        GUI.skin = SKIN_TORRE_FROST;
			  // Second frost tier, with the same steps at 5000.
			  if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10,380, 50),"Caelum - 5000 eg"))
			  {
            if(Cenario_01.pixels_atuais >= 5000)
            {

            GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
            Cenario_01.pixels_atuais = Cenario_01.pixels_atuais  - 5000;


            GetComponent<MeshRenderer>().enabled = false;
            selected_global = false;
            selected = false;

            GetComponent<NetworkView>().RPC("Spawn_Frost_Tower_02", RPCMode.All);
            } //PIXELS
          else if(Cenario_01.pixels_atuais < 5000)
          {
          //som de erro
          GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
          }

          UltimoMouseClick_spawn = Time.time;
		   }

//-----------------------------------------------

GUI.skin = SKIN_TORRE_FROST;
	  // Third frost tier, at 15000.
	  if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10+ 50+ 10,380, 50),"Hyacinthum - 15000 eg"))
	  {

         if(Cenario_01.pixels_atuais >= 15000)
         {
            GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
            Cenario_01.pixels_atuais = Cenario_01.pixels_atuais  - 15000;

            GetComponent<MeshRenderer>().enabled = false;
            selected_global = false;
            selected = false;

          GetComponent<NetworkView>().RPC("Spawn_Frost_Tower_03", RPCMode.All);

          } //PIXELS
        else if(Cenario_01.pixels_atuais < 15000)
        {
        //som de erro
        GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
        }

        UltimoMouseClick_spawn = Time.time;
		   }
//-----------------------------------------------
//-----------------------------------------------



GUI.skin = SKIN_TORRE_FIRE;
 // Fire row: the same purchase steps at 700, 5000 and 15000, at offsets 190, 250 and 310.
 if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10+ 50+ 10+ 50 + 10,380, 50),"Flamma - 700 eg"))
 {

    if(Cenario_01.pixels_atuais >= 700)
    {

    GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
    Cenario_01.pixels_atuais = Cenario_01.pixels_atuais  - 700;


    GetComponent<MeshRenderer>().enabled = false;
    selected_global = false;
    selected = false;

    GetComponent<NetworkView>().RPC("Spawn_Fire_Basic_Tower", RPCMode.All);

    } //PIXELS
    else if(Cenario_01.pixels_atuais < 700)
    {
    //som de erro
    GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
    }

    UltimoMouseClick_spawn = Time.time;
 }


GUI.skin = SKIN_TORRE_FIRE;
if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10+ 50+ 10+ 50 + 10 +10+ 50,380, 50),"Ferventis - 5000 eg"))
{

   if(Cenario_01.pixels_atuais >= 5000)
   {

          GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
          Cenario_01.pixels_atuais = Cenario_01.pixels_atuais - 5000;


         GetComponent<MeshRenderer>().enabled = false;
         selected_global = false;
         selected = false;

       GetComponent<NetworkView>().RPC("Spawn_Fire_Tower_02", RPCMode.All);

		    } //PIXELS
     else if(Cenario_01.pixels_atuais < 5000)
     {
     //som de erro
     GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
     }

     UltimoMouseClick_spawn = Time.time;
   }


GUI.skin = SKIN_TORRE_FIRE;
if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10+ 50+ 10+ 50 + 10 +10+ 50+ 10+ 50,380, 50),"Ignis - 15000 eg"))
{

   if(Cenario_01.pixels_atuais >= 15000)
   {

          GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
          Cenario_01.pixels_atuais = Cenario_01.pixels_atuais - 15000;


          GetComponent<MeshRenderer>().enabled = false;
          selected_global = false;
          selected = false;

          GetComponent<NetworkView>().RPC("Spawn_Fire_Tower_03", RPCMode.All);


      } //PIXELS
    else if(Cenario_01.pixels_atuais < 15000)
    {
    //som de erro
    GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
    }

    UltimoMouseClick_spawn = Time.time;
 }
//-----------------------------------------------
//-----------------------------------------------

GUI.skin = SKIN_TORRE_EARTH;
 // Earth row at offsets 370, 430 and 490, with the same three prices.
 if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10+ 50+ 10+ 50 + 10 +10+ 50+ 10+ 50 + 10 + 50,380, 50),"Arcane - 700 eg"))
 {


    if(Cenario_01.pixels_atuais >= 700)
    {
        GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
        Cenario_01.pixels_atuais = Cenario_01.pixels_atuais  - 700;


        GetComponent<MeshRenderer>().enabled = false;
        selected_global = false;
        selected = false;

        GetComponent<NetworkView>().RPC("Spawn_Earth_Basic_Tower", RPCMode.All);


        } //PIXELS
      else if(Cenario_01.pixels_atuais < 700)
      {
      //som de erro
      GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
      }

      UltimoMouseClick_spawn = Time.time;
    }

GUI.skin = SKIN_TORRE_EARTH;
     if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10+ 50+ 10+ 50 + 10 +10+ 50+ 10+ 50 + 10 + 50+ 10 + 50,380, 50),"Misterio - 5000 eg"))
     {

        if(Cenario_01.pixels_atuais >= 5000)
        {

             GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
             Cenario_01.pixels_atuais = Cenario_01.pixels_atuais - 5000;


             GetComponent<MeshRenderer>().enabled = false;
             selected_global = false;
             selected = false;

            GetComponent<NetworkView>().RPC("Spawn_Earth_Tower_02", RPCMode.All);

  		    } //PIXELS
         else if(Cenario_01.pixels_atuais < 5000)
         {
         //som de erro
         GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
         }

         UltimoMouseClick_spawn = Time.time;
       }

GUI.skin = SKIN_TORRE_EARTH;
    if(GUI.Button(new Rect(Screen.width/2 - 190, Screen.height/2 - 305 + 10+ 50 +10+ 50+ 10+ 50 + 10 +10+ 50+ 10+ 50 + 10 + 50+ 10 + 50 + 10 + 50,380, 50),"Lucida - 15000 eg"))
    {

          if(Cenario_01.pixels_atuais >= 15000)
          {

            GetComponent<AudioSource>().PlayOneShot(som_botao_2, 1.0F);
            Cenario_01.pixels_atuais = Cenario_01.pixels_atuais - 15000;

              GetComponent<MeshRenderer>().enabled = false;
              selected_global = false;
              selected = false;

               GetComponent<NetworkView>().RPC("Spawn_Earth_Tower_03", RPCMode.All);

            } //PIXELS
            else if(Cenario_01.pixels_atuais < 15000)
            {
            //som de erro
            GetComponent<AudioSource>().PlayOneShot(som_botao_4, 1.0F);
            }

            UltimoMouseClick_spawn = Time.time;
         }

       }

      // Close is drawn outside the cooldown gate. Its offset adds up to 560, so it sits at centre
      // + 255, 10 px below the box, and spans the full 400 width.
      GUI.skin = skin_close;
			if (GUI.Button(new Rect(Screen.width/2 - 200,Screen.height/2 - 305 + 10 + 60 + 60 + 60 + 60+ 60+ 60+ 60+ 60 +60 -60 + 5+ 60 + 60 - 5 -60 -60 -10-50+10+50+10+50+10,400, 30), "Close"))
			{

					GetComponent<AudioSource>().PlayOneShot(som_botao_1);
					GetComponent<MeshRenderer>().enabled = false;
					selected_global = false;
					selected = false;

			}

      // The "c" virtual button from the Input Manager closes the menu in the same way as the Close
      // button.
      if (Input.GetButtonUp("c"))
      {
          GetComponent<AudioSource>().PlayOneShot(som_botao_1, 1.0F);
          GetComponent<MeshRenderer>().enabled = false;
          selected_global = false;
          selected = false;
      }


		}//end if selected 1

	}//end OnGUI


  /// <summary>
  /// Runs on every peer through RPCMode.All, but it instantiates only on the server and only while
  /// this platform has no tower. The server then sets tem_torre_ativada to 1 on its next Update.
  /// All nine spawn RPCs share this pattern, rotation and group 0; they differ only in the prefab.
  /// </summary>
  [RPC]
  public virtual void Spawn_Frost_Basic_Tower()
  {
      if(Network.isServer && !torre_ativa)
      torre_ativa = Network.Instantiate(frost_torre_basica, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
  }

    [RPC]
    public virtual void Spawn_Frost_Tower_02()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(frost_torre_02, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }

    [RPC]
    public virtual void Spawn_Frost_Tower_03()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(frost_torre_03, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }


    [RPC]
    public virtual void Spawn_Fire_Basic_Tower()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(fire_torre_basica, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }

    [RPC]
    public virtual void Spawn_Fire_Tower_02()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(fire_torre_02, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }

    [RPC]
    public virtual void Spawn_Fire_Tower_03()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(fire_torre_03, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }

    [RPC]
    public virtual void Spawn_Earth_Basic_Tower()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(earth_torre_basica, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }

    [RPC]
    public virtual void Spawn_Earth_Tower_02()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(earth_torre_02, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }

    [RPC]
    public virtual void Spawn_Earth_Tower_03()
    {
        if(Network.isServer && !torre_ativa)
        torre_ativa = Network.Instantiate(earth_torre_03, spawn_point.transform.position, Quaternion.Euler(315, 180, 0), 0) as GameObject;
    }



}
