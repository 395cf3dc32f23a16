using UnityEngine;

[System.Serializable]
public class BlackWhite_01 : MonoBehaviour {

    [System.NonSerialized]
    public static bool ativar_preto;

    public BlackWhite_01() {
    }

    static BlackWhite_01() {
    }

    public virtual void preto_branco() {
    }

}
