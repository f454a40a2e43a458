using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour
{
    public int points;
    public Text displayText;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes every frame so any change to points shows without a separate update call.
        displayText.text = points.ToString();
    }
}
