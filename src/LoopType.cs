/*
 * Names four loop modes with fixed integers that serialized fields store.
 */
using UnityEngine;

[System.Serializable]
public enum LoopType
{
    Once = 0,
    Cycled = 1,
    PingPong = 2,
    SeveralTimes = 3,
}
