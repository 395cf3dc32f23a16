/*
 * Runs the locally owned player's special skill on a cooldown and draws its status boxes. Each
 * frame the owner's cooldown counts down to zero. Releasing space while it is zero and the player
 * is not stunned fires the branch for the weapon flag that is set. The branches broadcast messages
 * to every active GameObject, spend ammo from SETA's static counters, and call MOVER and
 * area_dmg_aoe_all. stun_player blocks skills for 4 seconds, while poison_player raises a 1 second
 * flag that is only shown on screen.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SKILLS : MonoBehaviour
{
    public float cool_down;
    public float cool_down_atual;
    public GUISkin skin_skill_01;
    public bool handgun;
    public bool melee;
    public bool sniper;
    public GameObject area_aoe_object;
    public GameObject player_animar;
    public bool stuned;
    public bool poisoned;
    [NonSerialized]
    public static bool SOB_STORE;
    public SKILLS()
    {
        cool_down = 3f;
    }

    public virtual void Start()
    {
        if (GetComponent<NetworkView>().isMine)
        {
            cool_down_atual = 0;
            stuned = false;
            poisoned = false;
            SOB_STORE = false;
        }
    }

    public virtual void Update()
    {
        if (GetComponent<NetworkView>().isMine)
        {
            // Counts down by frame time, then clamps at zero. With 0.01 remaining and a 0.016
            // second frame the value reaches -0.006 and is set to 0, so the skill checks below see
            // exactly zero.
            if (!(cool_down_atual <= 0))
            {
                cool_down_atual -= Time.deltaTime;
            }

            if (!(cool_down_atual > 0))
            {
                cool_down_atual = 0;
            }

            // The branches run in order within one frame, and each one sets cool_down_atual first.
            // If handgun and melee are both true, the handgun branch sets it to 3, so the melee
            // check fails.
            if (Input.GetKeyUp("space") && !(cool_down_atual > 0) && handgun && !stuned)
            {
                cool_down_atual = cool_down;
                gameObject.GetComponent<MOVER>().ANIMACAO_SKILL_01();
                {
                    int indice = 0;
                    // FindObjectsOfType returns every active loaded GameObject, and each one gets
                    // the message. With DontRequireReceiver, objects that have no matching method
                    // are passed over.
                    GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                    for (int total = objetos.Length; indice < total; ++indice)
                    {
                        GameObject objeto = objetos[indice];
                        objeto.SendMessage("SKILL_HANDGUN_01_ACTIVATE", SendMessageOptions.DontRequireReceiver);
                    }
                }
            }

            // Melee also needs SETA.arma_02_bullets_atual above zero. It spends one round,
            // broadcasts the shot, camera-shake and melee-cooldown messages, then deals area
            // damage.
            if (Input.GetKeyUp("space") && !(cool_down_atual > 0) && melee && SETA.arma_02_bullets_atual > 0 && !stuned)
            {
                cool_down_atual = cool_down;
                SETA.arma_02_bullets_atual--;
                {
                    int indice = 0;
                    GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                    for (int total = objetos.Length; indice < total; ++indice)
                    {
                        GameObject objeto = objetos[indice];
                        objeto.SendMessage("FUNCAO_TIRO_02", SendMessageOptions.DontRequireReceiver);
                    }
                }
                {
                    int indice = 0;
                    GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                    for (int total = objetos.Length; indice < total; ++indice)
                    {
                        GameObject objeto = objetos[indice];
                        objeto.SendMessage("ativar_camera_shake_01", SendMessageOptions.DontRequireReceiver);
                    }
                }
                {
                    int indice = 0;
                    GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                    for (int total = objetos.Length; indice < total; ++indice)
                    {
                        GameObject objeto = objetos[indice];
                        objeto.SendMessage("cool_down_melee_atack_by_using_skill", SendMessageOptions.DontRequireReceiver);
                    }
                }
                area_aoe_object.GetComponent<area_dmg_aoe_all>().dar_dano();
                gameObject.GetComponent<MOVER>().ANIMACAO_SKILL_01();
            }

            // Sniper also requires MOVER.Animacao_A to be 0, and it spends one
            // SETA.arma_03_bullets_atual.
            if (Input.GetKeyUp("space") && !(cool_down_atual > 0) && sniper && SETA.arma_03_bullets_atual > 0 && !stuned && gameObject.GetComponent<MOVER>().Animacao_A == 0)
            {
                cool_down_atual = cool_down;
                SETA.arma_03_bullets_atual--;
                {
                    int indice = 0;
                    GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                    for (int total = objetos.Length; indice < total; ++indice)
                    {
                        GameObject objeto = objetos[indice];
                        objeto.SendMessage("FUNCAO_TIRO_03", SendMessageOptions.DontRequireReceiver);
                    }
                }
                {
                    int indice = 0;
                    GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
                    for (int total = objetos.Length; indice < total; ++indice)
                    {
                        GameObject objeto = objetos[indice];
                        objeto.SendMessage("ativar_camera_shake_01", SendMessageOptions.DontRequireReceiver);
                    }
                }
                area_aoe_object.GetComponent<area_dmg_aoe_all>().dar_dano();
                gameObject.GetComponent<MOVER>().ANIMACAO_SKILL_01();
            }
        }
    }

    public virtual void OnGUI()
    {
        // Nothing is drawn for remote copies, or while the inventory, command list, minimap or
        // menu flags are set.
        if (GetComponent<NetworkView>().isMine && !MOVER.INVENTORY && !DADOS_SERVIDOR.mostrar_comandos && !DADOS_SERVIDOR.MINIMAP_TRUE && !Cenario_01.menu)
        {
            if (!(cool_down_atual <= 0))
            {
                GUI.skin = skin_skill_01;
                // Y is half the height plus an eighth, using integer division: on a 1080 pixel
                // screen that is 540 + 135 = 675. The time remaining shows one decimal, so 2.47
                // reads as 2.5.
                GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 + Screen.height / 2 / 2 / 2, 200, 50), string.Empty + cool_down_atual.ToString("0.0"));
            }

            if (stuned)
            {
                GUI.skin = skin_skill_01;
                // Stunned and Poisoned share one rect, 60 pixels above the cooldown box, so when
                // both are set the later box covers the first. The rack prompt sits 120 pixels
                // above the cooldown box.
                GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 + (Screen.height / 2 / 2 / 2 - 60), 200, 50), "Stunned");
            }

            if (poisoned)
            {
                GUI.skin = skin_skill_01;
                GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 + (Screen.height / 2 / 2 / 2 - 60), 200, 50), "Poisoned");
            }

            if (SOB_STORE)
            {
                GUI.skin = skin_skill_01;
                GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 + (Screen.height / 2 / 2 / 2 - 60 - 60), 200, 50), "[E] Open Racks");
                Debug.Log("STORE ON");
            }
        }
    }

    /// <summary>
    /// Only the owner acts. A call made while already stunned returns at once, so a second stun
    /// does not extend the 4 seconds.
    /// </summary>
    public virtual IEnumerator stun_player()
    {
        if (GetComponent<NetworkView>().isMine)
        {
            if (!stuned)
            {
                stuned = true;
                yield return new WaitForSeconds(4f);
                stuned = false;
            }
        }
    }

    /// <summary>
    /// Same pattern with a 1 second window. Here poisoned only adds an on-screen box and does not
    /// block skills.
    /// </summary>
    public virtual IEnumerator poison_player()
    {
        if (GetComponent<NetworkView>().isMine)
        {
            if (!poisoned)
            {
                poisoned = true;
                yield return new WaitForSeconds(1f);
                poisoned = false;
            }
        }
    }
}
