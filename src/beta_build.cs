/*
 * Each GUI pass, draws a fixed 510 by 250 pixel early-access notice using the given skin.
 */
using UnityEngine;

[System.Serializable]
public class beta_build : MonoBehaviour
{
	public GUISkin skin;
	public int x;
	public int z;
	public void OnGUI(){
		GUI.skin = skin;
		// x and z are offsets from the right and bottom edges; for example, x 520 and z 260 leave
		// a 10 pixel margin.
		GUI.Box(new Rect(Screen.width- x,Screen.height-z,510,250),"EARLY ACCESS BUILD\n- Not all Multiplayer Servers will be listed.\n(but you can always type the IP and join\nthe server if that`s the case)\n\n- Make a constructive and positive review on the game`s\npage, that way we can\nimprove and make a better game for you.");
	}
}
