using System;
using UnityEngine;

[Serializable]
public class timer : MonoBehaviour
{

	//Aqui definimos para quanto tempo queremos a contagem
	//Nesse caso foi estipulado 2 segundos pois essa cena tem pouca coisa
		public float tempo_inicial = 2f;
		//Aqui é a variavel onde o cronometro vai ser armazenado
		public float tempo_atual = 2f;




	public void  Start (){

	}

	public void  Update (){
			//Dessa maneira o Timer acaba ficando contando até zero e para
			if (tempo_atual <= 0) {
			} else {
				// The last frame can overshoot zero, for example 0.01 - 0.016 = -0.006, which
				// displays as "-0.0".
				tempo_atual -= Time.deltaTime;
			}
			//Isso aqui é um comando para reiniciar o cronometro sempre que quiser
			if (Input.GetKeyUp ("w"))

			{
			tempo_atual = tempo_inicial;

			}
	}

	public void  OnGUI (){

	// The height is halved four times with integer division. At 1080 this gives 540, 270, 135 and
	// then 67.
	GUI.Box (new Rect (Screen.width/2 -100, Screen.height/2/2/2/2 , 200, 50), "" + tempo_atual.ToString("0.0"));


	}




}
