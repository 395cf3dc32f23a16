/*
 * Watches the static kill counter monstros_mortos_static, which this class reads but never
 * increments, and publishes estou_level through estou_levelSTATIC each frame. Once the count
 * reaches monstros_necessarios_para_ir_mapa_02 on a level at or past the unlocked one, it saves
 * the next level, shows Level_02_Unlocked and starts the end-of-match sequence. That sequence
 * sends preto_branco to every GameObject, adds this match's points to the saved total, raises
 * BlackWhite_01.ativar_preto and spawns slow_motioner once. Start loads the saved progress that
 * Update compares and adds to.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Vencer_Partida : MonoBehaviour
{
	public int monstros_mortos;

	[NonSerialized]
	public static int monstros_mortos_static;

	public bool mostrar_placar;

	public int monstros_necessarios_para_ir_mapa_02;

	public bool pode_mudar_mapa;

	public GUISkin skinPlacar;

	public GUISkin skinPlacar_preto;

	public GameObject Level_02_Unlocked;

	public GameObject Level_03_Unlocked;

	public GameObject Level_04_Unlocked;

	public GameObject Level_05_Unlocked;

	public GameObject Level_06_Unlocked;

	public GameObject Level_07_Unlocked;

	public GameObject Level_08_Unlocked;

	public GameObject Level_09_Unlocked;

	public GameObject Level_10_Unlocked;

	public GameObject portal_02;

	public GameObject portal_03;

	public GameObject portal_04;

	public GameObject portal_05;

	public GameObject portal_06;

	public GameObject portal_07;

	public GameObject portal_08;

	public GameObject portal_09;

	public GameObject portal_10;

	public GameObject slow_motioner;

	public bool slow;

	public float quantidade_pode_instanciar;

	public GameObject Camera_Cenario_Atual;

	[NonSerialized]
	public static bool ativar_bloom_agora;

	public float estou_level;

	public float proximo_level;

	public float level_disponivel;

	public int pontos_partida;

	public int pontos_salvos;

	[NonSerialized]
	public static float estou_levelSTATIC = 1;

	public Vencer_Partida()
	{
		this.quantidade_pode_instanciar = 1;
		this.estou_level = 1;
		this.proximo_level = 2;
		this.level_disponivel = 1;
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetString("pontos_finais") != null)
		{
			this.pontos_salvos = PlayerPrefs.GetInt("pontos_finais");
		}
		// GetFloat returns 0 when the key is absent, so 0 keeps the default level_disponivel of 1.
		if (PlayerPrefs.GetFloat("level_desbloqueado") != 0)
		{
			this.level_disponivel = PlayerPrefs.GetFloat("level_desbloqueado");
		}
	}

	public virtual void Update()
	{
		Vencer_Partida.estou_levelSTATIC = this.estou_level;
		// Read before monstros_mortos is refreshed on the next line, so the points lag the static
		// counter by one frame.
		this.pontos_partida = UnityBuiltins.parseInt(this.monstros_mortos);
		this.monstros_mortos = Vencer_Partida.monstros_mortos_static;
		if (Vencer_Partida.monstros_mortos_static >= this.monstros_necessarios_para_ir_mapa_02 && this.estou_level >= this.level_disponivel)
		{
			// With the defaults estou_level 1 and proximo_level 2, this saves level 2 as unlocked.
			if (this.estou_level < this.proximo_level)
			{
				PlayerPrefs.SetFloat("level_desbloqueado", this.proximo_level);
				Debug.Log("Level salvo");
			}
			if (this.Level_02_Unlocked != null)
			{
				this.Level_02_Unlocked.SetActiveRecursively(true);
			}
			this.slow = true;
		}
		// The win condition stays true once met and sets slow again, so this block repeats every
		// later frame, scanning all GameObjects each time.
		if (this.slow)
		{
			int indice = 0;
			GameObject[] objetos = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
			for (int total = objetos.Length; indice < total; indice++)
			{
				GameObject objeto = objetos[indice];
				objeto.SendMessage("preto_branco", SendMessageOptions.DontRequireReceiver);
			}
			// Example: 12 points this match and 30 saved stores 42; pontos_salvos is only loaded
			// in Start, so repeated writes store the same sum.
			PlayerPrefs.SetInt("pontos_finais", this.pontos_partida + this.pontos_salvos);
			BlackWhite_01.ativar_preto = true;
			// quantidade_pode_instanciar drops to 0 after the first spawn, so slow_motioner is
			// created at most once per component.
			if (this.quantidade_pode_instanciar == 1)
			{
				UnityEngine.Object.Instantiate(this.slow_motioner, this.gameObject.transform.position, this.transform.rotation);
				this.slow = false;
				this.quantidade_pode_instanciar = 0;
			}
		}
	}

	public virtual void noAr()
	{
		this.mostrar_placar = true;
	}
}
