/*
 * Reads DADOS_SERVIDOR.STRIPERS_ON each frame. At 1, it spins this object by girar_x, girar_y and
 * girar_z degrees per second and cross-fades the striper object into the dancing clip. At 0, and
 * only while networked, it eases back to posicao_inicial and cross-fades to idle. Any other value
 * leaves it untouched.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class STRIPER : MonoBehaviour
{
    public GameObject striper;
    public string animacao_dancando;
    public string animacao_idle;
    public int ROUND_ONLINE;
    public Vector3 posicao_inicial;
    public Quaternion rotacao_inicial;
    public float smoothTime;
    private float xVelocity;
    private float yVelocity;
    private float zVelocity;
    public float quantoGirar;
    public float girar_x;
    public float girar_y;
    public float girar_z;
    public STRIPER()
    {
        animacao_dancando = string.Empty;
        animacao_idle = string.Empty;
        smoothTime = 0.3f;
    }

    public virtual void Update()
    {
        ROUND_ONLINE = DADOS_SERVIDOR.STRIPERS_ON;
        if (ROUND_ONLINE == 1)
        {
            transform.Rotate(girar_x * Time.deltaTime, girar_y * Time.deltaTime, girar_z * Time.deltaTime);
            striper.GetComponent<Animation>().CrossFade(animacao_dancando, 0.5f);
        }

        if (ROUND_ONLINE == 0)
        {
            if (Network.isServer || Network.isClient)
            {
                var xPos = transform.position.x;
                var yPos = transform.position.y;
                var zPos = transform.position.z;
                var x = Mathf.SmoothDamp(xPos, posicao_inicial.x, ref xVelocity, smoothTime);
                var y = Mathf.SmoothDamp(yPos, posicao_inicial.y, ref yVelocity, smoothTime);
                var z = Mathf.SmoothDamp(zPos, posicao_inicial.z, ref zVelocity, smoothTime);
                transform.position = new Vector3(x, y, z);
                // The turn back to rotacao_inicial uses a factor of deltaTime times 0.005, about
                // 0.00008 of the remaining angle per frame at 60 fps. So the rotation returns very
                // slowly, while the position settles in roughly smoothTime.
                transform.rotation = Quaternion.Slerp(transform.rotation, this.rotacao_inicial, Time.deltaTime * 0.005f);
                striper.GetComponent<Animation>().CrossFade(animacao_idle, 0.5f);
            }
        }
    }
}
