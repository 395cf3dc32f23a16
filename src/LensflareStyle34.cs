/*
 * Serializable enum of three lens flare styles, using the default int type.
 */
using System;
using UnityEngine;

[Serializable]
public enum LensflareStyle34 { Ghosting = 0, Anamorphic = 1, Combined = 2, }
