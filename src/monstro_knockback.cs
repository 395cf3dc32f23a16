using System;
using UnityEngine;

/// <summary>
/// The knockbacks that the blood RPCs start, and the ragdoll that INSTANCIAR_RAGDOOL sends to every
/// peer before the networked objects go.
/// </summary>
public partial class monstro
{
    public virtual System.Collections.IEnumerator Knockback_Handgun()
    {
        return this.Knockback("Zombie_01_Knockback_01");
    }

    public virtual System.Collections.IEnumerator Knockback_Melee()
    {
        return this.Knockback("Zombie_01_Knockback_02");
    }

    public virtual System.Collections.IEnumerator Knockback_Sniper()
    {
        return this.Knockback("Zombie_01_Knockback_03");
    }

    /// <summary>
    /// The run cycle waits while the clip plays; the agent moves at velocidade_knockback meanwhile
    /// and the hit material shows when MUDAR_MATERIAL_AO_SER_ATACADO is set.
    /// </summary>
    public virtual System.Collections.IEnumerator Knockback(string clip)
    {
        this.Zombie_Animar.GetComponent<Animation>().CrossFade(clip, 0.1f);
        this.area_radius.gameObject.GetComponent<NavMeshAgent>().speed = this.velocidade_knockback;
        if (this.MUDAR_MATERIAL_AO_SER_ATACADO)
        {
            this.mesh_mudar_material.GetComponent<Renderer>().material = this.material_2;
        }
        yield return new WaitForSeconds(this.Zombie_Animar.GetComponent<Animation>()[clip].length);
        if (this.MUDAR_MATERIAL_AO_SER_ATACADO)
        {
            this.mesh_mudar_material.GetComponent<Renderer>().material = this.material_1;
        }
        if (!this.strafe_ativado)
        {
            this.area_radius.gameObject.GetComponent<NavMeshAgent>().speed = this.velocidade_inicial;
        }
    }

    /// <summary>
    /// On every peer the ragdoll takes the model's place, and the loot drops when loot_true is set.
    /// </summary>
    [RPC]
    public virtual void RPC_INSTANCIAR_RAGDOOL()
    {
        UnityEngine.Object.Instantiate(this.Zombie_Ragdool, this.Zombie_Animar.transform.position, this.Zombie_Animar.transform.rotation);
        this.Zombie_Animar.SetActiveRecursively(false);
        if (this.loot_true && (this.loot.Length > 0))
        {
            UnityEngine.Object.Instantiate(this.loot[UnityEngine.Random.Range(0, this.loot.Length)], base.transform.position, base.transform.rotation);
        }
    }
}
