/*
 * Damped follow toward seguir_este_objeto, with position and rotation applied every frame whether
 * or not the game is networked. target is static, so all instances share one field. Each Update
 * overwrites it with its own seguir_este_objeto and reads it back at once, so within one Update an
 * instance follows its own object.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Prever_E_Seguir_SeNetMine : MonoBehaviour
{
    [NonSerialized]
    public static Transform target;
    public Transform target_Debug;
    public float smoothTime;
    private float xVelocity;
    private float yVelocity;
    private float zVelocity;
    public string objeto_a_seguir_String;
    public float maxVelocity;
    public Transform seguir_este_objeto;
    public Prever_E_Seguir_SeNetMine()
    {
        smoothTime = 0.3f;
        objeto_a_seguir_String = string.Empty;
        maxVelocity = 10f;
    }

    public virtual void Start()
    {
        // Copies whatever the shared static held when this instance starts. Update replaces it on
        // the first frame.
        target_Debug = target;
    }

    public virtual void Update()
    {
        target = seguir_este_objeto;
        target_Debug = seguir_este_objeto;
        if (target)
        {
            var xPos = transform.position.x;
            var yPos = transform.position.y;
            var zPos = transform.position.z;
            var x = Mathf.SmoothDamp(xPos, target.position.x, ref xVelocity, smoothTime);
            var y = Mathf.SmoothDamp(yPos, target.position.y, ref yVelocity, smoothTime);
            var z = Mathf.SmoothDamp(zPos, target.position.z, ref zVelocity, smoothTime);
            transform.position = new Vector3(x, y, z);
            transform.rotation = Quaternion.Slerp(transform.rotation, target.transform.rotation, Time.deltaTime * 3);
        }
    }
}
