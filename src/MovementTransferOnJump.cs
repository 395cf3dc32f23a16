/*
 * Names four jump movement-transfer modes, numbered zero to three for serialization.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum MovementTransferOnJump
{
    None = 0,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3,
}
