using System;
using UnityEngine;
/// <summary>
/// Calls Screen.SetResolution every frame and requests 1280 by 800 fullscreen.
/// </summary>
[Serializable]
public class LIMITAR_RESOLUCAO : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        //tenteação de fazer jogo mais leve
        Screen.SetResolution(1280 * 1, 800 * 1, true);
    }
}
