/*
 * Deactivates this object and its children when the m button is pressed.
 */
using UnityEngine;

[System.Serializable]
public class deletar_seapertar_tab : UnityEngine.MonoBehaviour{
 public	virtual	void Update () {
		if (Input.GetButtonDown("m"))gameObject.SetActiveRecursively(false);
		}

}
