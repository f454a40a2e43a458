// The host's part: builds the scenes, turns typed lines into frames and prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public static class Program
{
    public static GameObject kicker, staticObject, donePanel, highScoreText, quitPanel;
    public static Text scoreText, clockText;
    public static Slider slider;
    public static Points points;
    public static VideoPlayer videoPlayer;
    public static MenuController menu;

    public static void Main()
    {
        // Set before the first load, because LoadScene calls the hook at once and Build creates
        // the Loading scene's loader.
        Engine.sceneLoaded = Build;
        SceneManager.LoadScene("Loading");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The appended 0 supplies a missing argument: "wait" becomes ["wait", "0"], runs no
            // frames and still prints. RemoveEmptyEntries tolerates repeated spaces between words.
            string[] words = (line + " 0").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            float.TryParse(words[1], out float number);
            switch (words[0])
            {
                // hold counts frames and wait counts seconds: "hold 40" holds Mouse0 for 40
                // frames, while "wait 2" runs 120 frames with no keys.
                case "hold": Frames(number / 60, KeyCode.Mouse0); break;
                // One key-free frame, so GetKeyUp(Mouse0) is true if the previous frame held it.
                case "release": Frames(1f / 60); break;
                case "esc": Frames(1f / 60, KeyCode.Escape); break;
                case "wait": Frames(number); break;
                case "hit": Hit(words[1]); Frames(1f / 60); break;
                // cancel and load advance no time, and they do nothing until a Game scene has set
                // menu.
                case "cancel": menu?.CancelQuit(); break;
                case "load": menu?.LoadScene(words[1]); break;
                default: continue;
            }
            // Outside Game only the scene name prints. In Game, a missing ball prints as empty,
            // and so does a video that is not playing.
            GameObject[] shown = { kicker, staticObject, quitPanel, donePanel, highScoreText };
            Console.WriteLine(Engine.sceneName != "Game" ? "scene " + Engine.sceneName
                : $"power {kicker.GetComponent<FootballScript>().percentVelocity} slider {slider.value} | score {scoreText.text}"
                + $" | clock {clockText.text} | ball {Ball()?.GetComponent<Rigidbody>().velocity} | video {(videoPlayer.isPlaying ? videoPlayer.clip.name : "")}"
                + $" | shown: {string.Join(", ", shown.Where(o => o.activeSelf).Select(o => o.name))} | scene Game");
        }
    }

    /// <summary>
    /// The frame count is seconds × 60 rounded to nearest, ties to even: 0.2 s gives 12 frames and
    /// 3.9 s gives 234. The keys are held on every frame, so GetKeyDown can be true only on the
    /// first.
    /// </summary>
    public static void Frames(float seconds, params KeyCode[] keys)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++)
        {
            Engine.Frame(1f / 60, keys);
        }
    }

    /// <summary>
    /// Newest listed object with BallColllide, or null; the unlisted prefab never counts.
    /// </summary>
    public static GameObject Ball() => Engine.objects.LastOrDefault(o => o.GetComponent<BallColllide>() != null);

    // What physics does as the ball in flight enters the trigger with this tag.
    public static void Hit(string tag)
    {
        // Uses the first object with the tag; an unknown tag or no ball does nothing. Make gives
        // each object it tags a Collider.
        GameObject trigger = Engine.objects.Find(o => o.CompareTag(tag));
        if (trigger != null)
        {
            Ball()?.GetComponent<BallColllide>().OnTriggerEnter(trigger.GetComponent<Collider>());
        }
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.objects before any component is
    /// attached.
    /// </summary>
    static GameObject Make(string name, bool active = true, string tag = null)
    {
        GameObject made = new GameObject(name) { tag = tag };
        made.SetActive(active);
        if (tag != null)
        {
            made.AddComponent<Collider>();
        }
        return made;
    }

    /// <summary>
    /// Runs from LoadScene after the object list is cleared; scenes other than Loading and Game
    /// stay empty.
    /// </summary>
    public static void Build(string scene)
    {
        if (scene == "Loading")
        {
            Make("Loader").AddComponent<LoadScript>().sceneString = "Game";
        }
        if (scene != "Game")
        {
            return;
        }
        videoPlayer = new VideoPlayer();
        GameObject football = Make("Football");
        // Unlisted, so Frame never updates it and Ball and Hit skip it. Instantiate copies its
        // components, with the clips set below, onto a listed clone.
        Engine.objects.Remove(football); // a prefab
        football.AddComponent<Rigidbody>();
        BallColllide ballColllide = football.AddComponent<BallColllide>();
        ballColllide.madClip = new VideoClip { name = "mad" };
        ballColllide.happyClip = new VideoClip { name = "happy" };
        kicker = Make("SampleBall");
        FootballScript footballScript = kicker.AddComponent<FootballScript>();
        footballScript.footballPrefab = football;
        // The hold test expects a slider of 120 to launch at forward × 12, that is 120 × 0.1.
        footballScript.multipliedVelocity = 0.1f;
        footballScript.speedSlider = slider = new Slider();
        footballScript.videoPlayer = videoPlayer;
        points = Make("Goal", true, "FieldGoal").AddComponent<Points>();
        points.displayText = scoreText = new Text();
        Make("Resetter", true, "Resetter");
        Make("ResetterMiss", true, "ResetterMiss");
        staticObject = Make("Static", false);
        staticObject.AddComponent<StaticScript>();
        Make("Static Trigger", true, "Static").AddComponent<StaticEnable>().staticGameObject = staticObject;
        Timer timer = Make("Timer").AddComponent<Timer>();
        timer.displayText = clockText = new Text();
        timer.donePanel = donePanel = Make("Done Panel", false);
        timer.highScoreText = highScoreText = Make("High Score Text", false);
        timer.sampleBall = kicker;
        timer.pointController = points;
        timer.videoPlayer = videoPlayer;
        timer.endClip = new VideoClip { name = "end" };
        menu = Make("Menu").AddComponent<MenuController>();
        menu.quitPanel = quitPanel = Make("Quit Panel", false);
        menu.sampleBall = kicker;
        menu.timer = timer.gameObject;
    }
}
