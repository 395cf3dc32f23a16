using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SE_TIVER_LEVEL_LIBERADO : MonoBehaviour
{
    /// <summary>
    /// This component has no behaviour.
    /// </summary>
    public virtual void Update()
    {
    }
}
