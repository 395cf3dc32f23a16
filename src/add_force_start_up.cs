/*
 * On Start, pushes the Rigidbody once, upward by forca_cima and backward along its forward axis by
 * forca_costas.
 */
using System;
using UnityEngine;

[Serializable]
public class add_force_start_up : MonoBehaviour
{
	public float forca_cima;

	public float forca_costas;

	public Rigidbody rb;

	public virtual void Start()
	{
		this.rb = this.GetComponent<Rigidbody>();
		this.rb.AddForce(this.transform.up * this.forca_cima);
		this.rb.AddForce(-this.transform.forward * this.forca_costas);
	}
}
