/*
 * Empty component with no-op Start and Update; attaching it changes nothing at runtime.
 */
using UnityEngine;

public class nada : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

}
