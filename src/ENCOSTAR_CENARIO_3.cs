/*
 * Switches the scene to darkness when this object's trigger touches a collider tagged
 * Trigger_Cenario_3: the sun goes off, the lantern, reverb and music objects come on, ambient
 * light and the camera background turn black, and a one-shot sound plays.
 */
using System;
using UnityEngine;

[Serializable]
public class ENCOSTAR_CENARIO_3 : MonoBehaviour
{
    public virtual void Start()
    {
        musica_1.SetActiveRecursively(false);
        lanterna.SetActiveRecursively(false);
        reverb.SetActiveRecursively(false);
        // The scene objects must be named exactly Sol and Camera_Cenario_01, or the trigger
        // handler dereferences null.
        sol = GameObject.Find("Sol");
        camera_1 = GameObject.Find("Camera_Cenario_01");
    }

    public virtual void OnTriggerEnter(Collider colisao)
    {
        if (colisao.gameObject.tag == "Trigger_Cenario_3")
        {
            sol.SetActiveRecursively(false);
            lanterna.SetActiveRecursively(true);
            reverb.SetActiveRecursively(true);
            musica_1.SetActiveRecursively(true);
            RenderSettings.ambientLight = new Color(0, 0, 0, 255);
            camera_1.GetComponent<Camera>().backgroundColor = new Color(0, 0, 0, 255);
            GetComponent<AudioSource>().PlayOneShot(audio_ativar);
        }
    }

    public GameObject sol;
    public GameObject camera_1;
    public GameObject lanterna;
    public GameObject reverb;
    public AudioClip audio_ativar;
    public GameObject musica_1;
}
