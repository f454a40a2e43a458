using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class FootballScript : MonoBehaviour
{
    public GameObject footballPrefab;
    public int percentVelocity;
    public float multipliedVelocity;
    public Slider speedSlider;
    public VideoPlayer videoPlayer;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            // Grows by 3 per frame held, so kick power depends on frame rate and has no cap.
            percentVelocity = percentVelocity + 3;
            if (speedSlider != null)
            {
                speedSlider.value = speedSlider.value + 3;
            }
        }

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            ShootBall();
        }
    }

    /// <summary>
    /// Spawns a ball at this object's pose, hands it the sample and player to restore, then hides
    /// the sample until the ball resets.
    /// </summary>
    public void ShootBall()
    {
        GameObject football = Instantiate(footballPrefab, transform.position, transform.rotation);

        // Pass references to the projectile so it knows who to toggle and which videoPlayer to use
        football.GetComponent<BallColllide>().sampleFootball = this.gameObject;
        // Needed because a prefab instance cannot keep scene references from the prefab.
        football.GetComponent<BallColllide>().videoPlayer = this.videoPlayer;

        Rigidbody rb = football.GetComponent<Rigidbody>();
        if (rb != null)
        {
            // Speed is power times multiplier, e.g. 40 frames held gives 120, times 0.1 is 12
            // along forward.
            rb.velocity = transform.forward * (percentVelocity * multipliedVelocity);
        }
        else
        {
            Debug.LogError("Rigidbody not found on football!");
        }

        // Reset UI and hide this sample ball
        percentVelocity = 0;
        if (speedSlider != null)
        {
            speedSlider.value = 0;
        }
        // Hiding the sample stops Update, so no new power builds until a resetter re-enables it.
        this.gameObject.SetActive(false);
    }
}
