/*
 * Drives a map-selection screen drawn with immediate-mode GUI. Start restores the unlocked level
 * and points from PlayerPrefs, then after one second opens input by setting pode_escolher_mapa.
 * Each OnGUI pass draws a 3x3 grid of day tiles, each shown only when level_disponivel reaches its
 * number, plus Back and a confirm-guarded Delete all. A tile or Back click starts a coroutine that
 * spawns the fade object, broadcasts abaixar_volume_agora to every active GameObject and loads a
 * scene one second later. OnGUI, Update and these coroutines share the flags pode_escolher_mapa,
 * pode_clicar and conectando, which together stop a second click from starting another transition.
 */
using UnityEngine;
using System.Collections;

public class Escolher_Mapa : MonoBehaviour
{
	
	public Texture2D textura_escolher_destino;

	public Texture2D segure_a_barra_de_espaco;
	public Texture2D aperte_b_para_sair;
	public Texture2D textura_exclamacao;
	
	public GUISkin skinNormal;
	public GUISkin skinNormal2;
	
	public GUISkin skinEscolherMapa;
	
	public GUISkin avisosPreto;
	
	public GUISkin skin_texturas_cenarios;
	public GUISkin skin_texturas_cenarios2;
	
	public Texture2D textura_cenario_01;
	public Texture2D textura_cenario_02;
	public Texture2D textura_cenario_03;
	public Texture2D textura_cenario_04;	
	public Texture2D textura_cenario_05;
	public Texture2D textura_cenario_06;
	public Texture2D textura_cenario_07;
	public Texture2D textura_cenario_08;
	public Texture2D textura_cenario_09;
	public GameObject som_livro_01;
	public GameObject som_livro_02;
	
	
	public AudioClip som_teleport;
	
	/// <summary>
	/// Gates every tile and the Back button. It is false during Start's one-second delay and after
	/// any tile click, and Update locks the cursor whenever it is false.
	/// </summary>
	public bool pode_escolher_mapa = true;
	
	/// <summary>
	/// Set when a transition begins; OnGUI then draws textura_conectando below the Back button.
	/// </summary>
	public bool conectando = false;
	public Texture2D textura_conectando;
	
	public float level_disponivel = 1;
	
	public int pontos_que_tenho;
	
	/// <summary>
	/// Set by Delete all; keeps the confirm prompt and the Yes/No buttons drawn until Yes or No is
	/// clicked.
	/// </summary>
	public bool tem_certeza = false;
	
	/// <summary>
	/// Cleared when a transition starts; this hides the background and every tile and blocks a
	/// second Back.
	/// </summary>
	public bool pode_clicar = true;
	
	public GameObject fade_out_object_2;
	
	
	IEnumerator Start () 	
	{
		// WaitForSeconds uses scaled time, so a timeScale of 0 left by an earlier scene would
		// stall both the delay at the end of Start and the one-second wait before each scene load.
		Time.timeScale = 1;
		
		pode_clicar = true;
		conectando = false;
		// Input stays closed until the one-second wait at the end of Start, and Update keeps the
		// cursor locked meanwhile.
		pode_escolher_mapa = false;
		Screen.lockCursor = false;
		
		// GetFloat returns 0 for a missing key, so on a first run the Inspector value (default 1)
		// is kept.
		if (PlayerPrefs.GetFloat ("level_desbloqueado") != 0)
		level_disponivel = PlayerPrefs.GetFloat ("level_desbloqueado");	
		
		// Points are saved as an int (Vencer_Partida's SetInt); a saved 0 leaves the field unchanged.
		if (PlayerPrefs.GetInt ("pontos_finais") != 0)
		pontos_que_tenho = PlayerPrefs.GetInt ("pontos_finais");		
		
		
		if (level_disponivel == 2)
		Debug.Log("Level 2");
		if (level_disponivel == 3)
		Debug.Log("Level 3");
		if (level_disponivel == 4)
		Debug.Log("Level 4");
		if(level_disponivel == 5)
		Debug.Log("Level 5");
		if (level_disponivel == 6)
		Debug.Log("Level 6");
		if (level_disponivel == 7)
		Debug.Log("Level 7");
		if (level_disponivel == 8)
		Debug.Log("Level 8");
		if (level_disponivel == 9)
		Debug.Log("Level 9");
		yield return new WaitForSeconds(1.0f);		
		pode_escolher_mapa = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		// Clamps the value loaded from PlayerPrefs every frame; Yes in the delete prompt resets it
		// to 0.
		if (pontos_que_tenho >= 99999999)
		pontos_que_tenho = 99999999;
		
		// Both checks run every frame, so the cursor lock follows pode_escolher_mapa within a
		// frame.
		if (!pode_escolher_mapa)
		Screen.lockCursor = true;
		
		if (pode_escolher_mapa)
		Screen.lockCursor = false;
		
		
	}
	
	void OnGUI ()
	{
		
		
		
	// The 500x333 background is centred, shifted by 1 pixel, and disappears once a transition
	// clears pode_clicar.
	if (pode_clicar)
	GUI.DrawTexture(new Rect(Screen.width/2 - 250 + 1,Screen.height/2 - 333/2f,500,333), textura_escolher_destino);

		GUI.skin = skinNormal;
		
		// The click is ignored while pode_escolher_mapa is false, so Back also stops responding
		// after any tile has been clicked.
		if (GUI.Button(new Rect (Screen.width / 2 - 210 / 2 + 0, Screen.height / 2 + 200 - 10 , 210, 35), "Back"))
		{
		
			if (pode_escolher_mapa && pode_clicar){			
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			// Clearing pode_clicar here, before the coroutine starts, hides the tiles on the next
			// OnGUI pass and stops a repeat click; funcao_back itself does not set these flags.
			pode_clicar = false;

			conectando = true;
			
			StartCoroutine (funcao_back());
			}
	
		}	
		
		
		if (conectando)
	GUI.DrawTexture(new Rect(Screen.width/2 - 250 + 4, Screen.height / 2 + 260 ,512,100), textura_conectando);
	
	
		GUI.skin = skinNormal;
		
		// This button is drawn and clickable regardless of pode_clicar and pode_escolher_mapa.
		if (GUI.Button(new Rect (Screen.width - 201 - 15 - 22.5f, Screen.height - 61, 250, 50), "Delete all"))
		{
			tem_certeza = true;
			
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
		}
		
		if (tem_certeza){
			
			if (GUI.Button(new Rect (Screen.width - 201 - 45 - 92 ,Screen.height - 61 - 80 - 80, 300, 50), "Delete all progress?"))
{}
			
			if (GUI.Button(new Rect (Screen.width - 201 - 45, Screen.height - 61 - 80, 80, 50), "Yes"))
		{
			PlayerPrefs.DeleteAll();
			level_disponivel = 1;
			pontos_que_tenho = 0;
			
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			tem_certeza = false;
			
			Debug.Log("Level 1");
		}
		if (GUI.Button(new Rect (Screen.width - 201 - 45 - 100 - 8, Screen.height - 61 - 80, 80, 50), "No"))
		{
			
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			tem_certeza = false;
		}
			
		}
		
		
		
		//Cenários
		if (textura_cenario_01 && pode_clicar)
		{	
			// The skin set here stays in effect for later tiles that do not set their own; Day II
			// relies on it and draws with skinNormal when this block is skipped.
			GUI.skin = skin_texturas_cenarios;
		if (level_disponivel == 0 || level_disponivel == 1
	|| level_disponivel == 2 ||
		level_disponivel == 3 || level_disponivel == 4 || level_disponivel == 5 ||
		level_disponivel == 6 || level_disponivel == 7 || level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{ 
		// Columns sit 110 pixels apart (99 wide plus an 11 gap), and rows sit 105 and then 104
		// apart. On a 1280x720 screen the columns start at x 479, 589 and 699, and the rows at y
		// 207.5, 312.5 and 416.5.
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161, Screen.height/2 - 152.5f,99,93), textura_cenario_01);
		// The button shares the texture's rect, so the whole tile image is the click area.
		if (GUI.Button(new Rect (Screen.width / 2 - 161, Screen.height/2 - 152.5f, 99, 93), "Day I"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_01());
		}
		// This is set even when the click was ignored, so any tile click closes input for the rest
		// of the scene; the coroutine then clears pode_clicar.
		pode_escolher_mapa = false;
		}
		}
		}
		
		
		if (textura_cenario_02 && pode_clicar)
		if (level_disponivel == 2 || level_disponivel == 3 || level_disponivel == 4 || level_disponivel == 5 ||
		level_disponivel == 6 || level_disponivel == 7 || level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{
		// Second column: offset 99 + 11 from Day I.
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161 + 99 + 11, Screen.height/2 - 152.5f,99,93), textura_cenario_02);
		if (GUI.Button(new Rect (Screen.width / 2 - 161 + 99 + 11, Screen.height/2 - 152.5f, 99, 93), "Day II"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_02());
		}
		pode_escolher_mapa = false;
		}
		} 
		
		if (textura_cenario_03 && pode_clicar)
		if (level_disponivel == 3 || level_disponivel == 4 || level_disponivel == 5 ||
		level_disponivel == 6 || level_disponivel == 7 || level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{ 
		
		GUI.skin = skin_texturas_cenarios;
		
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161 + 99 + 11 + 99 + 11, Screen.height/2 - 152.5f,99,93), textura_cenario_03);
		if (GUI.Button(new Rect (Screen.width / 2 - 161 + 99 + 11 + 99 + 11, Screen.height/2 - 152.5f, 99, 93), "Day III"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_03());
		}
		pode_escolher_mapa = false;
		}
		}
		
		
		if (textura_cenario_04 && pode_clicar)
		if (level_disponivel == 4 || level_disponivel == 5 ||
		level_disponivel == 6 || level_disponivel == 7 || level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{ 
		
		GUI.skin = skin_texturas_cenarios;
		
		// Second row: 93 + 12 below the first.
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161, Screen.height/2 - 152.5f + 93 + 12,99,93), textura_cenario_04);
		if (GUI.Button(new Rect (Screen.width / 2 - 161, Screen.height/2 - 152.5f + 93 + 12, 99, 93), "Day IV"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_04());
		}
		pode_escolher_mapa = false;
		}
		} 
		
		if (textura_cenario_05 && pode_clicar)
		if (level_disponivel == 5 ||
		level_disponivel == 6 || level_disponivel == 7 || level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12,99,93), textura_cenario_05);
		if (GUI.Button(new Rect (Screen.width / 2 - 161 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12, 99, 93), "Day V"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_05());
		}
		pode_escolher_mapa = false;
		}
		}
		
		if (textura_cenario_06 && pode_clicar)
		if (level_disponivel == 6 || level_disponivel == 7 || level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161 + 99 + 11 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12,99,93), textura_cenario_06);
		if (GUI.Button(new Rect (Screen.width / 2 - 161 + 99 + 11 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12, 99, 93), "Day VI"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_06());
		}
		pode_escolher_mapa = false;
		}
		}
		
		if (textura_cenario_07 && pode_clicar){
		if (level_disponivel == 7 || level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{
		// Third row: a further 93 + 11, one pixel tighter than the step to the second row.
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161, Screen.height/2 - 152.5f + 93 + 12 + 93 + 11,99,93), textura_cenario_07);
		if (GUI.Button(new Rect (Screen.width / 2 - 161, Screen.height/2 - 152.5f + 93 + 12 + 93 + 11, 99, 93), "Day VII"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_07());
		}
		pode_escolher_mapa = false;
		}
		} }
		
		if (textura_cenario_08 && pode_clicar){
		if (level_disponivel == 8 ||
		level_disponivel == 9 || level_disponivel == 10)
		{
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12 + 93 + 11,99,93), textura_cenario_08);
		if (GUI.Button(new Rect (Screen.width / 2 - 161 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12 + 93 + 11, 99, 93), "Day VIII"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_08());
		}
		pode_escolher_mapa = false;
		}} }
		

		
		if (textura_cenario_09 && pode_clicar){
		if (level_disponivel == 9 || level_disponivel == 10)
		{
		GUI.DrawTexture(new Rect(Screen.width / 2 - 161 + 99 + 11 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12 + 93 + 11,99,93), textura_cenario_09);
		if (GUI.Button(new Rect (Screen.width / 2 - 161 + 99 + 11 + 99 + 11, Screen.height/2 - 152.5f + 93 + 12 + 93 + 11, 99, 93), "Day IX"))
		{
			if (pode_escolher_mapa){
			GetComponent<AudioSource>().PlayOneShot(som_teleport);
			StartCoroutine (ir_mapa_09());
		}
		pode_escolher_mapa = false;
		}} }
		
		
		
		
		
	}
	/// <summary>
	/// Each ir_mapa coroutine sets the transition flags first, so the next OnGUI pass hides the
	/// tiles and shows the connecting texture; only then does it fade and lower the volume.
	/// </summary>
	IEnumerator ir_mapa_01(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		// FindObjectsOfType finds only active objects, and DontRequireReceiver lets objects
		// without an abaixar_volume_agora method pass silently instead of logging an error.
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		// The one-second wait lets the fade and the volume drop run before the scene is replaced.
		yield return new WaitForSeconds (1);
		// Loads build index 3; ir_mapa_02 to ir_mapa_09 repeat these exact steps, including this
		// index.
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_02(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_03(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_04(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_05(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_06(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_07(){
		
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_08(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	IEnumerator ir_mapa_09(){
		conectando = true;
		pode_clicar = false;
		
	
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(3);
		
	}
	
	/// <summary>
	/// Runs the same fade and volume broadcast as the map coroutines but loads build index 1; the
	/// Back handler sets conectando and pode_clicar before starting it.
	/// </summary>
	IEnumerator funcao_back(){
		
		Instantiate (fade_out_object_2, transform.position , transform.rotation);
		
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
			objeto.SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
		}
		
		yield return new WaitForSeconds (1);
		Application.LoadLevel(1);
		
	}
	
	
}
