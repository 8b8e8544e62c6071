/*
 * Tracks the bus's trigger contacts. Each "Traffic" hit flashes the warning object for one second
 * and moves the health slider down a fixed table. Reaching zero health, or touching "Water",
 * freezes time, turns off the car controller's steering-wheel input, shows the fail panel and
 * makes ad calls. Objects tagged "Pessener" are destroyed on contact. The hit count is an instance
 * field, so it starts at zero again whenever the scene reloads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Bus_Colliders : MonoBehaviour
{

    /// <summary>
    /// Number of traffic hits. It is zero when the component is created, so Start always finds zero
    /// and sets full health.
    /// </summary>
    int demage;
    public GameObject Fail_panel;

    public GameObject Warning;
    public GameObject car;

    public GameObject audio;

    public Slider sliderhealth;


    // Use this for initialization
    void Start()
    {
        if (demage == 0)
        {
            sliderhealth.value = 100;
        }
    }

    // Update is called once per frame
    void Update()
    {



    }
    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Traffic"))
        {
            StartCoroutine(Warning_wait());
            demage++;
            // Hits 1 to 5 map to 90, 70, 40, 20 and 0. A sixth or later hit matches no branch, so
            // the slider stays at 0 and the fail block below runs again.
            if (demage == 1)
            {
                sliderhealth.value = 90;
            }
            if (demage == 2)
            {
                sliderhealth.value = 70;
            }
            if (demage == 3)
            {
                sliderhealth.value = 40;
            }
            if (demage == 4)
            {
                sliderhealth.value = 20;
            }
            if (demage == 5)
            {

                sliderhealth.value = 0;
            }
            if (sliderhealth.value == 0)
            {
                Time.timeScale = 0;
                car.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
                Fail_panel.SetActive(true);

                AdsScript.RemoveTopRightBanner();
                AdsScript.ShowAdOnLevelFail();
                AdsScript.ShowTopRightBanner();
                AdsScript.ShowBottomRightBanner();


            }
        }
        //-----------------Picking---------------
        if (col.CompareTag("Pessener"))
        {
            Destroy(col.gameObject);
        }
        //---------Fails------------------
        if (col.CompareTag("Water"))
        {
            Time.timeScale = 0;
            Debug.Log("Fail hona chaeiya");
            Fail_panel.SetActive(true);
            car.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            AudioListener.volume = 0;
            AdsScript.ShowTopRightBanner();
            AdsScript.ShowAdOnLevelFail();
            AdsScript.ShowTopRightBanner();
            AdsScript.ShowBottomRightBanner();


        }




    }

    IEnumerator Warning_wait()
    {
        Warning.SetActive(true);
        // WaitForSeconds counts scaled time, so once a fail sets timeScale to 0 the warning stays
        // visible until time runs again.
        yield return new WaitForSeconds(1.0f);
        Warning.SetActive(false);
    }

}
