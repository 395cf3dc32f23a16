/*
 * Chases the scene object named Disco every frame by facing it and moving forward at speed, while
 * keeping the object upright. Outside calls can teleport it to fixed spots, pause the chase for
 * three seconds, or pick one of three speed presets.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AI_00 : MonoBehaviour {

    public GameObject target;

    public float speed;

    public bool ponto00;

    public bool ponto01;

    public AI_00() {
        speed = 50f;
        ponto00 = true;
        ponto01 = true;
    }

    public virtual void Update() {
        // The target is looked up by name every frame, so an object called Disco must exist or the
        // target access below fails.
        target = GameObject.Find("Disco");
        // Clamping to the range 0..0 always gives 0, so this and the next block zero the raw
        // quaternion x and z components, which keeps only the turn about the vertical axis.
        float rotacao_x = Mathf.Clamp(this.transform.rotation.x, 0, 0);
        Quaternion rotacao_inicial_x = this.transform.rotation;
        rotacao_inicial_x.x = rotacao_x;
        this.transform.rotation = rotacao_inicial_x;

        float rotacao_z = Mathf.Clamp(this.transform.rotation.z, 0, 0);
        Quaternion rotacao_inicial_z = this.transform.rotation;
        rotacao_inicial_z.z = rotacao_z;
        this.transform.rotation = rotacao_inicial_z;

        if (ponto00) {
            this.transform.LookAt(target.transform.position, this.transform.up);
            this.transform.position += speed * Time.deltaTime * this.transform.forward;
            float ponto00_x = Mathf.Clamp(this.transform.rotation.x, 0, 0);
            Quaternion ponto00_rotacao_x = this.transform.rotation;
            ponto00_rotacao_x.x = ponto00_x;
            this.transform.rotation = ponto00_rotacao_x;

            float ponto00_z = Mathf.Clamp(this.transform.rotation.z, 0, 0);
            Quaternion ponto00_rotacao_z = this.transform.rotation;
            ponto00_rotacao_z.z = ponto00_z;
            this.transform.rotation = ponto00_rotacao_z;
        }

        // With both flags true, as they start, the object moves twice per frame: at speed 50 and a
        // 0.02 s frame it advances 1 unit per block, so 2 units in total.
        if (ponto01) {
            this.transform.LookAt(target.transform.position, this.transform.up);
            this.transform.position += speed * Time.deltaTime * this.transform.forward;
            float ponto01_x = Mathf.Clamp(this.transform.rotation.x, 0, 0);
            Quaternion ponto01_rotacao_x = this.transform.rotation;
            ponto01_rotacao_x.x = ponto01_x;
            this.transform.rotation = ponto01_rotacao_x;

            float ponto01_z = Mathf.Clamp(this.transform.rotation.z, 0, 0);
            Quaternion ponto01_rotacao_z = this.transform.rotation;
            ponto01_rotacao_z.z = ponto01_z;
            this.transform.rotation = ponto01_rotacao_z;
        }

    }

    public virtual void bateu00() {
        this.transform.position = new Vector3(0, 15, -10);
    }

    /// <summary>
    /// Must be run as a coroutine: it stops both chase blocks, moves the object to (3, 15, -10),
    /// and resumes chasing after three seconds.
    /// </summary>
    public virtual IEnumerator AI01Voltar() {
        ponto00 = false;
        ponto01 = false;
        this.transform.position = new Vector3(3, 15, -10);
        yield return new WaitForSeconds(3);
        ponto00 = true;
        ponto01 = true;
    }

    /// <summary>
    /// The presets replace the constructor default of 50 with far lower speeds.
    /// </summary>
    public virtual void easy00() {
        speed = 5;
    }

    public virtual void normal00() {
        speed = 7;
    }

    public virtual void hard00() {
        speed = 14;
    }

}
