/*
 * Destroys the whole GameObject this component sits on whenever diminuir_volume is called.
 */
using UnityEngine;

public class morrer_destruir : MonoBehaviour
{
    public virtual void diminuir_volume()
    {
        GameObject.Destroy(this.gameObject);
    }

}
