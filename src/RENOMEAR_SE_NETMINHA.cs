/*
 * On start, renames this object to nome when its parent's NetworkView belongs to the local peer,
 * so the object must have a parent that has one.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class RENOMEAR_SE_NETMINHA : MonoBehaviour
{
    public string nome;
    public RENOMEAR_SE_NETMINHA()
    {
        nome = "MEU_CHAR_01";
    }

    public virtual void Start()
    {
        if (transform.parent.GetComponent<NetworkView>().isMine)
        {
            gameObject.name = nome;
        }
    }
}
