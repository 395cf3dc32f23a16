/*
 * Serializable enums for bloom screen blend mode and HDR bloom mode choices.
 */
using System;

[Serializable]
public enum BloomScreenBlendMode : int { Screen = 0, Add = 1, }
[Serializable]
public enum HDRBloomMode : int { Auto = 0, On = 1, Off = 2, }
