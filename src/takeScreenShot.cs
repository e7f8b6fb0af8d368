using UnityEngine;
public class takeScreenShot : MonoBehaviour
{   
	private string resolution;
	// Use this for initialization
	  void Start () {
	  
	}
	
	// Update is called once per frame
	void Update ()
	{
	   if(Input.GetKeyDown(KeyCode.G))
	   {
		   resolution = "" + Screen.width + "X" + Screen.height;
		   Application.CaptureScreenshot("ScreenShot-" + resolution + "-" + PlayerPrefs.GetInt("number", 0) + ".png");
		   PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1);
	   }
	
	}
}
