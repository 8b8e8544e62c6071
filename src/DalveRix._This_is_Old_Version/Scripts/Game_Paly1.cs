using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Game_Paly1 : MonoBehaviour {
    
	public GameObject Bus;
	public  GameObject Pick;
    public GameObject Drop;

	int level;
	// Use this for initialization
	void Start ()
	{

		// Replaces the Inspector value with the Player-tagged object.
		Bus = GameObject.FindGameObjectWithTag ("Player");
		level = PlayerPrefs.GetInt ("Levels");
		// 0 is what a missing "Levels" key reads as. In that case both the bus and the pick point
		// go to the world origin.
		if (level == 0) {
			
			Bus.transform.position = Vector3.zero;
            Pick.transform.position = Vector3.zero;
        }


	}

	// Update is called once per frame
	void Update ()
	{

	}
}
