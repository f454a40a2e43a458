using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LoadScript : MonoBehaviour
{
    public string sceneString;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadGame());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Waits 4 seconds of scaled time before switching scenes.
    /// </summary>
    IEnumerator LoadGame()
    {
        yield return new WaitForSeconds(4);
        SceneManager.LoadScene(sceneString);
    }
}
