/*
 * Lets the locally owned player type a short phrase into an on-screen box and send it to every
 * peer. Pressing the send button plays a click and sends the text by RPC to all peers. On each
 * peer, PlayerEscrito puts the text on this object's TextMesh. The button also starts umsegundo,
 * which steps the prompt label through sending, saved and back to the original prompt.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang;

[Serializable]
public class Player_Chat : MonoBehaviour
{
    public string Player_Escrevendo;
    public GUISkin customSkin;
    public string digiteAsuaMsg;
    public bool salvandoMsg;
    public AudioClip botao_01;
    public AudioClip botao_02;
    public Player_Chat()
    {
        Player_Escrevendo = string.Empty;
        digiteAsuaMsg = "Defina-se em uma frase curta:";
    }

    public virtual void OnGUI()
    {
        // Only the peer that owns this object's NetworkView draws the panel, so each player edits
        // only their own phrase.
        if (GetComponent<NetworkView>().isMine)
        {
            GUI.skin = customSkin;
            // The rects are centred horizontally near the bottom edge: on a 1920 by 1080 screen
            // the box spans x 800 to 1120 and y 980 to 1070.
            GUI.Box(new Rect(Screen.width / 2 - 160, Screen.height - 100, 320, 90), string.Empty);
            GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height - 90, 300, 30), digiteAsuaMsg);
            // The third argument caps input at 15 characters. The field is rebuilt each pass from
            // the stored string, so the typed text lives only in Player_Escrevendo.
            Player_Escrevendo = GUI.TextField(new Rect(Screen.width / 2 - 150, Screen.height - 50, 300, 30), Player_Escrevendo, 15);
            if (GUI.Button(new Rect(Screen.width / 2 + 95, Screen.height - 90, 55, 30), "Enviar"))
            {
                GetComponent<AudioSource>().PlayOneShot(botao_01);
                digiteAsuaMsg = "Enviando frase...";
                GetComponent<NetworkView>().RPC("PlayerEscrito", RPCMode.All, new object[] { transform.position, transform.rotation, Player_Escrevendo });
                // Every peer, the sender too, plays the confirmation sound after a 0.6 second
                // delay.
                GetComponent<NetworkView>().RPC("SomEnviouMensagem", RPCMode.All, new object[] { transform.position, transform.rotation });
                gameObject.SendMessage("umsegundo", SendMessageOptions.DontRequireReceiver);
                StartCoroutine_Auto(umsegundo());
            }
        }
    }

    public virtual IEnumerator umsegundo()
    {
        digiteAsuaMsg = "Salvando a frase...";
        yield return new WaitForSeconds(0.6f);
        digiteAsuaMsg = "Salva!";
        yield return new WaitForSeconds(0.6f);
        digiteAsuaMsg = "Defina-se em uma frase curta:";
    }

    [RPC()]
    public virtual void PlayerEscrito(Vector3 tp, Quaternion tr, string Player_Escrevendo)
    {
        var textoPlayer = gameObject.GetComponent<TextMesh>();
        textoPlayer.text = Player_Escrevendo;
    }

    [RPC()]
    public virtual IEnumerator SomEnviouMensagem(Vector3 tp, Quaternion tr)
    {
        yield return new WaitForSeconds(0.6f);
        GetComponent<AudioSource>().PlayOneShot(botao_02);
    }
}
