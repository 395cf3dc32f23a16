using UnityEngine;

[System.Serializable]
public class BlackWhite_01 : MonoBehaviour {

    [System.NonSerialized]
    public static bool ativar_preto;

    static BlackWhite_01() {
    }

    public virtual void preto_branco() {
    }

}
