/*
 * Keeps a health value starting at 100; each Dano_ method forwards to its Levei_Dano_ counterpart,
 * which subtracts a fixed amount. Update replaces the object with virar_ragdool once health
 * reaches 0 or less.
 */
using System;
using UnityEngine;

[Serializable]
public class Vida_Coisas : MonoBehaviour
{
	public float vidaPlayer;

	public GameObject virar_ragdool;

	public Vida_Coisas()
	{
		this.vidaPlayer = 100;
	}

	public virtual void Dano_Arma_12_01()
	{
		this.Levei_Dano_Arma_12_01();
	}

	public virtual void Dano_Arma_2()
	{
		this.Levei_Dano_Arma_2();
	}

	public virtual void Dano_Besta_01()
	{
		this.Levei_Dano_Besta_01();
	}

	public virtual void Dano_Estilingue_01()
	{
		this.Levei_Dano_Estilingue_01();
	}

	public virtual void Dano_Marreta_01()
	{
		this.Levei_Dano_Marreta_01();
	}

	public virtual void Levei_Dano_Arma_12_01()
	{
		this.vidaPlayer -= 40;
	}

	public virtual void Levei_Dano_Arma_2()
	{
		this.vidaPlayer -= 80;
	}

	public virtual void Levei_Dano_Besta_01()
	{
		this.vidaPlayer -= 35;
	}

	public virtual void Levei_Dano_Estilingue_01()
	{
		this.vidaPlayer -= 30;
	}

	public virtual void Levei_Dano_Marreta_01()
	{
		// 300 exceeds the starting 100, so one hit from full health is lethal.
		this.vidaPlayer -= 300;
	}

	public virtual void Update()
	{
		// Example: 100 - 40 - 80 = -20 passes this check; the ragdoll appears 3 units above.
		if (this.vidaPlayer <= 0)
		{
			UnityEngine.Object.Instantiate(this.virar_ragdool, this.gameObject.transform.position + new Vector3(0, 3, 0), Quaternion.identity);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
