/*
 * Keeps a health value that starts at 100, and each Dano_ message lowers it through the matching
 * Levei_Dano_ method. Update checks the value every frame, and once it is zero or below, spawns
 * virar_ragdool 3 units above this object and destroys this object.
 */
using System;
using UnityEngine;

/// <summary>
/// Same damage interface as Vida_Coisas, but every weapon takes the full starting 100, so any
/// single hit breaks the window.
/// </summary>
[Serializable]
public class Vida_Janela : MonoBehaviour
{
	public float vidaPlayer;

	public GameObject virar_ragdool;

	public Vida_Janela()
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
		this.vidaPlayer -= 100;
	}

	public virtual void Levei_Dano_Arma_2()
	{
		this.vidaPlayer -= 100;
	}

	public virtual void Levei_Dano_Besta_01()
	{
		this.vidaPlayer -= 100;
	}

	public virtual void Levei_Dano_Estilingue_01()
	{
		this.vidaPlayer -= 100;
	}

	public virtual void Levei_Dano_Marreta_01()
	{
		// The hammer takes 300 rather than 100, with the same one-hit result.
		this.vidaPlayer -= 300;
	}

	public virtual void Update()
	{
		// The check runs in Update, not in the damage methods, so several hits in one frame still
		// spawn a single replacement.
		if (this.vidaPlayer <= 0)
		{
			UnityEngine.Object.Instantiate(this.virar_ragdool, this.gameObject.transform.position + new Vector3(0, 3, 0), Quaternion.identity);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
