/*
 * Waits segs seconds after Start, then switches on objeto by setting its enabled property through
 * reflection, whatever its component type.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ativar_componente_em : MonoBehaviour
{
	public float segs;
	public Component objeto;
	public IEnumerator Start(){
		yield return new WaitForSeconds(segs);
		objeto.GetType().GetProperty("enabled").SetValue(objeto, true, null);
	}
}
