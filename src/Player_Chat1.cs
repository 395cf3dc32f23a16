/*
 * Same chat panel as Player_Chat, but the owner's TextMesh mirrors the text field while the player
 * types, so the phrase shows locally before it is sent. On send, the PlayerEscrito RPC pushes the
 * text to every peer's copy and a confirmation sound is broadcast. umsegundo then cycles the
 * prompt from saving to saved to the original over about 1.2 seconds.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang;

[Serializable]
public class Player_Chat1 : MonoBehaviour
{
    public string Player_Escrevendo;
    public GUISkin customSkin;
    public string digiteAsuaMsg;
    public bool salvandoMsg;
    public AudioClip botao_01;
    public AudioClip botao_02;
    public Player_Chat1()
    {
        Player_Escrevendo = string.Empty;
        digiteAsuaMsg = "Defina-se em uma frase curta:";
    }

    public virtual void OnGUI()
    {
        if (GetComponent<NetworkView>().isMine)
        {
            GUI.skin = customSkin;
            GUI.Box(new Rect(Screen.width / 2 - 160, Screen.height - 100, 320, 90), string.Empty);
            GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height - 90, 300, 30), digiteAsuaMsg);
            Player_Escrevendo = GUI.TextField(new Rect(Screen.width / 2 - 150, Screen.height - 50, 300, 30), Player_Escrevendo, 15);
            // This is written on every OnGUI pass, which Unity runs more than once per frame, so
            // the owner's label always matches the field. Other peers see the text only after the
            // RPC.
            var textoPlayer = gameObject.GetComponent<TextMesh>();
            textoPlayer.text = Player_Escrevendo;
            if (GUI.Button(new Rect(Screen.width / 2 + 95, Screen.height - 90, 55, 30), "Enviar"))
            {
                GetComponent<AudioSource>().PlayOneShot(botao_01);
                digiteAsuaMsg = "Enviando frase...";
                GetComponent<NetworkView>().RPC("PlayerEscrito", RPCMode.All, new object[] { transform.position, transform.rotation, Player_Escrevendo });
                // The confirmation sound is played by every peer, the sender too.
                GetComponent<NetworkView>().RPC("SomEnviouMensagem", RPCMode.All, new object[] { transform.position, transform.rotation });
                gameObject.SendMessage("umsegundo", SendMessageOptions.DontRequireReceiver);
                StartCoroutine_Auto(umsegundo());
            }
        }
    }

    public virtual IEnumerator umsegundo()
    {
        // Each step holds for 0.6 seconds, and the new label appears on screen at the next OnGUI
        // pass.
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
