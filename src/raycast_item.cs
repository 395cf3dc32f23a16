/*
 * Opens an object once: abrir, run as a coroutine, cross-fades to animacao over one second, waits
 * ten seconds, then disables the Animation and clears pode_abrir.
 */
using UnityEngine;
using System.Collections;

public class raycast_item : MonoBehaviour
{
    public AudioClip som_gaveta_01 = null;
    public AudioClip som_gaveta_02 = null;
    public AudioClip som_gaveta_03 = null;
    public bool pode_abrir;
    public string animacao;

    public raycast_item()
    {
        pode_abrir = true;
        animacao = string.Empty;
    }

    public virtual void Start()
    {
        // ClampForever holds the clip's last frame after it ends, so the object stays in its final
        // pose.
        GetComponent<Animation>()[animacao].wrapMode = WrapMode.ClampForever;
    }

    public virtual IEnumerator abrir()
    {
        if (pode_abrir)
        {
            GetComponent<Animation>().CrossFade(animacao, 1);
            // pode_abrir clears only after this wait, so a second abrir started within those ten
            // seconds still passes the check.
            yield return new WaitForSeconds(10);
            this.GetComponent<Animation>().enabled=false;
            pode_abrir = false;
        }
    }

    public virtual void tocar_som_gaveta_01()
    {
        GetComponent<AudioSource>().PlayOneShot(som_gaveta_01);
    }

    public virtual void tocar_som_gaveta_02()
    {
        GetComponent<AudioSource>().PlayOneShot(som_gaveta_02);
    }

    public virtual void tocar_som_gaveta_03()
    {
        GetComponent<AudioSource>().PlayOneShot(som_gaveta_03);
    }

}
