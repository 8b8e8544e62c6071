using UnityEngine;

public class Check_Points : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// The checkpoint removes itself on the first Player entry, so it can be passed only once.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.CompareTag ("Player")) {
			 Destroy(this.gameObject);
		}
	}
}
