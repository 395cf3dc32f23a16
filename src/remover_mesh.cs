/*
 * Removes this object's MeshRenderer at start so it no longer draws; its other components stay.
 */
using UnityEngine;

public class remover_mesh : MonoBehaviour
{
    public virtual void Start()
    {
        GameObject.Destroy(this.gameObject.GetComponent<MeshRenderer>());
    }

}
