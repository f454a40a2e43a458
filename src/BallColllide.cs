/*
 * Reacts to a launched ball entering trigger colliders, chosen by tag: a field goal adds 2 to that
 * object's Points and plays the happy clip, a reset trigger reactivates the sample ball and
 * destroys this ball, and a miss reset also plays the mad clip first.
 */
using UnityEngine;
using UnityEngine.Video;

public class BallColllide : MonoBehaviour
{
    /// <summary>
    /// ShootBall sets this on each new ball; the reset branches reactivate it.
    /// </summary>
    public GameObject sampleFootball;
    public VideoPlayer videoPlayer;
    public VideoClip madClip;
    public VideoClip happyClip;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnTriggerEnter(Collider coll) {
        if (coll.gameObject.CompareTag("FieldGoal"))
        {
            coll.gameObject.GetComponent<Points>().points += 2;
            videoPlayer.clip = happyClip;
            videoPlayer.Play();
        }
        if (coll.gameObject.CompareTag("Resetter"))
        {
            sampleFootball.SetActive(true);
            Destroy(gameObject);
        }
        if (coll.gameObject.CompareTag("ResetterMiss"))
        {
            videoPlayer.clip = madClip;
            videoPlayer.Play();
            sampleFootball.SetActive(true);
            Destroy(gameObject);
        }
        if (coll.gameObject.CompareTag("Static"))
        {
            coll.gameObject.GetComponent<StaticEnable>().EnableStatic();
        }
    }
}
