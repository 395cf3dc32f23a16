/*
 * Serializable enums for depth-of-field quality, resolution, blurriness and bokeh destination
 * settings.
 */
using System;

[Serializable]
public enum Dof34QualitySetting : int {
	OnlyBackground              = 1,
	BackgroundAndForeground     = 2,
}

[Serializable]
public enum DofResolution : int {
	High = 2,
	Medium = 3,
	Low = 4,
}

[Serializable]
public enum DofBlurriness : int {
	Low         = 1,
	High        = 2,
	VeryHigh    = 4,
}

[Serializable]
public enum BokehDestination : int {
	/// <summary>
	/// Bit flags: BackgroundAndForeground is Background | Foreground, so 0x1 | 0x2 = 0x3.
	/// </summary>
	Background                  = 0x1,
	Foreground                  = 0x2,
	BackgroundAndForeground     = 0x3,
}
