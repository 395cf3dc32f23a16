/*
 * On Start, puts the assigned movie texture on this object's renderer material and starts
 * playback.
 */
using UnityEngine;

[System.Serializable]
public class play_video_intro : MonoBehaviour
{
    public MovieTexture movTexture;

    public virtual void Start()
    {
        GetComponent<Renderer>().material.mainTexture = movTexture;
        movTexture.Play();
    }


}
