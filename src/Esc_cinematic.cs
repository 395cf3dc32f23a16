/*
 * On the first release of the esc button, resets time scale, spawns fade here and asks each active
 * object to lower its volume; esc then blocks repeats.
 */
using System;
using UnityEngine;

[Serializable]
public class Esc_cinematic : MonoBehaviour
{
    public Esc_cinematic()
    {
        esc = true;
    }

    public virtual void Update()
    {
        if (Input.GetButtonUp("esc") && esc)
        {
            Time.timeScale = 1F;
            UnityEngine.Object.Instantiate(fade, transform.position, transform.rotation);
            int i = 0;
            // This only finds active objects.
            GameObject[] objetos = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
            // The array is a snapshot taken at the press; count is read once before the loop.
            for (int count = objetos.Length; i < count; i++)
            {
                // DontRequireReceiver lets objects without abaixar_volume_agora ignore the message
                // without an error.
                objetos[i].SendMessage("abaixar_volume_agora", SendMessageOptions.DontRequireReceiver);
            }

            esc = false;
        }
    }

    public bool esc;
    public GameObject fade;
}
