/*
 * Moves the object once, when it starts, to a random point: x and z each come from their own range
 * set on the component, while y is always POSICAO_INICIAL_FIXA_Y, which defaults to -294.2.
 */
using UnityEngine;

[System.Serializable]
public class ADMINISTRACAO_POSICAO_RANDOM : MonoBehaviour {

    public float x;

    public float y;

    public float z;

    public Vector3 pos;

    public float numero_random_1_x;

    public float numero_random_2_x;

    public float POSICAO_INICIAL_FIXA_Y;

    public float numero_random_1_z;

    public float numero_random_2_z;

    public ADMINISTRACAO_POSICAO_RANDOM() {
        POSICAO_INICIAL_FIXA_Y = -294.2f;
    }

    public virtual void Start() {
        x = Random.Range(numero_random_1_x, numero_random_2_x);
        y = POSICAO_INICIAL_FIXA_Y;
        z = Random.Range(numero_random_1_z, numero_random_2_z);
        pos = new Vector3(x, y, z);
        this.transform.position = pos;
    }

}
