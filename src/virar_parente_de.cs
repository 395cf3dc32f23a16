/*
 * Reparents this object at start under the scene object found by the name nome.
 */
using UnityEngine;

[System.Serializable]
public class virar_parente_de : MonoBehaviour
{
	public string nome;
	
	public virar_parente_de()
	{
		nome = string.Empty;
	}
	
	public virtual void Start()
	{
		gameObject.transform.parent = GameObject.Find(nome).transform;
	}
}
