/*
 * While mudar_de_parente is true, Update reparents this object under the object named
 * Player(Clone) every frame; otherwise it detaches it to the scene root.
 */
using UnityEngine;

public class raycast_parente : MonoBehaviour
{
    public bool mudar_de_parente;

    public virtual void Start()
    {
        Color cor_normal = GetComponent<Renderer>().material.color;
    }

    public virtual void mudar_cor()
    {
        mudar_de_parente = true;
    }

    public virtual void mudar_cor_devolta()
    {
        mudar_de_parente = false;
    }

    public virtual void Update()
    {
        if (mudar_de_parente)
        {
            // Find runs every frame; if no active object has that name it returns null, and
            // reading .transform then throws.
            this.transform.parent = GameObject.Find("Player(Clone)").transform;
        }

        if (!mudar_de_parente)
        {
            this.transform.parent = null;
        }

    }

}
