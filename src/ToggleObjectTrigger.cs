/*
 * Shows the renderer only while something is inside this object's trigger; it starts hidden.
 */
using UnityEngine;


public class ToggleObjectTrigger : MonoBehaviour
{
    void Awake()
    {
        GetComponent<Renderer>().enabled = false;
    }

    void OnTriggerEnter()
    {
        GetComponent<Renderer>().enabled = true;
    }

    void OnTriggerExit()
    {
        GetComponent<Renderer>().enabled = false;
    }

}
