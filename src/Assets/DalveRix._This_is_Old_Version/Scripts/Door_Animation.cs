/*
 * Turns on this object's Animator when a collider tagged "Pick_Pessenger" enters.
 */
using UnityEngine;

public class Door_Animation : MonoBehaviour {

	Animator anim;
		void OnTriggerEnter(Collider col){

		if(col.CompareTag("Pick_Pessenger")){
			anim = GetComponent<Animator> ();
			anim.enabled = true;
		}
	}
}
