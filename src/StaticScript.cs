using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StaticScript : MonoBehaviour
{
    // OnEnable is called each time the script is enabled on an active object
    void OnEnable()
    {
        StartCoroutine(Disappear());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shows static for a quarter second, then hides itself.
    /// </summary>
    IEnumerator Disappear() {
        yield return new WaitForSeconds(0.25f);
        this.enabled = false;
        gameObject.SetActive(false);
    }
}
