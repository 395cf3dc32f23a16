using System;
using UnityEngine;

/// <summary>
/// No explicit values: members number 0 to 3 by order, so reordering alters saved choices.
/// </summary>
[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
