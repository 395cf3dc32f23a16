using UnityEngine;
using System.Collections;

public class Chat : MonoBehaviour
{
	
	public GUISkin skin;
	public GUISkin skin_sombra;
	
	public bool showChat = false;
	private string inputField = ""; //! nickname : message
	private bool display = true;
	//!-------------------------
	
	private ArrayList entries = new ArrayList();
	static public string EscreverNome = ""; //! nickname
	/// <summary>
	/// Initialised from EscreverNome while that is still empty, so Start must set both names.
	/// </summary>
	static public string nomeFeito = EscreverNome; //la eu falo o nickname
	private Vector2 scrollPosition;
	
	//! Botão soam
	public AudioClip botao_01;
	public AudioClip botao_02;
	
	public string EscreverMensagem = ""; //! mesagem
	public string mensagemChat = "";
	
	public bool MostrarChatWindow = false;
	
	public float FrequenciaMensagem = 0.0f;
	
	private float UltimaMensagem ; 
	
	public bool dizer_quem_esta_offline = false;
	
	private Rect window = new Rect(0, Screen.height - 160, 440, 160);
	
	
	
	
	
	void Start(){
		
		if (PlayerPrefs.GetString("nome_player_salvo")!= "" ) {
			
			nomeFeito = PlayerPrefs.GetString("nome_player_salvo") ;
			EscreverNome = PlayerPrefs.GetString("nome_player_salvo"); 
			
		}
		
		// With no saved nickname, both name fields fall back to "Player".
		if (PlayerPrefs.GetString("nome_player_salvo") == "" ) {
			
			nomeFeito = "Player";
			EscreverNome = "Player";
		}

		
		StartCoroutine("Esta_Online");
		
	}
	
	
	
	public void CloseChatWindow()
	{
		showChat = false;
		inputField = "";
		entries = new ArrayList();
	}
	
	IEnumerator FocusControl()
	{
		// wait 2 frames so chat text doesn't get included
		yield return null;
		yield return null;
		
		GUI.FocusControl("Chat input field");
	}
	
	
	void Update(){
		// Rebuilt every frame so the window follows screen resizes: the offsets add up to +63,
		// giving y = Screen.height - 97 (623 on a 720-pixel screen) and a height of 107.
		window = new Rect(0, Screen.height - 160 + 38 + 5 + 5+25-30+20, 440, 107);  	
		
		mensagemChat = EscreverMensagem;
	}
	
	
	
	
	void NomeChatPrincipal ()
	{
		//de nome EscreverNome no campo nomeFeito que é o campo onde se escreve o nome na faze a barrinha para escrever a mensagem
		inputField = nomeFeito + " : " + "";
	}
	
	void OnGUI()
	{
		
		
		GUI.skin = skin; //!mudar o skin no sentido de utilizar o Gui do botão do jogo
		//! place and set value of input field
		GUI.SetNextControlName("EspacoDoChat");	
		
		if (showChat){
			
			if (Input.GetKey(KeyCode.Mouse0) == false && 
				Input.GetKey(KeyCode.Mouse1) == false   &&
				Input.GetKey(KeyCode.Mouse2) == false    ) {
				
				// Drawn only while no mouse button is held, and capped at 100 characters; y works
				// out to Screen.height - 149.
				EscreverMensagem = GUI.TextField(new Rect(14, Screen.height - 180 - 32 + 38 + 5 + 5+25-30+20, 440, 60),  EscreverMensagem, 100);
				
				// mensagemChat is copied in Update, so this line holds the text as it stood at the
				// last Update.
				inputField = EscreverNome + " : " + "" + mensagemChat ;
			} 
		}
		
		GUI.skin = skin;
		
		if (EscreverMensagem.Length > 0 ){
			if (Event.current.keyCode == KeyCode.Return) {
				if (inputField.Length > 0 ) {
					
					
					// Sends only once FrequenciaMensagem seconds have passed since the last send;
					// with the default of zero, any later frame passes.
					if (Time.time > FrequenciaMensagem + UltimaMensagem){
						
						GetComponent<AudioSource>().PlayOneShot(botao_02);
						
						ApplyGlobalChatText(inputField, 1);
						// The local copy is added with mine = 1 and the others get 0; the RPC name
						// must match the method name exactly.
						GetComponent<NetworkView>().RPC("ApplyGlobalChatText", RPCMode.Others, inputField, 0);
						
						EscreverMensagem = "";
						
						UltimaMensagem = Time.time ;
						
						// Dropping keyboard focus here lets the check below clear the typed text.
						GUIUtility.keyboardControl = 0;
						
					}
				}
			}

		}
		
		if (GUIUtility.keyboardControl == 0)
		{
			EscreverMensagem = "";
		}
		
		//! turn chat on/off to type
		if (Input.GetButtonDown("enter")) {
			GUI.FocusControl("EspacoDoChat");
			inputField += "";
		} 
		//!------------------------------------------------  
		//! Abrir 
		if(Input.GetKeyDown(KeyCode.Mouse0) || Input.GetKeyDown(KeyCode.Mouse1) || Input.GetKeyDown(KeyCode.Mouse2))  {
			// Pressing or releasing any mouse button drops focus and clears the pending line, but
			// leaves the chat shown.
			GUI.FocusControl("");
			inputField = "";
			showChat = true;
		}
		
		if(Input.GetKeyUp(KeyCode.Mouse0) || Input.GetKeyUp(KeyCode.Mouse1) || Input.GetKeyUp(KeyCode.Mouse2))  {
			GUI.FocusControl("");
			inputField = "";
			showChat = true;
		}
		//!------------------------------------------------ 
		
		//! Ativa e desativa o chatwindow 
		
		if (MostrarChatWindow) {
			
			nomeFeito = EscreverNome;
			
			if (showChat) window = GUI.Window(1, window, GlobalChatWindow, "");
		}
		
		
	}
	
	//! LINHAS DE TEXTO DO CHAT FEITO PELO PLAYER -- ESTÀ INCLUSO O NOME DO PLAYER!!!
	public void GlobalChatWindow(int id)
	{
		if ( Cenario_01.menu == false) {
			
			
			// Begin a scroll view. All rects are calculated automatically -
			// it will use up any available screen space and make sure contents flow correctly.
			scrollPosition = GUILayout.BeginScrollView(scrollPosition);
			
			// Show previous chat entries
			foreach (ChatEntry entry in entries)
			{
				GUILayout.BeginHorizontal();
				if (!entry.mine)
				{
					// Player entries
					GUILayout.Label(entry.text, "chat_leftaligned");
					GUILayout.FlexibleSpace();
				}
				else 
				{
					// My entries
					GUILayout.Label(entry.text, "chat_leftaligned");
					GUILayout.FlexibleSpace();
				}
				GUILayout.EndHorizontal();
				// A negative space pulls the rows 2 pixels closer together.
				GUILayout.Space( - 2);
			}
			
			GUILayout.EndScrollView();
			
			GUI.SetNextControlName("Chat input field");
			
		}
	}
	
	
	//!Não tenho a certeza | Recebe a mensagem de todos
	[RPC]
		public void ApplyGlobalChatText(string str, int mine)
	{
		ChatEntry Entry = new ChatEntry();
		Entry.sender = "Not implemented";
		Entry.text = str;
		
		if (mine == 1) {
			Entry.mine = true;
		}
		else {
			Entry.mine = false;
		}
		
		entries.Add(Entry);
		
		// Keeps at most 50 entries by dropping the oldest.
		if (entries.Count > 50) entries.RemoveAt(0);
		
		//! Scroll to bottom
		scrollPosition.y = 1000000;

		
	}
	
	//! Se entrar uma pessoa ondem avisas que entrou ..
	IEnumerator Esta_Online()
	{
		if (Network.isClient) { 
			yield return new WaitForSeconds(1); 
			// Only clients announce joins; the server announces disconnects.
			ApplyGlobalChatText("Player connected (" + EscreverNome + ")", 1);
			GetComponent<NetworkView>().RPC("ApplyGlobalChatText", RPCMode.Others, "Player connected (" + EscreverNome + ")" , 0);
		}
		
	}
	
	//! Escreve text quando player saiu..
	IEnumerator OnPlayerDisconnected()
	{
		if (Network.isServer) {
			yield return new WaitForSeconds(1);
			ApplyGlobalChatText("Player disconnected.", 1);
			GetComponent<NetworkView>().RPC("ApplyGlobalChatText", RPCMode.Others, "Player disconnected.", 0);
		}
		
		
	}
	
	//! Escreve text quando player ingressou
	IEnumerator OnPlayerConnected()
	{
		if (Network.isServer)
		{ 
			yield return new WaitForSeconds(1);
		}
	}
	
	
}
