/*
 * Serializable enum selecting the Basic (0) or Complex (1) tweak mode.
 */
using System;

[Serializable]
public enum TweakMode34 : int { 
	Basic = 0,
	Complex = 1,
}
