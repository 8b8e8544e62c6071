/*
 * Unlocks level buttons from a saved progress number. Start reads the integer stored under key: a
 * value n from 1 to 8 calls unlocklevel(n+1), and 9 or more calls unlocklevel10. Each unlocklevelN
 * first calls the one below it, so one call shows buttons b2 through bN and hides their lock
 * objects. b1 and lock1 are not changed here, and a missing key or a stored 0 unlocks nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class LOCKMANAGERSCRIPT : MonoBehaviour {

	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;
	public GameObject b5;
	public GameObject b6;
	public GameObject b7;
	public GameObject b8;
	public GameObject b9;
	public GameObject b10;

	public GameObject lock1;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public string key;

	// Use this for initialization
	void Start () {
		// Example: a stored 3 calls unlocklevel4. That call recurses down to unlocklevel2, which
		// activates b2, b3 and b4 and hides lock2, lock3 and lock4.
		if (PlayerPrefs.GetInt (key) ==1) {
			unlocklevel2();
		}else if(PlayerPrefs.GetInt (key) ==2){
			unlocklevel3();
		}else if(PlayerPrefs.GetInt (key) ==3){
			unlocklevel4();
		}else if(PlayerPrefs.GetInt (key) ==4){
			unlocklevel5();
		}else if(PlayerPrefs.GetInt (key) ==5){
			unlocklevel6();
		}else if(PlayerPrefs.GetInt (key) ==6){
			unlocklevel7();
		}else if(PlayerPrefs.GetInt (key) ==7){
			unlocklevel8();
		}else if(PlayerPrefs.GetInt (key) ==8){
			unlocklevel9();
		}else if(PlayerPrefs.GetInt (key) >=9){
			unlocklevel10();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void unlocklevel2()
	{
		b2.SetActive (true);
		lock2.SetActive (false);

	}
	public void unlocklevel3()
	{
		unlocklevel2();
		b3.SetActive (true);
		lock3.SetActive (false);

	}
	public void unlocklevel4()
	{
		unlocklevel3();
		b4.SetActive (true);
		lock4.SetActive (false);

	}
	public void unlocklevel5()
	{
		unlocklevel4();
		b5.SetActive (true);
		lock5.SetActive (false);

	}
	public void unlocklevel6()
	{
		unlocklevel5();
		b6.SetActive (true);
		lock6.SetActive (false);

	}
	public void unlocklevel7()
	{
		unlocklevel6();
		b7.SetActive (true);
		lock7.SetActive (false);

	}
	public void unlocklevel8()
	{
		unlocklevel7();
		b8.SetActive (true);
		lock8.SetActive (false);

	}
	public void unlocklevel9()
	{
		unlocklevel8();
		b9.SetActive (true);
		lock9.SetActive (false);

	}
	public void unlocklevel10()
	{
		unlocklevel9();
		b10.SetActive (true);
		lock10.SetActive (false);

	}
}
