using UnityEngine;

[System.Serializable]
public class HeliBackWingSpin : MonoBehaviour
{

	public GameObject backFan;
	public float wingsSpeed = 1000;
	
	// Update is called once per frame
	public void Update()
	{
		//rotate back fan
		backFan.transform.Rotate (wingsSpeed * Time.deltaTime,180, 180);
	}
}
