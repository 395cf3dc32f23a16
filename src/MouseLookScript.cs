using System;
using UnityEngine;

/// <summary>
/// Turns its object by the mouse axes; Movimentar_Item follows xRotation and yRotation.
/// </summary>
[Serializable]
public class MouseLookScript : MonoBehaviour
{
    public float lookSensitivity = 5f;
    public float xRotation;
    public float yRotation;

    public virtual void Update()
    {
        yRotation += Input.GetAxis("Mouse X") * lookSensitivity;
        xRotation = Mathf.Clamp(xRotation - Input.GetAxis("Mouse Y") * lookSensitivity, -90f, 90f);
        transform.rotation = Quaternion.Euler(xRotation, yRotation, 0f);
    }
}
