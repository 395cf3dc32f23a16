using System;
using UnityEngine;
/// <summary>
/// This name hides UnityEngine.MasterServer in these scripts, so reaching Unity's class needs the
/// full name.
/// </summary>
[Serializable]
public class MasterServer : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
