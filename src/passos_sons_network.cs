/*
 * Each call to funcao_tocar_passos_default spawns one randomly chosen prefab from passos_default
 * at this object's position and rotation.
 */
using UnityEngine;

public class passos_sons_network : MonoBehaviour
{
    public GameObject[] passos_default = null;

    public virtual void funcao_tocar_passos_default()
    {
        // Integer Range excludes the maximum, so with three prefabs the index is 0, 1 or 2.
        int numero_aleatorio = UnityEngine.Random.Range(0, passos_default.Length);
        GameObject.Instantiate(passos_default[numero_aleatorio], this.transform.position, this.transform.rotation);
    }

}
