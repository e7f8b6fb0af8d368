/*
 * Brings tanks in one after another: each frame, when a tank in tankArray has no MeshCollider left
 * in its children and its tankActive flag is false, the next tank is activated. It needs at least
 * five tanks and four flags.
 */
using UnityEngine;

[System.Serializable]
public class SwitchCameraTurret : MonoBehaviour {


    public GameObject[] tankArray;
    public bool[] tankActive;

	// Use this for initialization
	public virtual void  Start ()
    {
	}
	
	// Update is called once per frame
	public virtual void  Update ()
    {
        // Setting this tank's flag to true stops the block from firing again on later frames, and
        // clearing the next flag arms the check for that tank; slot 3 only sets its own flag.
        if ((tankArray[0].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && !tankActive[0]))
        {
            tankArray[1].SetActive(true);
            tankActive[0] = true;
            tankActive[1] = false;
            print(tankActive[1]);

        }

        if ((tankArray[1].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && !tankActive[1]))
        {
            tankArray[2].SetActive(true);
            tankActive[1] = true;
            tankActive[2] = false;
        }

        if ((tankArray[2].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && !tankActive[2]))
        {
            tankArray[3].SetActive(true);
            tankActive[2] = true;
            tankActive[3] = false;
        }

        if ((tankArray[3].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && !tankActive[3]))
        {
            tankArray[4].SetActive(true);
            tankActive[3] = true;
        }

	}
}
