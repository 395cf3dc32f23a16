/*
 * Parents this object under the object named "Player(Clone)" whenever one exists. Buttons "1" to
 * "4" each activate one of four weapon objects, play that weapon's draw animation and a pick sound
 * through this object's AudioSource, and deactivate the other three. noAr does the same switch to
 * Arma_12_01 without a sound and sets icone_armas, which OnGUI checks. Tirar_Logo and
 * MostrarLogoMenu only clear and set logo.
 */
using System;
using UnityEngine;

[Serializable]
public class Cenario_01_Camera : MonoBehaviour
{
	public Texture2D Midaren_Logo;

	public bool logo;

	public GameObject Arma_Besta_01;

	public GameObject Arma_Marreta_01;

	public GameObject Arma_Estilingue_01;

	public GameObject Arma_12_01;

	public AudioClip Escolheu_Besta;

	public AudioClip Escolheu_Marreta;

	public AudioClip Escolheu_Estilingue;

	public AudioClip Escolheu_12;

	public Texture2D icone_arma_escolhida;

	public Texture2D icone_hammer;

	public Texture2D icone_crossbow;

	public Texture2D icone_slingshot;

	public Texture2D icone_shotgun;

	public bool icone_armas;

	public Cenario_01_Camera()
	{
		this.logo = true;
	}

	public virtual void OnGUI()
	{
		if (this.icone_armas)
		{
			// A depth of -1 draws this component's GUI in front of GUI scripts with higher depth
			// values, and this only happens once icone_armas is true.
			GUI.depth = -1;
		}
	}

	public virtual void Update()
	{
		// The lookup by name repeats every frame, so the reparenting also repeats each frame; if
		// no object with that name exists, the current parent is left as it is.
		GameObject jogador = GameObject.Find("Player(Clone)");
		if (jogador)
		{
			base.transform.parent = jogador.transform;
		}
		// The four checks are independent, so several buttons pressed in one frame run in the
		// order 2, 1, 3, 4. The last branch that runs deactivates the others, so its weapon stays
		// active.
		if (Input.GetButtonDown("2"))
		{
			this.Arma_Besta_01.SetActiveRecursively(true);
			this.Arma_Besta_01.GetComponent<Animation>().Play("Puxar_Item");
			base.GetComponent<AudioSource>().PlayOneShot(this.Escolheu_Besta, 0.4f);
			this.Arma_Marreta_01.SetActiveRecursively(false);
			this.Arma_Estilingue_01.SetActiveRecursively(false);
			this.Arma_12_01.SetActiveRecursively(false);
		}
		if (Input.GetButtonDown("1"))
		{
			this.Arma_Marreta_01.SetActiveRecursively(true);
			this.Arma_Marreta_01.GetComponent<Animation>().Play("Puxar_Item");
			base.GetComponent<AudioSource>().PlayOneShot(this.Escolheu_Marreta, 0.8f);
			this.Arma_Besta_01.SetActiveRecursively(false);
			this.Arma_Estilingue_01.SetActiveRecursively(false);
			this.Arma_12_01.SetActiveRecursively(false);
		}
		if (Input.GetButtonDown("3"))
		{
			this.Arma_Estilingue_01.SetActiveRecursively(true);
			this.Arma_Estilingue_01.GetComponent<Animation>().Play("Estilingue_01_Puxar");
			base.GetComponent<AudioSource>().PlayOneShot(this.Escolheu_Estilingue, 0.2f);
			this.Arma_Besta_01.SetActiveRecursively(false);
			this.Arma_Marreta_01.SetActiveRecursively(false);
			this.Arma_12_01.SetActiveRecursively(false);
		}
		if (Input.GetButtonDown("4"))
		{
			this.Arma_12_01.SetActiveRecursively(true);
			this.Arma_12_01.GetComponent<Animation>().Play("Arma_12_Puxar");
			base.GetComponent<AudioSource>().PlayOneShot(this.Escolheu_12, 0.8f);
			this.Arma_Besta_01.SetActiveRecursively(false);
			this.Arma_Marreta_01.SetActiveRecursively(false);
			this.Arma_Estilingue_01.SetActiveRecursively(false);
		}
	}

	public virtual void Tirar_Logo()
	{
		this.logo = false;
	}

	public virtual void MostrarLogoMenu()
	{
		this.logo = true;
	}

	/// <summary>
	/// Matches the button "4" branch but plays no sound, and it also sets icone_armas so that OnGUI
	/// lowers GUI.depth.
	/// </summary>
	public virtual void noAr()
	{
		this.Arma_12_01.SetActiveRecursively(true);
		this.Arma_12_01.GetComponent<Animation>().Play("Arma_12_Puxar");
		this.Arma_Besta_01.SetActiveRecursively(false);
		this.Arma_Marreta_01.SetActiveRecursively(false);
		this.Arma_Estilingue_01.SetActiveRecursively(false);
		this.icone_armas = true;
	}
}
