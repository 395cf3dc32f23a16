/*
 * Serializable enums for sun shaft blend mode and resolution choices.
 */
using System;
using UnityEngine;

[Serializable]
public enum ShaftsScreenBlendMode : int
{
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum SunShaftsResolution : int
{
	Low = 0,
	Normal = 1,
	High = 2,
}
