/*
 * When fase_01_caiu_agua runs as a coroutine, it sends dar_susto_vignete to every active
 * GameObject found, ignoring objects with no such method. After segs seconds (1 by default), it
 * activates splash_agua_01 and all its children.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Ativar_Se_Ponte_Cair : MonoBehaviour {

    public GameObject splash_agua_01;

    public float segs;

    public Ativar_Se_Ponte_Cair() {
        segs = 1;
    }

    public virtual void Start() {
    }

    public virtual IEnumerator fase_01_caiu_agua() {
        int indice = 0;
        GameObject[] objetos = (GameObject[]) FindObjectsOfType(typeof(GameObject));
        for (int total = objetos.Length; indice < total; indice++) {
            objetos[indice].SendMessage("dar_susto_vignete", SendMessageOptions.DontRequireReceiver);
        }

        yield return new WaitForSeconds(segs);
        splash_agua_01.SetActiveRecursively(true);
    }

}
