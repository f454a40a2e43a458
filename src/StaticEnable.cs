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
    /// Shows the static; enabling its script starts the coroutine that hides it again.
    /// </summary>
    public void EnableStatic() {
        staticGameObject.SetActive(true);
        staticGameObject.GetComponent<StaticScript>().enabled = true;
    }
}
