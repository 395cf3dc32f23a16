/*
 * Each frame turns this object's particle emission off while Cenario_01.options or Cenario_01.help
 * is true, and back on otherwise.
 */
using UnityEngine;

public class Nao_Emitir_Particula : MonoBehaviour {

public void Update () {
	
	if( Cenario_01.options || Cenario_01.help) GetComponent<ParticleEmitter>().emit = false; else GetComponent<ParticleEmitter>().emit = true;
		
	
}
}
