/*
 * Start runs as a coroutine, waits segs_1 seconds (10 by default), then activates amb_1 together
 * with all its children.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class tocar_ambiencias : MonoBehaviour
{

  public GameObject amb_1;
  public GameObject amb_2;
  public float segs_1 = 10;

  public virtual IEnumerator Start ()
  {
    yield return new WaitForSeconds(segs_1);
    tocar_1 ();
  }

  public virtual void  tocar_1 ()
  {
    amb_1.SetActiveRecursively(true);
  }



}
