// Stand-in for the Unity engine's scene, UI and video modules: only what src/ calls.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // Loads at once, unlike Unity, where LoadScene completes on the next frame.
            Engine.objects.Clear();
            Engine.waiting.Clear();
            Engine.sceneName = sceneName;
            Engine.sceneLoaded?.Invoke(sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider
    {
        public float value;
    }

    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
    }

    public class VideoPlayer
    {
        public VideoClip clip;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}
