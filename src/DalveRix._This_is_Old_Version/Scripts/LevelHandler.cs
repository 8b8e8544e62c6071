using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelHandler : MonoBehaviour {
	public Button[] lvl;
	int lvlCount;

	// Use this for initialization
	void Start () 
	{
		int cmvar = PlayerPrefs.GetInt ("lvlcount");
		int cmpvar = PlayerPrefs.GetInt ("compare");
		if (cmpvar < cmvar)
			PlayerPrefs.SetInt ("compare", cmvar);
		
		int compare = PlayerPrefs.GetInt ("compare");
		lvlCount = PlayerPrefs.GetInt ("count");
		for (int i = 0; i <= lvlCount; i++)
		{
			lvl[i].interactable = true;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
