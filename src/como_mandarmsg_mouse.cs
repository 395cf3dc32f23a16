using System;
using UnityEngine;

[System.Serializable]
public class como_mandarmsg_mouse : UnityEngine.MonoBehaviour{
	public 	string	rolloverText  =""+ (string.Empty); //Tex to show in the GUIText
	public 	Color rolloverColor  = Color.red; //Color to change the mesh to
	private Color originalColor;
	private GUIText textDisplay; //Reference to Rollover Text Display

	/// <summary>
	/// Needs a Renderer here and a GUIText object named Rollover Text Display.
	/// </summary>
	public	virtual	void	Start () {
	    
	    originalColor = GetComponent<Renderer>().material.color; //Save the material's original color
	    if (rolloverText == string.Empty) rolloverText = gameObject.name; //Resort to the object's name
	    textDisplay = GameObject.Find("Rollover Text Display").GetComponent<GUIText>(); //Get a reference to the GUIText
	}

	/// <summary>
	/// OnMouseEnter and OnMouseExit fire only if this object has a Collider.
	/// </summary>
	public	virtual	void OnMouseEnter () {
	   
	    Debug.Log(textDisplay.gameObject.name); //Send name of the GameObject to Debugger
	 
	    textDisplay.text = rolloverText; //Change the display text
	}

	public	virtual	void OnMouseExit () {
	    Debug.Log(textDisplay.gameObject.name); //Send name of the GameObject to Debugger
	    textDisplay.text = string.Empty; //Clear the display text
	}

}
