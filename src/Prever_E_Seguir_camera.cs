/*
 * Camera follower that looks up the object named MEU_CHAR_01 once criar_conectar.estou_jogando is
 * set, then eases toward it. RENOMEAR_SE_NETMINHA gives that name to the locally owned character.
 * Height is chased at the target's y plus 66.64107, and the rotation is never changed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Prever_E_Seguir_camera : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private float xVelocity;
    private float yVelocity;
    private float zVelocity;
    public float maxVelocity;
    public Prever_E_Seguir_camera()
    {
        smoothTime = 0.3f;
        maxVelocity = 10f;
    }

    public virtual void Update()
    {
        if (!target && criar_conectar.estou_jogando)
        {
            target = GameObject.Find("MEU_CHAR_01").transform;
        }

        if (target)
        {
            var xPos = transform.position.x;
            var yPos = transform.position.y;
            var zPos = transform.position.z;
            var x = Mathf.SmoothDamp(xPos, target.position.x, ref xVelocity, smoothTime);
            var y = Mathf.SmoothDamp(yPos, target.position.y + 66.64107f, ref yVelocity, smoothTime);
            var z = Mathf.SmoothDamp(zPos, target.position.z, ref zVelocity, smoothTime);
            // Each axis is written back in its own assignment, and the position is read again
            // between writes. The end result equals setting all three axes at once.
            Vector3 posicao = transform.position;
            posicao.x = x;
            transform.position = posicao;
            posicao = transform.position;
            posicao.y = y;
            transform.position = posicao;
            posicao = transform.position;
            posicao.z = z;
            transform.position = posicao;
        }
    }
}
