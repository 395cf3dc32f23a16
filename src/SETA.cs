/*
 * Turns mouse input into a ground marker that follows the pointer, and into shots at objects
 * tagged zombie_01 with one of three weapons. Ammo counts, the selected weapon and the shared shot
 * timer are static, so every instance and every other script see one copy. Each frame Update
 * mirrors the inspector weapon choice into the statics, handles reloads, picks the cursor and then
 * moves and fires. It only moves or fires while a legacy Network session is running. Coroutines
 * for the skill, stun and poison change the fire interval and the stunned and poisoned flags for a
 * fixed time, and Update reads them.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class SETA : MonoBehaviour {

	public GameObject PlayerObject;
	public bool RotateRight = true;
	public bool RotateLeft;
	public float RotateSpeed = 1f;
	public KeyCode ClickButton;
	public KeyCode ClickButtonBackup;
	public int TargetSpeed;
	/// <summary>
	/// True while a mouse button is held; it gates moving and firing in Update.
	/// </summary>
	private bool ClickDown;
	/// <summary>
	/// Last point where the mouse ray met the horizontal plane through this object; it is kept when
	/// a later ray misses the plane.
	/// </summary>
	private Vector3 TargetPosition;
	[NonSerialized]
	public static bool AutoRun;
	[NonSerialized]
	public static bool GuiInteractionIsHappening;
	public Texture2D cursorTexture;
	public Texture2D cursorTexture2;
	public Texture2D cursorTexture3;
	public CursorMode cursorMode = CursorMode.Auto;
	public Vector2 hotSpot = Vector2.zero;
	public Ray rayMouseOver;
	public RaycastHit hitMouseOver;
	public bool stuned;
	public bool poisoned;
	public LayerMask apenas_nessa_layer;
	public LayerMask layer_monstro;
	/// <summary>
	/// Lets PRESS_R_TO_RELOAD go out once; the first weapon 1 or weapon 3 shot clears it.
	/// </summary>
	public bool pode_mandar_mensagem_PRESS_R_TO_RELOAD = true;
	/// <summary>
	/// Minimum seconds between shots; the skill coroutine swaps it between the initial and reduced
	/// values below.
	/// </summary>
	public float FrequenciaAtacar = 0.5f;
	public float FrequenciaAtacar_inicial = 0.5f;
	public float FrequenciaAtacar_diminuida = 0.1f;
	[NonSerialized]
	public static float UltimoAtaque;
	/// <summary>
	/// Inspector choice of weapon; Update copies it into the static arma_01 each frame, so the
	/// statics follow whichever instance updated last.
	/// </summary>
	public bool arma_01_SETAR;
	[NonSerialized]
	public static bool arma_01;
	public GameObject arma_01_reload_sound;
	[NonSerialized]
	public static int arma_01_bullets_atual = 12;
	[NonSerialized]
	public static int arma_01_bullets_EXTRAS = 576;
	public bool arma_02_SETAR;
	[NonSerialized]
	public static bool arma_02;
	[NonSerialized]
	public static int arma_02_bullets_atual = 999;
	[NonSerialized]
	public static int arma_02_bullets_EXTRAS;
	public GameObject arma_02_reload_sound;
	public bool arma_03_SETAR;
	[NonSerialized]
	public static bool arma_03;
	[NonSerialized]
	public static int arma_03_bullets_atual = 1;
	[NonSerialized]
	public static int arma_03_bullets_EXTRAS = 320;
	public GameObject arma_03_reload_sound;

	/// <summary>
	/// The static counts outlive any one instance, so Start puts them back to their starting values
	/// and also clears the stun and poison flags.
	/// </summary>
	public virtual void Start (  ) 
	{
		arma_01_bullets_atual = 12;
		arma_01_bullets_EXTRAS = 576;
		arma_02_bullets_atual = 999;
		arma_02_bullets_EXTRAS = 0;
		arma_03_bullets_atual = 1;
		arma_03_bullets_EXTRAS = 320;
		stuned = false;
		poisoned = false;
	}

	/// <summary>
	/// Same ammo reset as Start, but the stun and poison flags are left as they are.
	/// </summary>
	public virtual void FILL_AMMO (  ) 
	{
		arma_01_bullets_atual = 12;
		arma_01_bullets_EXTRAS = 576;
		arma_02_bullets_atual = 999;
		arma_02_bullets_EXTRAS = 0;
		arma_03_bullets_atual = 1;
		arma_03_bullets_EXTRAS = 320;
	}

	public virtual void Update (  ) 
	{
		arma_01 = arma_01_SETAR;
		arma_02 = arma_02_SETAR;
		arma_03 = arma_03_SETAR;
		// Reload for weapon 1 runs only when the r input is released, the magazine holds fewer
		// than 12 and the reserve is not empty.
		if ((arma_01_bullets_atual <= 11) && arma_01 && Input.GetButtonUp ("r") && (arma_01_bullets_EXTRAS > 0)) 
		{
			// When the reserve holds 12 or fewer, the whole reserve is added to the magazine and
			// what passes 12 goes back to the reserve; for example 10 in the magazine and 5 in
			// reserve gives 12 and 3.
			if ((arma_01_bullets_EXTRAS == 1)) 
			{
				arma_01_bullets_EXTRAS--;
				arma_01_bullets_atual++;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 2)) 
			{
				arma_01_bullets_EXTRAS -= 2;
				arma_01_bullets_atual += 2;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 3)) 
			{
				arma_01_bullets_EXTRAS -= 3;
				arma_01_bullets_atual += 3;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 4)) 
			{
				arma_01_bullets_EXTRAS -= 4;
				arma_01_bullets_atual += 4;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 5)) 
			{
				arma_01_bullets_EXTRAS -= 5;
				arma_01_bullets_atual += 5;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 6)) 
			{
				arma_01_bullets_EXTRAS -= 6;
				arma_01_bullets_atual += 6;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 7)) 
			{
				arma_01_bullets_EXTRAS -= 7;
				arma_01_bullets_atual += 7;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 8)) 
			{
				arma_01_bullets_EXTRAS -= 8;
				arma_01_bullets_atual += 8;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 9)) 
			{
				arma_01_bullets_EXTRAS -= 9;
				arma_01_bullets_atual += 9;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 10)) 
			{
				arma_01_bullets_EXTRAS -= 10;
				arma_01_bullets_atual += 10;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 11)) 
			{
				arma_01_bullets_EXTRAS -= 11;
				arma_01_bullets_atual += 11;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			if ((arma_01_bullets_EXTRAS == 12)) 
			{
				arma_01_bullets_EXTRAS -= 12;
				arma_01_bullets_atual += 12;
				Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
			}
			// Returns the overflow from the small-reserve case, so the magazine never holds more
			// than 12.
			if ((arma_01_bullets_atual > 12)) 
			{
				arma_01_bullets_EXTRAS += arma_01_bullets_atual - 12;
				arma_01_bullets_atual = 12;
			}
			// With more than 12 in reserve, the magazine is filled to exactly 12 from the reserve;
			// for example 7 in the magazine and 576 in reserve become 12 and 571. Only one branch
			// can match, because after it runs the magazine holds 12.
			if ((arma_01_bullets_EXTRAS > 12)) 
			{
				if ((arma_01_bullets_atual == 11)) 
				{
					arma_01_bullets_EXTRAS--;
					arma_01_bullets_atual++;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 10)) 
				{
					arma_01_bullets_EXTRAS -= 2;
					arma_01_bullets_atual += 2;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 9)) 
				{
					arma_01_bullets_EXTRAS -= 3;
					arma_01_bullets_atual += 3;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 8)) 
				{
					arma_01_bullets_EXTRAS -= 4;
					arma_01_bullets_atual += 4;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 7)) 
				{
					arma_01_bullets_EXTRAS -= 5;
					arma_01_bullets_atual += 5;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 6)) 
				{
					arma_01_bullets_EXTRAS -= 6;
					arma_01_bullets_atual += 6;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 5)) 
				{
					arma_01_bullets_EXTRAS -= 7;
					arma_01_bullets_atual += 7;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 4)) 
				{
					arma_01_bullets_EXTRAS -= 8;
					arma_01_bullets_atual += 8;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 3)) 
				{
					arma_01_bullets_EXTRAS -= 9;
					arma_01_bullets_atual += 9;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 2)) 
				{
					arma_01_bullets_EXTRAS -= 10;
					arma_01_bullets_atual += 10;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 1)) 
				{
					arma_01_bullets_EXTRAS -= 11;
					arma_01_bullets_atual += 11;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
				if ((arma_01_bullets_atual == 0)) 
				{
					arma_01_bullets_EXTRAS -= 12;
					arma_01_bullets_atual += 12;
					Instantiate (arma_01_reload_sound, transform.position, transform.rotation);
				}
			}
		}
		// Weapon 2 starts with 999 rounds and no reserve; at 0 rounds it sets quebrou_axe on the
		// player's MOVER to 1, and at 1 or more it sets it to 0.
		if ((arma_02_bullets_atual == 0) && arma_02) 
		{
			PlayerObject.GetComponent<MOVER>().quebrou_axe = 1;
		}
		if ((arma_02_bullets_atual >= 1) && arma_02) 
		{
			PlayerObject.GetComponent<MOVER>().quebrou_axe = 0;
		}
		// Weapon 3 holds one round, so a reload only happens when it is empty and moves one round
		// from the reserve.
		if ((arma_03_bullets_atual <= 0) && arma_03 && Input.GetButtonUp ("r") && (arma_03_bullets_EXTRAS > 0)) 
		{
			arma_03_bullets_EXTRAS--;
			arma_03_bullets_atual++;
			Instantiate (arma_03_reload_sound, transform.position, transform.rotation);
		}
		if (RotateRight) 
		{
		}
		if (RotateLeft) 
		{
		}
		if ((Network.isServer || Network.isClient)) 
		{
			if ((((Input.GetKeyDown (KeyCode.Mouse0) && !stuned) && !Cenario_01.menu) && !DADOS_SERVIDOR.mostrar_comandos)) 
			{
				ClickDown = true;
			}
			if ((((Input.GetKeyUp (KeyCode.Mouse0) && !stuned) && !Cenario_01.menu) && !DADOS_SERVIDOR.mostrar_comandos)) 
			{
				ClickDown = false;
			}
		}
		if ((Network.isServer || Network.isClient)) 
		{
			// This block sets ClickDown fresh each frame from the buttons held now: the right
			// button counts even while stunned, and the left button counts only when not stunned.
			// Neither counts while the command list is shown.
			if (((Input.GetKey (KeyCode.Mouse1) && !DADOS_SERVIDOR.mostrar_comandos) || (Input.GetKey (KeyCode.Mouse0) && !DADOS_SERVIDOR.mostrar_comandos && !stuned))) 
			{
				ClickDown = true;
			}
			else 
			{
				ClickDown = false;
			}
		}
		if ((Network.isServer || Network.isClient)) 
		{
			// Over a collider on layer 22 the cursor is cursorTexture2; over any other collider it
			// is cursorTexture. With no hit, or while stunned, the cursor is left as it is.
			rayMouseOver = Camera.main.ScreenPointToRay (Input.mousePosition);
			if ((Physics.Raycast (rayMouseOver, out hitMouseOver) && !stuned)) 
			{
				if ((hitMouseOver.collider.gameObject.layer == 22)) 
				{
					Cursor.SetCursor (cursorTexture2, hotSpot, cursorMode);
				}
				if ((hitMouseOver.collider.gameObject.layer == 17)) 
				{
				}
				if ((hitMouseOver.collider.gameObject.layer != 22)) 
				{
					Cursor.SetCursor (cursorTexture, hotSpot, cursorMode);
				}
			}
		}
		if ((Network.isServer || Network.isClient)) 
		{
			// The marker is first placed where the mouse ray meets the horizontal plane through
			// it, then moved onto the collider under the pointer, raised one unit.
			if ((((ClickDown && !GuiInteractionIsHappening) && !AutoRun) && !DADOS_SERVIDOR.mostrar_comandos && !stuned)) 
			{
				Plane xZPlane = new Plane (Vector3.up, transform.position);
				Ray cameraRay = Camera.main.ScreenPointToRay (Input.mousePosition);
				float rayLength = 0;
				if (xZPlane.Raycast (cameraRay, out rayLength)) 
				{
					Vector3 pointToLook = cameraRay.GetPoint (rayLength);
					TargetPosition = cameraRay.GetPoint (rayLength);
				}
				transform.position = TargetPosition;
				RaycastHit hitGround = new RaycastHit ();
				Ray cameraRay2 = Camera.main.ScreenPointToRay (Input.mousePosition);
				transform.position = new Vector3 (transform.position.x, hitGround.point.y + 1, transform.position.z);
				// Hits only layers in apenas_nessa_layer within 1000 units, so the marker sits on
				// that surface even when something else is nearer.
				if (Physics.Raycast (cameraRay2, out hitGround, 1000, apenas_nessa_layer)) 
				{
					transform.position = hitGround.point;
					transform.position = new Vector3 (transform.position.x, hitGround.point.y + 1, transform.position.z);
				}
				// Holding only the left button raycasts against every layer, moves the marker onto
				// whatever collider is hit and tries a shot at it.
				if ((((Input.GetKey (KeyCode.Mouse0) && !Input.GetKey (KeyCode.Mouse1)) && Physics.Raycast (cameraRay2, out hitGround, 1000)))) 
				{
					transform.position = hitGround.point;
					transform.position = new Vector3 (transform.position.x, hitGround.point.y + 1, transform.position.z);
					// Only the client that owns the player's NetworkView fires, so other peers
					// never apply damage for this player.
					if (PlayerObject.GetComponent<NetworkView>().isMine)
					{
						// Weapon 1 fires when the player's Animacao_A is 0 and the target is a
						// zombie_01 whose monstro can take damage. It also needs ammo and the
						// cooldown passed: with FrequenciaAtacar 0.5 and the last shot at 10.0,
						// Time.time must be above 10.5. Each broadcast goes to every GameObject in
						// the scene, and objects without a receiver are skipped.
						if (PlayerObject.GetComponent<MOVER>().Animacao_A == 0 && (hitGround.collider.gameObject.tag == "zombie_01" && arma_01_bullets_atual > 0 && arma_01 && (hitGround.collider.gameObject.GetComponent<monstro>().pode_levar_dano && !(Time.time <= FrequenciaAtacar + UltimoAtaque))))
						{
							hitGround.collider.gameObject.SendMessage("aplicar_dano_arma_01");
							PlayerObject.GetComponent<MOVER>().FUNCAO_ANIMACAO_ATACANDO();
							foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
							{
								sceneObject.SendMessage ("FUNCAO_TIRO_01", SendMessageOptions.DontRequireReceiver);
							}
							foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
							{
								sceneObject.SendMessage ("ativar_camera_shake_01", SendMessageOptions.DontRequireReceiver);
							}
							if (pode_mandar_mensagem_PRESS_R_TO_RELOAD)
							{
								foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
								{
									sceneObject.SendMessage ("PRESS_R_TO_RELOAD", SendMessageOptions.DontRequireReceiver);
								}
								pode_mandar_mensagem_PRESS_R_TO_RELOAD = false;
							}
							arma_01_bullets_atual--;
							UltimoAtaque = Time.time;
						}
						// Same as weapon 1 without the Animacao_A check. The earlier shot has just
						// set UltimoAtaque to the current time, so in a frame where weapon 1 fired
						// the cooldown test fails here and in the weapon 3 branch.
						if (hitGround.collider.gameObject.tag == "zombie_01" && arma_02_bullets_atual > 0 && arma_02 && (hitGround.collider.gameObject.GetComponent<monstro>().pode_levar_dano && !(Time.time <= FrequenciaAtacar + UltimoAtaque)))
						{
							hitGround.collider.gameObject.SendMessage("aplicar_dano_arma_02");
							PlayerObject.GetComponent<MOVER>().FUNCAO_ANIMACAO_ATACANDO();
							foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
							{
								sceneObject.SendMessage ("FUNCAO_TIRO_02", SendMessageOptions.DontRequireReceiver);
							}
							foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
							{
								sceneObject.SendMessage ("ativar_camera_shake_01", SendMessageOptions.DontRequireReceiver);
							}
							arma_02_bullets_atual--;
							UltimoAtaque = Time.time;
						}
						// Weapon 3 uses the same rules and broadcasts as weapon 1, with its own
						// message names.
						if (PlayerObject.GetComponent<MOVER>().Animacao_A == 0 && (hitGround.collider.gameObject.tag == "zombie_01" && arma_03_bullets_atual > 0 && arma_03 && (hitGround.collider.gameObject.GetComponent<monstro>().pode_levar_dano && !(Time.time <= FrequenciaAtacar + UltimoAtaque))))
						{
							hitGround.collider.gameObject.SendMessage("aplicar_dano_arma_03");
							PlayerObject.GetComponent<MOVER>().FUNCAO_ANIMACAO_ATACANDO();
							foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
							{
								sceneObject.SendMessage ("FUNCAO_TIRO_03", SendMessageOptions.DontRequireReceiver);
							}
							foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
							{
								sceneObject.SendMessage ("ativar_camera_shake_01", SendMessageOptions.DontRequireReceiver);
							}
							if (pode_mandar_mensagem_PRESS_R_TO_RELOAD)
							{
								foreach (GameObject sceneObject in (GameObject[])FindObjectsOfType(typeof(GameObject)))
								{
									sceneObject.SendMessage ("PRESS_R_TO_RELOAD", SendMessageOptions.DontRequireReceiver);
								}
								pode_mandar_mensagem_PRESS_R_TO_RELOAD = false;
							}
							arma_03_bullets_atual--;
							UltimoAtaque = Time.time;
						}
					}
				}
			}
		}
	}
	

	/// <summary>
	/// Must be run with StartCoroutine: it cuts the fire interval to the reduced value for 3
	/// seconds, then restores the initial value. With overlapping runs, the first to finish
	/// restores the interval while the other is still waiting.
	/// </summary>
	public virtual IEnumerator SKILL_HANDGUN_01_ACTIVATE (  ) 
	{
		FrequenciaAtacar = FrequenciaAtacar_diminuida;
		yield return new WaitForSeconds (3f);
		FrequenciaAtacar = FrequenciaAtacar_inicial;
	}

	/// <summary>
	/// Sets the shot timer to now, so the next shot waits a full FrequenciaAtacar.
	/// </summary>
	public virtual void cool_down_melee_atack_by_using_skill (  ) 
	{
		UltimoAtaque = Time.time;
	}

	/// <summary>
	/// Stuns for 4 seconds; a call while already stunned does nothing and does not extend the stun.
	/// </summary>
	public virtual IEnumerator stun_player (  ) 
	{
		if ((!stuned)) 
		{
			stuned = true;
			yield return new WaitForSeconds (4f);
			stuned = false;
		}
	}

	/// <summary>
	/// Poisons for 1 second; like the stun, a repeat call during it is ignored.
	/// </summary>
	public virtual IEnumerator poison_player (  ) 
	{
		if ((!poisoned)) 
		{
			poisoned = true;
			yield return new WaitForSeconds (1f);
			poisoned = false;
		}
	}
}
