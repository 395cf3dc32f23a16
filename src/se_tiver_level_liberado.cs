/*
 * Component whose only member, Update, is empty, so it does nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SE_TIVER_LEVEL_LIBERADO : MonoBehaviour
{
    public virtual void Update()
    {
    }
}
