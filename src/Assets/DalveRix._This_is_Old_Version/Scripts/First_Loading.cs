using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class First_Loading : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Loading_Wait());

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Holds this scene for six seconds, then loads the scene at build index 1.
    /// </summary>
    IEnumerator Loading_Wait()
    {
        yield return new WaitForSeconds(6f);

        Application.LoadLevel(1);
    }
}
