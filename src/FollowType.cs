/*
 * Lists seven follow modes; values 4 to 6 are the 2D-suffixed variants.
 */
using UnityEngine;

[System.Serializable]
public enum FollowType
{
    Simple = 0,
    Facing = 1,
    SmoothFacing = 2,
    SmoothDamping = 3,
    
    Simple2D = 4,
    Facing2D = 5,
    SmoothFacing2D = 6,
}
