/*
 * Every frame, reads the streaming progress of level "1" and writes it into the attached GUIText:
 * a fixed loaded message once progress equals exactly 1, otherwise the progress scaled to a number
 * from 0 to 100.
 */
using UnityEngine;

[System.Serializable]
public class Barra_De_Load : MonoBehaviour {

    public float percentageLoaded;

    public virtual void Update() {
        if (Application.GetStreamProgressForLevel("1") == 1) {
            this.GetComponent<GUIText>().text = "Menu principal foi carregado.";
        }

        else {
            // Progress runs 0 to 1, so 0.42 shows as 42, with no percent sign.
            percentageLoaded = Application.GetStreamProgressForLevel("1") * 100;
            this.GetComponent<GUIText>().text = percentageLoaded.ToString();
        }

    }

}
