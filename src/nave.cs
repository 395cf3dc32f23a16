/*
 * Flies a Rigidbody from input each frame: held buttons replace its velocity outright, while the
 * three axes add torque around the local right, up and forward axes.
 */
using UnityEngine;

public class nave : MonoBehaviour
{
    public Rigidbody caixa = null;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        caixa = GetComponent<Rigidbody>();

        if (Input.GetButton("ctrl"))
        {
            // If ctrl and Jump are both held, Jump runs second and its upward velocity replaces
            // this backward one.
            caixa.velocity = transform.TransformDirection(Vector3.forward * -10);
        }

        if (Input.GetButton("Jump"))
        {
            caixa.velocity = transform.TransformDirection(Vector3.up * 10);
        }

        // Torque scales with the axis value, so full Vertical input of 1 adds 50 around local
        // right each frame; Horizontal and rotacao are negated.
        caixa.AddTorque(Input.GetAxis("Vertical") * transform.right * 50);

        caixa.AddTorque(Input.GetAxis("Horizontal") * transform.up * -50);

        caixa.AddTorque(Input.GetAxis("rotacao") * transform.forward * -80);
    }

}
