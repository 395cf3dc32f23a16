/*
 * Unity component holding two public Component references, set in the Inspector; it runs no code
 * itself.
 */
using UnityEngine;

public class CrossHairAdmins : MonoBehaviour
{
	public Component cross_1 ;
	public Component cross_2 ;
	
}
