/*
 * When a mouse click on this object's collider is released, plays botao_som through the attached
 * AudioSource and opens a fixed web address.
 */
using UnityEngine;

public class mouse_over_texto : MonoBehaviour
{
    public AudioClip botao_som = null;

    public virtual void OnMouseUp()
    {
        GetComponent<AudioSource>().PlayOneShot(botao_som);
        Application.OpenURL("http://www.solravikgames.example");
    }

}
