/*
 * Detaches this object from its parent at start, moving it to the scene root.
 */
using UnityEngine;

public class remover_parent : MonoBehaviour
{
    public virtual void Start()
    {
        this.transform.parent = null;
    }

}
