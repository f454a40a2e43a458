/*
 * Counts seconds down each frame and displays them rounded; once below zero it hides the sample
 * ball, shows the done panel, and at 10 or more points also shows the high-score text and plays
 * the end clip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class Timer : MonoBehaviour
{
    public float seconds = 35f;
    public int secondsRounded = 35;
    public Text displayText;
    public GameObject donePanel;
    public GameObject sampleBall;
    public GameObject highScoreText;
    public Points pointController;
    public VideoPlayer videoPlayer;
    public VideoClip endClip;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        seconds -= Time.deltaTime;
        secondsRounded = Mathf.RoundToInt(seconds);
        displayText.text = secondsRounded.ToString();
        if (seconds < 0)
        {
            sampleBall.SetActive(false);
            donePanel.SetActive(true);
            if (pointController.points >= 10)
            {
                highScoreText.SetActive(true);
                videoPlayer.clip = endClip;
                videoPlayer.Play();
            }
            // Disabling stops Update, so the end sequence runs only once.
            this.enabled = false;
        }
    }
}
