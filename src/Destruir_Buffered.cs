/*
 * Only the peer that owns the NetworkView waits five seconds, then sends a buffered RPC so every
 * peer, including later joiners, destroys its copy.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Destruir_Buffered : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        if (GetComponent<NetworkView>().isMine)
        {
            yield return new UnityEngine.WaitForSeconds(5);
            GetComponent<NetworkView>().RPC("Destruir_Mensagem", RPCMode.AllBuffered);
        }
    }

    [RPC]
    public virtual void Destruir_Mensagem()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}
