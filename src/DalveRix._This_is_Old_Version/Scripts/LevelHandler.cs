/*
 * On start, copies "lvlcount" into "compare" if it is larger. It then makes buttons 0 through the
 * saved "count" inclusive interactable; a count of 2 enables lvl[0] to lvl[2], so lvl needs
 * count+1 entries.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelHandler : MonoBehaviour {
	public Button[] lvl;
	int lvlCount;

	// Use this for initialization
	void Start () 
	{
		int current = PlayerPrefs.GetInt ("lvlcount");
		int best = PlayerPrefs.GetInt ("compare");
		if (best < current)
			PlayerPrefs.SetInt ("compare", current);
		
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
