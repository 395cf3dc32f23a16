/*
 * Collects scare objects and ambient clips behind public methods: four activate one scene object
 * along with its children, and four play one clip at full volume on this object's AudioSource. The
 * code shown here never calls these methods, so they only act when other code or events invoke
 * them by name.
 */
using UnityEngine;

[System.Serializable]
public class ativar_trigger_susto : MonoBehaviour
{
	public GameObject susto_igreja;
	public GameObject susto_igreja2;
	public GameObject susto_lobo_costas;
	public GameObject trigger_som_cidade_em_chamas;
	public AudioClip som_ambiente_igreja;
	public AudioClip som_ambiente_celeiro;
	public AudioClip som_ambiente_corpos;
	public AudioClip som_cidade_em_chamas;
	public void ativar_trigger_igreja(){
		susto_igreja.SetActiveRecursively(true);
	}
	
	public void ativar_trigger_igreja2(){
		susto_igreja2.SetActiveRecursively(true);
	}
	public void ativar_lobo_de_costas(){
		susto_lobo_costas.SetActiveRecursively(true);
	}
	public void ativar_trigger_som_cidade_em_chamas(){
		trigger_som_cidade_em_chamas.SetActiveRecursively(true);
	}
	/// <summary>
	/// PlayOneShot layers the clip over whatever the AudioSource is already playing instead of
	/// replacing it.
	/// </summary>
	public void tocar_ambiente_igreja(){
		GetComponent<AudioSource>().PlayOneShot(som_ambiente_igreja,1);
	}
	public void tocar_ambiente_celeiro(){
		GetComponent<AudioSource>().PlayOneShot(som_ambiente_celeiro,1);
	}
	public void tocar_ambiente_corpos(){
		GetComponent<AudioSource>().PlayOneShot(som_ambiente_corpos,1);
	}
	public void tocar_ambiente_cidade_em_chamas(){
		GetComponent<AudioSource>().PlayOneShot(som_cidade_em_chamas,1);
	}
}
