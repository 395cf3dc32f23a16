using System;
using UnityEngine;

/// <summary>
/// The player's MOVER sets pode_enviar_dano while the player stands in this trigger.
/// </summary>
[Serializable]
public class TRIGGER_PLAYER_ATTACK : MonoBehaviour
{
    public bool pode_enviar_dano;
}
