using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Game_PLay : MonoBehaviour
{


	public GameObject Complete_Penal;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Only shows the complete panel. It neither pauses time nor saves progress.
	/// </summary>
	void OnTriggerEnter (Collider Col)
	{
		if (Col.CompareTag ("End")) {
			Debug.Log ("Colide");

			Complete_Penal.SetActive (true);
		}


	}
}
