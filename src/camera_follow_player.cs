/*
 * Keeps the camera above the player at a fixed X and Z offset and steps its height through three
 * zoom levels and a reset. Every zoom flag is static, so a GUI can set the GUIZoomLevel flags to
 * pick a level. The zoom key or the scroll wheel advance one step per input, and Update then moves
 * the height toward the level's limit by one unit per frame.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class camera_follow_player : MonoBehaviour {

	public GameObject PlayerObject;
	public float CameraHeight = 25f;
	public float XDifferential = 20f;
	public float ZDifferential = 20f;
	/// <summary>
	/// Heights and offsets read in Start; each zoom level's limit is a multiple of
	/// StartingCameraHeight.
	/// </summary>
	private float StartingCameraHeight;
	private float StartingXDifferential;
	private float StartingZDifferential;
	public bool UseMouseWheel = true;
	public KeyCode ZoomButton;
	[NonSerialized]
	public static bool ZoomLevel1 = true;
	[NonSerialized]
	public static bool ZoomLevel2;
	[NonSerialized]
	public static bool ZoomLevel3;
	[NonSerialized]
	public static bool ZoomLevelReset;
	[NonSerialized]
	public static bool GUIZoomLevel1;
	[NonSerialized]
	public static bool GUIZoomLevel2;
	[NonSerialized]
	public static bool GUIZoomLevel3;
	[NonSerialized]
	public static bool GUIZoomLevelReset;

	public virtual void Start (  ) 
	{
		StartingCameraHeight = CameraHeight;
		StartingXDifferential = XDifferential;
		StartingZDifferential = ZDifferential;
	}

	public virtual void Update (  ) 
	{
		// Height is CameraHeight; X and Z follow the player offset by +XDifferential and
		// −ZDifferential.
		transform.position = new Vector3 (transform.position.x, CameraHeight, transform.position.z);
		transform.position = new Vector3 (((PlayerObject.transform.position.x + XDifferential)), transform.position.y, transform.position.z);
		transform.position = new Vector3 (transform.position.x, transform.position.y, ((PlayerObject.transform.position.z - ZDifferential)));
		// Once a GUI flag is set, its GoZoom method runs every frame until another level clears
		// it. While the reset flag stays set, a reset coroutine starts each frame, and the first
		// to end its 0.1 s wait switches to level 1.
		if (GUIZoomLevelReset) 
		{
			StartCoroutine_Auto (GoZoomLevelReset());
		}
		if (GUIZoomLevel3) 
		{
			GoZoomLevel3();
		}
		if (GUIZoomLevel2) 
		{
			GoZoomLevel2();
		}
		if (GUIZoomLevel1) 
		{
			GoZoomLevel1();
		}
		// Each release of the key moves one step, 1 to 2 to 3 to reset. Level 3 is tested first,
		// so a step made in this frame is not repeated by the later tests.
		if ((Input.GetKeyUp (ZoomButton) && ZoomLevel3)) 
		{
			StartCoroutine_Auto (GoZoomLevelReset());
		}
		if ((Input.GetKeyUp (ZoomButton) && ZoomLevel2)) 
		{
			GoZoomLevel3();
		}
		if ((Input.GetKeyUp (ZoomButton) && ZoomLevel1)) 
		{
			GoZoomLevel2();
		}
		if (UseMouseWheel) 
		{
			if ((Input.GetAxis ("Mouse ScrollWheel") != 0 && ZoomLevel3)) 
			{
				StartCoroutine_Auto (GoZoomLevelReset());
			}
			if ((Input.GetAxis ("Mouse ScrollWheel") != 0 && ZoomLevel2)) 
			{
				GoZoomLevel3();
			}
			if ((Input.GetAxis ("Mouse ScrollWheel") != 0 && ZoomLevel1)) 
			{
				GoZoomLevel2();
			}
		}
		// Height changes by one unit per frame, so zoom speed follows frame rate. With a start
		// height of 25, level 2 rises to 51, level 3 to 76, and level 1 or reset lowers it to 24.
		if ((ZoomLevelReset && !(CameraHeight < (StartingCameraHeight * 1)))) 
		{
			CameraHeight -= 1;
			XDifferential -= 0;
			ZDifferential -= 0;
		}
		if (((ZoomLevel3 && !(CameraHeight > (StartingCameraHeight * 3))) && !ZoomLevelReset)) 
		{
			CameraHeight += 1;
			XDifferential += 0;
			ZDifferential += 0;
		}
		if (((ZoomLevel2 && !(CameraHeight > (StartingCameraHeight * 2))) && !ZoomLevelReset)) 
		{
			CameraHeight += 1;
			XDifferential += 0;
			ZDifferential += 0;
		}
		if (((ZoomLevel1 && !(CameraHeight < (StartingCameraHeight * 1))) && !ZoomLevelReset)) 
		{
			CameraHeight -= 1;
			XDifferential -= 0;
			ZDifferential -= 0;
		}
	}

	public virtual void GoZoomLevel1 (  ) 
	{
		ZoomLevelReset = false;
		ZoomLevel1 = true;
		ZoomLevel2 = false;
		ZoomLevel3 = false;
		GUIZoomLevelReset = false;
		GUIZoomLevel1 = true;
		GUIZoomLevel2 = false;
		GUIZoomLevel3 = false;
	}

	public virtual void GoZoomLevel2 (  ) 
	{
		ZoomLevel1 = false;
		ZoomLevel2 = true;
		ZoomLevel3 = false;
		GUIZoomLevel1 = false;
		GUIZoomLevel2 = true;
		GUIZoomLevel3 = false;
	}

	public virtual void GoZoomLevel3 (  ) 
	{
		ZoomLevel1 = false;
		ZoomLevel2 = false;
		ZoomLevel3 = true;
		GUIZoomLevel1 = false;
		GUIZoomLevel2 = false;
		GUIZoomLevel3 = true;
	}

	/// <summary>
	/// Must be run as a coroutine: it holds the reset state for 0.1 seconds, then hands over to
	/// level 1, which keeps lowering the height.
	/// </summary>
	public virtual IEnumerator GoZoomLevelReset (  ) 
	{
		ZoomLevelReset = true;
		ZoomLevel1 = false;
		ZoomLevel2 = false;
		ZoomLevel3 = false;
		GUIZoomLevelReset = true;
		GUIZoomLevel1 = false;
		GUIZoomLevel2 = false;
		GUIZoomLevel3 = false;
		yield return new WaitForSeconds (0.1f);
		GoZoomLevel1();
	}
}
