/*
 * Pauses play for a quit prompt: Escape hides the sample ball and timer and shows the quit panel,
 * CancelQuit restores them, and LoadScene switches scenes by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
    public GameObject quitPanel;
    public GameObject sampleBall;
    public GameObject timer;
    bool sampleWasActive;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // The OR-assignment keeps a true value across repeated Escape presses, because a
            // second press would otherwise see the already hidden ball.
            sampleWasActive |= sampleBall.activeSelf;
            sampleBall.SetActive(false);
            timer.SetActive(false);
            quitPanel.SetActive(true);
        }
    }

    public void CancelQuit()
    {
        sampleBall.SetActive(sampleWasActive || sampleBall.activeSelf);
        sampleWasActive = false;
        timer.SetActive(true);
        quitPanel.SetActive(false);
    }

    public void LoadScene(string scenestring)
    {
        SceneManager.LoadScene(scenestring);
    }
}
