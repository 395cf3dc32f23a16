/*
 * Waits segs seconds, then sets objeto's enabled property to false through reflection, so any
 * component exposing enabled works.
 */
using System.Collections;
using System;
using UnityEngine;

[System.Serializable]
public class desativar_componente_em : UnityEngine.MonoBehaviour{
public float segs;
public Component objeto;
	public	virtual	IEnumerator	Start () {
		yield return new WaitForSeconds(segs);       
		 objeto.GetType().GetProperty("enabled").SetValue(objeto, false, null);
	}

}
