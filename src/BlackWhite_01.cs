/*
 * Holds ativar_preto, a static flag shared by every instance and never serialized.
 */
using UnityEngine;

[System.Serializable]
public class BlackWhite_01 : MonoBehaviour {

    [System.NonSerialized]
    public static bool ativar_preto;

    public virtual void preto_branco() {
    }

}
