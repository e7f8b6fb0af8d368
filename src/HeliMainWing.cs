using UnityEngine;

[System.Serializable]
public class HeliMainWing : MonoBehaviour {

	public GameObject topfan;
	public float wingsSpeed = 1000;
	
	// Update is called once per frame
	public void Update () {
		//rotate top fan
		topfan.transform.Rotate (0, 0, wingsSpeed * Time.deltaTime);
	}
}
