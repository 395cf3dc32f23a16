/*
 * Erases every saved PlayerPrefs key as soon as this component starts.
 */
using UnityEngine;

[System.Serializable]
public class deletar_player_prefs : UnityEngine.MonoBehaviour{
public	virtual	void	Start (){
PlayerPrefs.DeleteAll();
	}

}
