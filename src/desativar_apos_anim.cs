/*
 * Deactivates this object and its children whenever desativar_agora is invoked, for instance by
 * SendMessage.
 */
using UnityEngine;

[System.Serializable]
public class desativar_apos_anim : UnityEngine.MonoBehaviour{
	
	public	virtual	void	desativar_agora(){
     	gameObject.SetActiveRecursively(false);     
	}
}
