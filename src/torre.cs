/*
 * Gives a networked tower a hover highlight and, on click, an IMGUI panel at the bottom right
 * whose tabs show stats, buy upgrades, describe the skill or sell the tower. A click sends
 * fechar_menus_torre to every active GameObject, which closes any open panel, and opens this one
 * 0.1 s later; the static torre_info_GLOBAL blocks clicks on towers while a panel is open.
 * Upgrades spend Cenario_01.pixels_atuais locally and send an RPC to all peers, where only the
 * owner changes the stat and OnSerializeNetworkView carries it to the rest. Static timestamps
 * shared by every tower throttle sounds and key presses.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class torre : MonoBehaviour
{
	public GameObject main_object;

	public float preco_torre;

	/// <summary>
	/// Energy returned to Cenario_01.pixels_atuais when the tower is deleted, and shown on the
	/// delete tab.
	/// </summary>
	public float preco_torre_pela_metade;

	/// <summary>
	/// True while this tower's panel is drawn; OnGUI returns at once when it is false.
	/// </summary>
	public bool torre_info;

	/// <summary>
	/// Shared by every tower. It is set when any panel opens and cleared on close or delete, and
	/// while it is set OnMouseDown ignores clicks on all towers.
	/// </summary>
	[NonSerialized]
	public static bool torre_info_GLOBAL;

	public string nome_torre;

	public float damage;

	public float damage_increase;

	public float speed;

	public float speed_increase;

	/// <summary>
	/// Tab flags: the button handlers set at most one of skill_true, updates and deletar, and all
	/// three false means the info tab.
	/// </summary>
	public bool skill_true;

	public string skill_name;

	public string skill_info;

	public float skill_level;

	public float skill_increase;

	/// <summary>
	/// Value shown on the skill tab when string_efeito is false; Update copies quantidade_de_efeito
	/// into it while skill_level equals 1.
	/// </summary>
	public float skill_efeito_atual;

	public float quantidade_de_efeito;

	/// <summary>
	/// Picks the skill tab's effect line: true shows STRING_quantidade_de_efeito, false shows
	/// skill_efeito_atual.
	/// </summary>
	public bool string_efeito;

	public string STRING_quantidade_de_efeito;

	/// <summary>
	/// Price of the single damage upgrade; the second damage button charges five times this, 500
	/// with the default 100.
	/// </summary>
	public float custo_01;

	public float custo_02;

	public float custo_03;

	public bool updates;

	public bool deletar;

	/// <summary>
	/// Hover highlight. glow2 marks the selected tower, and while glow2 is active, hovering neither
	/// lights glow nor plays a sound.
	/// </summary>
	public GameObject glow;

	public GameObject glow2;

	public GameObject fx_speed_boost;

	public GameObject fx_damage_boost;

	public GUISkin skin1;

	public GUISkin skin2;

	public GUISkin skin3;

	public GUISkin skin_skill_efeito_atual;

	public GUISkin skin_skill_info;

	public GUISkin skin_update_botoes;

	public GUISkin skin_update_botoes2;

	public GUISkin skin_update_botoes3;

	public GUISkin skin_deletar;

	public AudioClip botao_01;

	public AudioClip botao_02;

	public AudioClip botao_03;

	public AudioClip mouse_over;

	public AudioClip mouse_click;

	/// <summary>
	/// Time of the last hover sound or accepted 1-4 key press, shared by all towers. A new one is
	/// allowed only once Time.time is more than FrequenciaMouseOver past it.
	/// </summary>
	[NonSerialized]
	public static float UltimoMouseOver;

	[NonSerialized]
	public static float FrequenciaMouseOver = 0.3f;

	/// <summary>
	/// Time of the last click sound; the sound waits FrequenciaMouseClick seconds between plays,
	/// but the panel still opens on every accepted click.
	/// </summary>
	[NonSerialized]
	public static float UltimoMouseClick;

	[NonSerialized]
	public static float FrequenciaMouseClick = 0.5f;

	/// <summary>
	/// Time of the last upgrade attempt, paid or refused; the whole upgrade button block is hidden
	/// for FrequenciaMouseClickUpdates seconds after it.
	/// </summary>
	[NonSerialized]
	public static float UltimoMouseClickUpdates;

	[NonSerialized]
	public static float FrequenciaMouseClickUpdates = 0.3f;

	public torre()
	{
		nome_torre = "frost basic tower";
		damage = 15f;
		damage_increase = 2f;
		speed = 1f;
		speed_increase = 0.1f;
		skill_name = "Cold Spheres";
		skill_info = "Slow down a single target.";
		skill_level = 1f;
		skill_increase = 1f;
		STRING_quantidade_de_efeito = "Test";
		custo_01 = 100f;
		custo_02 = 150f;
		custo_03 = 300f;
	}

	public virtual void Start()
	{
		torre_info = false;
		updates = false;
		skill_true = false;
		deletar = false;
	}

	public virtual void Update()
	{
		// Any speed of 2 or lower becomes 2 every frame, so speed never stays below 2 here; the
		// default 1 turns into 2 on the first frame. Lower speed reads as fewer seconds per attack
		// on the info tab.
		if (!(speed > 2f))
		{
			speed = 2f;
		}
		// Any skill_level of 1 or more is set back to 1, so after this step it is never above 1.
		if (!(skill_level < 1f))
		{
			skill_level = 1f;
		}
		if (skill_level == 1f)
		{
			skill_efeito_atual = quantidade_de_efeito;
		}
	}

	public virtual void OnMouseEnter()
	{
		// The hover sound needs no selected glow, no open menu, no selected spawn point, and more
		// than FrequenciaMouseOver since the last one. For example, with the last at 10.0 s, an
		// enter at 10.2 s is silent and one at 10.4 s plays.
		if (!glow2.active && !Cenario_01.menu && !spawn_point_torre.selected_global && !(Time.time <= FrequenciaMouseOver + UltimoMouseOver))
		{
			GetComponent<AudioSource>().PlayOneShot(mouse_over, 0.9f);
			UltimoMouseOver = Time.time;
		}
	}

	public virtual void OnMouseOver()
	{
		// Runs every frame the pointer stays over the collider, so the highlight comes back as
		// soon as the blocking conditions clear; OnMouseExit turns it off regardless of them.
		if (!glow2.active && !Cenario_01.menu && !spawn_point_torre.selected_global)
		{
			glow.active = true;
		}
	}

	public virtual void OnMouseExit()
	{
		glow.active = false;
	}

	public virtual void OnMouseDown()
	{
		// Clicks are ignored while the menu is open, a spawn point is selected, any tower panel is
		// open, or the player has lost.
		if (Cenario_01.menu || spawn_point_torre.selected_global || torre_info_GLOBAL || DADOS_SERVIDOR.VOCE_PERDEU)
		{
			return;
		}
		int indice = 0;
		// FindObjectsOfType returns only active objects. SendMessage runs each receiver's
		// fechar_menus_torre at once, this tower's included, so every panel state is reset before
		// the coroutine below reopens this one.
		GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		for (int length = objetos.Length; indice < length; indice++)
		{
			objetos[indice].SendMessage("fechar_menus_torre", SendMessageOptions.DontRequireReceiver);
		}
		StartCoroutine_Auto(abrir_menus_torre());
		if (!(Time.time <= FrequenciaMouseClick + UltimoMouseClick))
		{
			GetComponent<AudioSource>().PlayOneShot(mouse_click);
			UltimoMouseClick = Time.time;
		}
	}

	public virtual IEnumerator abrir_menus_torre()
	{
		// After the delay, this tower swaps the hover glow for the selected glow and sets both the
		// local and the shared open flag.
		yield return new WaitForSeconds(0.1f);
		glow.active = false;
		glow2.active = true;
		torre_info = true;
		torre_info_GLOBAL = true;
	}

	/// <summary>
	/// Message target for the broadcast in OnMouseDown: each tower that receives it hides its
	/// selected glow, clears its tabs and clears the shared flag.
	/// </summary>
	public virtual void fechar_menus_torre()
	{
		glow2.active = false;
		updates = false;
		skill_true = false;
		deletar = false;
		torre_info_GLOBAL = false;
		torre_info = false;
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin1;
		// Nothing is drawn unless this panel is open and no menu, win, nonzero
		// partida_encerrada_static or loss is in effect; GUI.skin is still set to skin1 before the
		// check.
		if (!torre_info || Cenario_01.menu || DADOS_SERVIDOR.you_win_var || DADOS_SERVIDOR.partida_encerrada_static != 0 || DADOS_SERVIDOR.VOCE_PERDEU)
		{
			return;
		}
		// The panel is 600 by 200 pixels in the bottom-right corner; the five tab buttons sit in a
		// 175-pixel column to its left, 40 pixels apart.
		GUI.Box(new Rect(Screen.width - 600, Screen.height - 200, 600f, 200f), string.Empty);
		GUI.skin = skin3;
		if (!updates && !skill_true && !deletar)
		{
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10, 580f, 50f), RuntimeServices.op_Addition(string.Empty, nome_torre));
		}
		GUI.skin = skin2;
		if (GUI.Button(new Rect(Screen.width - 600 - 175, Screen.height - 200 + 5, 175f, 30f), "1 info"))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01);
			updates = false;
			deletar = false;
			skill_true = false;
		}
		// Input.GetButtonUp reads Input Manager buttons named 1 to 5 and stays true for the whole
		// frame, while OnGUI runs several times per frame. Setting UltimoMouseOver to the
		// unchanged Time.time blocks the later calls in that frame, so one release acts once.
		if (Input.GetButtonUp("1") && !(Time.time <= FrequenciaMouseOver + UltimoMouseOver))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01, 1f);
			updates = false;
			deletar = false;
			skill_true = false;
			UltimoMouseOver = Time.time;
		}
		if (GUI.Button(new Rect(Screen.width - 600 - 175, Screen.height - 200 + 40 + 5, 175f, 30f), "2 upgrade"))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01);
			skill_true = false;
			deletar = false;
			updates = true;
		}
		if (Input.GetButtonUp("2") && !(Time.time <= FrequenciaMouseOver + UltimoMouseOver))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01, 1f);
			skill_true = false;
			deletar = false;
			updates = true;
			UltimoMouseOver = Time.time;
		}
		if (GUI.Button(new Rect(Screen.width - 600 - 175, Screen.height - 200 + 40 + 40 + 5, 175f, 30f), "3 skill"))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01);
			updates = false;
			deletar = false;
			skill_true = true;
		}
		if (Input.GetButtonUp("3") && !(Time.time <= FrequenciaMouseOver + UltimoMouseOver))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01, 1f);
			updates = false;
			deletar = false;
			skill_true = true;
			UltimoMouseOver = Time.time;
		}
		if (GUI.Button(new Rect(Screen.width - 600 - 175, Screen.height - 200 + 40 + 40 + 40 + 5, 175f, 30f), "4 delete"))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01);
			updates = false;
			skill_true = false;
			deletar = true;
		}
		if (Input.GetButtonUp("4") && !(Time.time <= FrequenciaMouseOver + UltimoMouseOver))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01, 1f);
			updates = false;
			skill_true = false;
			deletar = true;
			UltimoMouseOver = Time.time;
		}
		// Closing resets the same state as fechar_menus_torre, but only for this tower and without
		// broadcasting.
		if (GUI.Button(new Rect(Screen.width - 600 - 175, Screen.height - 200 + 40 + 40 + 40 + 40 + 5, 175f, 30f), "5 close"))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01);
			glow2.active = false;
			updates = false;
			skill_true = false;
			deletar = false;
			torre_info_GLOBAL = false;
			torre_info = false;
		}
		if (Input.GetButtonUp("5"))
		{
			GetComponent<AudioSource>().PlayOneShot(botao_01, 1f);
			glow2.active = false;
			updates = false;
			skill_true = false;
			deletar = false;
			torre_info_GLOBAL = false;
			torre_info = false;
		}
		// Info tab, shown only when no other tab flag is set.
		if (!updates && !skill_true && !deletar)
		{
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 - 20, 580f, 50f), RuntimeServices.op_Addition("Damage : ", damage));
			// Speeds above 1 print with one decimal and the plural wording; 1 or less prints the
			// raw float with the singular wording.
			if (!(speed <= 1f))
			{
				GUI.Box(
					new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 + 50 - 20, 580f, 50f),
					RuntimeServices.op_Addition(RuntimeServices.op_Addition("Speed : ", speed.ToString("F1")), " seconds per attack"));
			}
			if (!(speed > 1f))
			{
				GUI.Box(
					new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 + 50 - 20, 580f, 50f),
					RuntimeServices.op_Addition(RuntimeServices.op_Addition("Speed : ", speed), " second per attack"));
			}
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 + 50 + 50 - 20, 580f, 50f),
				RuntimeServices.op_Addition("Skill : ",
					skill_name));
		}
		if (updates && !skill_true && !deletar)
		{
			GUI.skin = skin3;
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10, 580f, 50f), "Upgrade");
			GUI.skin = skin2;
			GUI.skin = skin_update_botoes;
			// The three upgrade buttons are not drawn until FrequenciaMouseClickUpdates seconds
			// have passed since the last attempt. With 0.3, an attempt at 5.0 s brings them back
			// after 5.3 s.
			if (!(Time.time <= FrequenciaMouseClickUpdates + UltimoMouseClickUpdates))
			{
				if (GUI.Button(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 - 20, 290f, 70f),
					RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Damage : (+", damage_increase),
						") "), custo_01), " eg")))
				{
					// The two checks are exact opposites, so each click runs one of them. A
					// refusal plays botao_03; a purchase plays botao_02, deducts the cost locally
					// and sends the RPC to every peer, this one included.
					if (!(Cenario_01.pixels_atuais >= custo_01))
					{
						GetComponent<AudioSource>().PlayOneShot(botao_03);
						UltimoMouseClickUpdates = Time.time;
					}
					if (!(Cenario_01.pixels_atuais < custo_01))
					{
						GetComponent<AudioSource>().PlayOneShot(botao_02);
						Cenario_01.pixels_atuais -= custo_01;
						GetComponent<NetworkView>().RPC("aumentar_damage_RPC", RPCMode.All);
						UltimoMouseClickUpdates = Time.time;
					}
				}
				// Bulk damage upgrade: with the defaults it costs 5 × 100 = 500 and adds 5 × 2 =
				// 10 damage.
				if (GUI.Button(new Rect(Screen.width - 600 + 10 + 290, Screen.height - 200 + 10 + 50 - 20, 290f, 70f),
					RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Damage : (+", damage_increase*5),
						") "), custo_01*5), " eg")))
				{
					if (!(Cenario_01.pixels_atuais >= custo_01*5))
					{
						GetComponent<AudioSource>().PlayOneShot(botao_03);
						UltimoMouseClickUpdates = Time.time;
					}
					if (!(Cenario_01.pixels_atuais < custo_01*5))
					{
						GetComponent<AudioSource>().PlayOneShot(botao_02);
						Cenario_01.pixels_atuais -= custo_01*5;
						GetComponent<NetworkView>().RPC("aumentar_damage_2_RPC", RPCMode.All);
						UltimoMouseClickUpdates = Time.time;
					}
				}
				GUI.skin = skin_update_botoes2;
				if (GUI.Button(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 + 50 - 20 + 30, 580f, 70f),
					RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Upgrade Speed : (+", speed_increase), ") "),
						custo_02), " eg")))
				{
					// Refused when energy is short or speed is 2.1 or below. Since Update holds
					// speed at 2 or more, a purchase at 2.5 leaves 2.4, and one at 2.15 gives
					// 2.05, which Update lifts back to 2.
					if (Cenario_01.pixels_atuais < custo_02 || !(speed > 2.1f))
					{
						GetComponent<AudioSource>().PlayOneShot(botao_03);
						UltimoMouseClickUpdates = Time.time;
					}
					if (!(Cenario_01.pixels_atuais < custo_02) && !(speed <= 2.1f))
					{
						GetComponent<AudioSource>().PlayOneShot(botao_02);
						Cenario_01.pixels_atuais -= custo_02;
						GetComponent<NetworkView>().RPC("aumentar_speed_RPC", RPCMode.All);
						UltimoMouseClickUpdates = Time.time;
					}
				}
			}
			GUI.skin = skin_update_botoes3;
		}
		if (skill_true && !updates && !deletar)
		{
			GUI.skin = skin3;
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10, 580f, 50f), RuntimeServices.op_Addition(string.Empty, skill_name));
			GUI.skin = skin_skill_info;
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 - 20, 580f, 50f), RuntimeServices.op_Addition(string.Empty, skill_info));
			GUI.skin = skin_skill_efeito_atual;
			// Exactly one of the two effect lines is drawn, chosen by string_efeito.
			if (!string_efeito)
			{
				GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 - 20 + 50 + 50, 580f, 50f), RuntimeServices.op_Addition(string.Empty, skill_efeito_atual));
			}
			if (string_efeito)
			{
				GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 - 20 + 50 + 50, 580f, 50f), RuntimeServices.op_Addition(string.Empty, STRING_quantidade_de_efeito));
			}
			GUI.skin = skin2;
		}
		if (!skill_true && !updates && deletar)
		{
			GUI.skin = skin3;
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10, 580f, 50f), "Delete Unit");
			GUI.skin = skin_deletar;
			if (GUI.Button(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 - 20, 580f, 50f), "delete this unit"))
			{
				// The refund is added before the tower is destroyed. PlayClipAtPoint plays from
				// its own temporary object at the world origin, so the sound is not cut off when
				// main_object goes away.
				Cenario_01.pixels_atuais += preco_torre_pela_metade;
				AudioSource.PlayClipAtPoint(botao_02, new Vector3(0f, 0f, 0f));
				torre_info_GLOBAL = false;
				// RemoveRPCs clears buffered RPCs tied to main_object's view ID before
				// Network.Destroy removes main_object across the network.
				Network.RemoveRPCs(main_object.GetComponent<NetworkView>().viewID);
				Network.Destroy(main_object);
			}
			GUI.Box(new Rect(Screen.width - 600 + 10, Screen.height - 200 + 10 + 50 - 20 + 50 + 50, 580f, 50f),
				RuntimeServices.op_Addition(RuntimeServices.op_Addition("receive ", preco_torre_pela_metade), " energy back"));
		}
	}

	[RPC]
	public virtual void aumentar_damage_RPC()
	{
		UnityEngine.Object.Instantiate(fx_damage_boost, transform.position, transform.rotation);
		if (GetComponent<NetworkView>().isMine)
		{
			damage += damage_increase;
		}
	}

	[RPC]
	public virtual void aumentar_damage_2_RPC()
	{
		UnityEngine.Object.Instantiate(fx_damage_boost, transform.position, transform.rotation);
		if (GetComponent<NetworkView>().isMine)
		{
			damage += damage_increase*5;
		}
	}

	[RPC]
	public virtual void aumentar_speed_RPC()
	{
		UnityEngine.Object.Instantiate(fx_speed_boost, transform.position, transform.rotation);
		if (GetComponent<NetworkView>().isMine)
		{
			speed -= speed_increase;
		}
	}

	[RPC]
	public virtual void aumentar_skill_level_RPC()
	{
		if (GetComponent<NetworkView>().isMine)
		{
			skill_level += skill_increase;
		}
	}

	public virtual void OnDisconnectedFromServer(NetworkDisconnection info)
	{
		// Every path through this handler hides the selected glow and clears the tabs and both
		// open flags, so no panel stays open after a disconnect.
		if (Network.isServer)
		{
			glow2.active = false;
			updates = false;
			skill_true = false;
			deletar = false;
			torre_info_GLOBAL = false;
			torre_info = false;
			return;
		}
		if (info == NetworkDisconnection.LostConnection)
		{
			if (Network.isServer)
			{
				glow2.active = false;
				updates = false;
				skill_true = false;
				deletar = false;
				torre_info_GLOBAL = false;
				torre_info = false;
			}
			glow2.active = false;
			updates = false;
			skill_true = false;
			deletar = false;
			torre_info_GLOBAL = false;
			torre_info = false;
		}
		if (info != NetworkDisconnection.LostConnection)
		{
			glow2.active = false;
		}
		updates = false;
		skill_true = false;
		deletar = false;
		torre_info_GLOBAL = false;
		torre_info = false;
	}

	public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		// Locals are needed because BitStream.Serialize takes its value by ref. The owner writes
		// damage, speed and skill_level in this order and receivers read them in the same order,
		// so both branches must keep matching orders.
		float damage2 = 0f;
		float speed2 = 0f;
		float skill_level2 = 0f;
		if (stream.isWriting)
		{
			damage2 = damage;
			stream.Serialize(ref damage2);
			speed2 = speed;
			stream.Serialize(ref speed2);
			skill_level2 = skill_level;
			stream.Serialize(ref skill_level2);
		}
		else
		{
			stream.Serialize(ref damage2);
			damage = damage2;
			stream.Serialize(ref speed2);
			speed = speed2;
			stream.Serialize(ref skill_level2);
			skill_level = skill_level2;
		}
	}
}
