using UnityEngine;
using System.Collections;

public class Move : MonoBehaviour
{
	public Animator anim;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.CompareTag ("Start")) {
			StartCoroutine (Wait ());
	

		}
	}

	/// <summary>
	/// Enables the Animator eight seconds of scaled time after entering a Start trigger. Each entry
	/// starts another wait.
	/// </summary>
	IEnumerator Wait ()
	{
		yield return new WaitForSeconds (8);
		anim.enabled = true;

	}
}
