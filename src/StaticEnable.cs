using UnityEngine;

public class StaticEnable : MonoBehaviour
{
    public GameObject staticGameObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Enabling the script again restarts its Start coroutine only the first time, since Start runs
    /// once per component.
    /// </summary>
    public void EnableStatic() {
        staticGameObject.SetActive(true);
        staticGameObject.GetComponent<StaticScript>().enabled = true;
    }
}
