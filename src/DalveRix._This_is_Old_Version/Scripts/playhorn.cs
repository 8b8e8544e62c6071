/*
 * Starts this object's AudioSource when playhorn1 is called.
 */
using UnityEngine;

public class playhorn : MonoBehaviour
{
	public void playhorn1 ()
	{
		GetComponent<AudioSource> ().Play ();
	}
}
