/*
 * Serializable enum listing five edge-detection modes, stored as integers 0 through 4.
 */
using System;
using UnityEngine;

[Serializable]
public enum EdgeDetectMode : int {
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
	TriangleLuminance = 4,
}
