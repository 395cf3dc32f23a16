using System;
using UnityEngine;

/// <summary>
/// The tower's range, on seguir_atirar_animar.area_gameobject: on the server it hands the tower the
/// first enemy inside the trigger as area_enemy_found, and clears it when that enemy leaves.
/// </summary>
[Serializable]
public class area_torre : MonoBehaviour
{
    public seguir_atirar_animar torre;

    public virtual void OnTriggerStay(Collider enemy_collider)
    {
        if (Network.isServer && !this.torre.area_enemy_found && enemy_collider.gameObject.tag == "enemy")
        {
            this.torre.area_enemy_found = enemy_collider.gameObject;
        }
    }

    public virtual void OnTriggerExit(Collider enemy_collider)
    {
        if (Network.isServer && enemy_collider.gameObject == this.torre.area_enemy_found)
        {
            this.torre.area_enemy_found = null;
        }
    }
}
