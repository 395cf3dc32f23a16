/*
 * Server-side area-of-effect helper for a torre: it holds up to three enemies inside its trigger
 * in enemy_found_1 to 3 and, when dar_dano is called, damages each held enemy by fractions of the
 * torre's damage according to the enabled element flags. OnTriggerStay fills empty slots,
 * OnTriggerExit clears the slot of a leaving enemy, and Update moves the area onto the target held
 * by lugar_do_aoe's seguir_atirar_animar. On clients nothing here acts beyond Start recording
 * lugar_inicial.
 */
using System;
using UnityEngine;

[Serializable]
public class area_dmg_aoe : MonoBehaviour
{
	public GameObject torre_INFORMATION;

	public GameObject lugar_do_aoe;

	public Vector3 lugar_inicial;

	public GameObject enemy_found_1;

	public GameObject enemy_found_2;

	public GameObject enemy_found_3;

	public bool pode_dar_dano_1;

	public bool pode_dar_dano_2;

	public bool pode_dar_dano_3;

	public bool frost_02;

	public bool fire_02;

	public bool earth_02;

	/// <summary>
	/// All three slots may take enemies by default.
	/// </summary>
	public area_dmg_aoe()
	{
		this.pode_dar_dano_1 = true;
		this.pode_dar_dano_2 = true;
		this.pode_dar_dano_3 = true;
	}

	/// <summary>
	/// The three slots get the same treatment; the element flags are independent, so enabling
	/// several stacks their damage and effects on each enemy.
	/// </summary>
	public virtual void dar_dano()
	{
		if (Network.isServer)
		{
			// An empty or destroyed slot is skipped by Unity's null check.
			if (this.enemy_found_1)
			{
				// Example with a torre damage of 12: frost takes 4 and slows, fire takes 6, earth
				// takes 3 and poisons, so all three flags remove 13.
				if (this.frost_02)
				{
					this.enemy_found_1.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_1.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 3;
					this.enemy_found_1.GetComponent<enemy_script>().slowed_by_frost_01();
				}
				if (this.fire_02)
				{
					this.enemy_found_1.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_1.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 2;
				}
				if (this.earth_02)
				{
					this.enemy_found_1.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_1.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 4;
					this.enemy_found_1.GetComponent<enemy_script>().slowed_by_poison_01();
				}
			}
			if (this.enemy_found_2)
			{
				if (this.frost_02)
				{
					this.enemy_found_2.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_2.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 3;
					this.enemy_found_2.GetComponent<enemy_script>().slowed_by_frost_01();
				}
				if (this.fire_02)
				{
					this.enemy_found_2.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_2.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 2;
				}
				if (this.earth_02)
				{
					this.enemy_found_2.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_2.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 4;
					this.enemy_found_2.GetComponent<enemy_script>().slowed_by_poison_01();
				}
			}
			if (this.enemy_found_3)
			{
				if (this.frost_02)
				{
					this.enemy_found_3.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_3.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 3;
					this.enemy_found_3.GetComponent<enemy_script>().slowed_by_frost_01();
				}
				if (this.fire_02)
				{
					this.enemy_found_3.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_3.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 2;
				}
				if (this.earth_02)
				{
					this.enemy_found_3.GetComponent<enemy_script>().vida_atual_enemy = this.enemy_found_3.GetComponent<enemy_script>().vida_atual_enemy - this.torre_INFORMATION.GetComponent<torre>().damage / 4;
					this.enemy_found_3.GetComponent<enemy_script>().slowed_by_poison_01();
				}
			}
		}
	}

	/// <summary>
	/// Each slot is compared separately, so a leaving enemy frees whichever slot holds it and the
	/// others stay filled.
	/// </summary>
	public virtual void OnTriggerExit(Collider enemy_collider)
	{
		if (Network.isServer && enemy_collider.gameObject == this.enemy_found_1)
		{
			this.enemy_found_1 = null;
		}
		if (Network.isServer && enemy_collider.gameObject == this.enemy_found_2)
		{
			this.enemy_found_2 = null;
		}
		if (Network.isServer && enemy_collider.gameObject == this.enemy_found_3)
		{
			this.enemy_found_3 = null;
		}
	}

	/// <summary>
	/// OnTriggerStay fires every physics step while a collider overlaps, so a freed slot is
	/// refilled by the next enemy still inside.
	/// </summary>
	public virtual void OnTriggerStay(Collider enemy_collider)
	{
		if (Network.isServer)
		{
			// A collider needs the enemy tag, must not already sit in any slot, and the slot's
			// pode_dar_dano flag must be true.
			if (!this.enemy_found_1 && enemy_collider.gameObject.tag == "enemy" && enemy_collider.gameObject != this.enemy_found_1 && enemy_collider.gameObject != this.enemy_found_2 && enemy_collider.gameObject != this.enemy_found_3 && this.pode_dar_dano_1)
			{
				this.enemy_found_1 = enemy_collider.gameObject;
			}
			// Because slot 1 may have just been assigned, the inequality checks stop the same
			// enemy from also filling slots 2 and 3 in this call.
			if (!this.enemy_found_2 && enemy_collider.gameObject.tag == "enemy" && enemy_collider.gameObject != this.enemy_found_1 && enemy_collider.gameObject != this.enemy_found_2 && enemy_collider.gameObject != this.enemy_found_3 && this.pode_dar_dano_2)
			{
				this.enemy_found_2 = enemy_collider.gameObject;
			}
			if (!this.enemy_found_3 && enemy_collider.gameObject.tag == "enemy" && enemy_collider.gameObject != this.enemy_found_1 && enemy_collider.gameObject != this.enemy_found_2 && enemy_collider.gameObject != this.enemy_found_3 && this.pode_dar_dano_3)
			{
				this.enemy_found_3 = enemy_collider.gameObject;
			}
		}
	}

	public virtual void Start()
	{
		this.lugar_inicial = this.transform.position;
	}

	public virtual void Update()
	{
		// Follows the enemy held in area_enemy_found of seguir_atirar_animar; with none, the area
		// stays where it last moved.
		if (Network.isServer && this.lugar_do_aoe.GetComponent<seguir_atirar_animar>().area_enemy_found)
		{
			this.transform.position = this.lugar_do_aoe.GetComponent<seguir_atirar_animar>().area_enemy_found.transform.position;
		}
	}
}
