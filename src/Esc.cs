/*
 * Releasing the esc button restores normal time scale and spawns the fade object here, only once,
 * since esc then stays false.
 */
using System;
using UnityEngine;

[Serializable]
public class Esc : MonoBehaviour
{
    public Esc()
    {
        esc = true;
    }

    public virtual void Update()
    {
        if (Input.GetButtonUp("esc") && esc)
        {
            Time.timeScale = 1F;
            UnityEngine.Object.Instantiate(fade, transform.position, transform.rotation);
            esc = false;
        }
    }

    public bool esc;
    public GameObject fade;
}
