/*
 * Makes the object trail its parent's turning: the local rotation at start is kept as an offset,
 * and each frame the world rotation slerps toward parent rotation times that offset.
 */
using System;
using UnityEngine;
[Serializable]
public class GunMovement : MonoBehaviour
{
    public float speed;
    private Quaternion localRot;
    private Quaternion curRot;
    public float arma_x_minimo;
    public float arma_x_maximo;
    public float arma_y_minimo;
    public float arma_y_maximo;

    public GunMovement()
    {
        speed = 15;
    }

    public virtual void Start()
    {
        localRot = transform.localRotation;
        curRot = transform.rotation;
    }

    public virtual void Update()
    {
        var targetRot = transform.parent.rotation * localRot;
        // The step is speed times deltaTime, e.g. 15 × 0.016 ≈ 0.24 of the gap per frame; 1 or
        // more snaps.
        curRot = Quaternion.Slerp(curRot, targetRot, speed * Time.deltaTime);
        transform.rotation = curRot;
    }
}
