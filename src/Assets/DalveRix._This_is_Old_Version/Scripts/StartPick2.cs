/*
 * Ends the boarding that PickPessenger2 starts. picked() hides each "pickpassangers2" object and
 * stops its animator, and makes the bus rigidbody non-kinematic again. It then switches rendering
 * back from "dummycam" to the main camera.
 */
using UnityEngine;

public class StartPick2 : MonoBehaviour 
{
	public GameObject[] passangers;
	public GameObject Bus;
	public GameObject dummycam;
	public GameObject maincam;


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void picked()
	{
		passangers=GameObject.FindGameObjectsWithTag("pickpassangers2");
		Bus=GameObject.FindGameObjectWithTag("Player");
		foreach (GameObject passanger in passangers)
		{
			passanger.SetActive(false);
			passanger.GetComponent<Animator>().enabled=false;
			// This runs inside the loop, so the bus is unfrozen only if at least one passenger was
			// found.
			Bus.gameObject.GetComponent<Rigidbody>().isKinematic=false;
		}
		dummycam=GameObject.FindGameObjectWithTag("dummycam");
		maincam=GameObject.FindGameObjectWithTag("MainCamera");
		dummycam.GetComponent<Camera>().enabled=false;
		maincam.GetComponent<Camera>().enabled=true;
	}
}
