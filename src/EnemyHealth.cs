/*
 * Health starts at 100 and each hit subtracts from it; the object is destroyed at zero or below,
 * so 60 then 40 damage kills it.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyHealth : MonoBehaviour
{
    public EnemyHealth()
    {
        Health = 100;
    }

    public virtual void ApplyDammage(int TheDammage)
    {
        Health -= TheDammage;
        if (Health <= 0)
            Dead();
    }

    public virtual void Dead()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public int Health;
}
