/*
 * Applies saved graphics quality and resolution choices from PlayerPrefs at Start. Saved strings
 * are copied into qualidadeativada and resolucaoativada, and a missing one gets a default. Each
 * value is then matched against the preset label fields to choose a QualitySettings level and a
 * screen mode.
 */
using System;
using UnityEngine;

[System.Serializable]
public class carregar_coisas_Salvas : UnityEngine.MonoBehaviour{
	public  string qualidadeativada;
	public  string qualidadeFraca = ""+"Low";
	public  string qualidadeBoa = ""+"High";
	public  string qualidadePerfeita = ""+"Ultra";
	public  string resolucaoativada;
	public  string resolucaoum = ""+"1024 x 768";
	public  string resolucaodois = ""+"Full Screen";
	public	virtual void	Start (){
		if (!String.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("String_qualidadeativada"))){
			qualidadeativada=UnityEngine.PlayerPrefs.GetString("String_qualidadeativada");
		}
		if (!String.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("String_resolucaoativada"))){
			resolucaoativada=UnityEngine.PlayerPrefs.GetString("String_resolucaoativada");
		}
		// With no saved quality the label becomes qualidadeBoa, which the matching below maps to
		// QualityLevel.Fast again.
		if (String.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("String_qualidadeativada"))){
			qualidadeativada=qualidadeBoa;
			QualitySettings.currentLevel=QualityLevel.Fast;
		}
		if (String.IsNullOrEmpty(UnityEngine.PlayerPrefs.GetString("String_resolucaoativada"))){
			Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
			// Full-screen width is capped: on a 1920-wide display, for example, the mode is
			// switched to 1366 x 768.
			if (Screen.currentResolution.width > 1366){
			Screen.SetResolution(1366, 768, true);
			}
			resolucaoativada=resolucaodois;
		}
		// Matching uses the public label fields, so editing qualidadeFraca or the others in the
		// Inspector changes which saved strings match. A string that matches no label leaves
		// quality and resolution as they were.
		if (qualidadeativada==qualidadeFraca){
			QualitySettings.currentLevel=QualityLevel.Fastest;
		}
		if (qualidadeativada==qualidadeBoa){
			QualitySettings.currentLevel=QualityLevel.Fast;
		}
		if (qualidadeativada==qualidadePerfeita){
			// qualidadePerfeita selects the same level as qualidadeBoa.
			QualitySettings.currentLevel=QualityLevel.Fast;
		}

		if (resolucaoativada==resolucaoum){
			Screen.SetResolution(1024, 768, false);
		}
		if (resolucaoativada==resolucaodois){
			Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
			if (Screen.currentResolution.width > 1366){
			Screen.SetResolution(1366, 768, true);
			}
		}
	}

}
