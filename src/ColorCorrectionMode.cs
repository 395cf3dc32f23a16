/*
 * Serializable enum choosing between Simple (0) and Advanced (1) color correction.
 */
using UnityEngine;
using System;

[Serializable]
public enum ColorCorrectionMode : int {
	Simple = 0,
	Advanced = 1,
}
