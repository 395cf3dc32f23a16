/*
 * When fase_01_caiu_agua is called, moves this object onto layer_itens.
 */
using UnityEngine;

public class limites_layer : MonoBehaviour
{
    public int layer_itens  = 2;
    
	public void fase_01_caiu_agua ()
	{
	this.gameObject.layer = layer_itens;
	}
}
