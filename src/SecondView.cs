/*
 * Toggles between the main camera object and a second view with an on-screen button. The button is
 * hidden while the game is paused, over, or the player is destroyed. A static flag can force the
 * main camera back on during each GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class SecondView : MonoBehaviour {
	public GameObject secoundView;
	public GameObject mainCamra;
	private Texture cameraChange;
	public int counter;
	public GUISkin guiSkin;
	
	private float SW;
	private float SH;
	public bool isViewChanged;

	public virtual void Start ()
	{
		// Screen size is cached once, so button placement does not follow later resolution
		// changes.
		SW =	Screen.width;
		SH =	Screen.height;
		counter = 0;
		LoadMyResources ();
		cameraChangeDeath = false;
	}
	public virtual void Update ()
	{
	
	}	
	public virtual void OnGUI ()
	{
		// While this static flag is true, the main camera is switched on every GUI pass; Start
		// resets it to false.
		if (cameraChangeDeath) {
						mainCamra.SetActive (true);
		}

		if (!GameControllerScript.isPause&&!EnemyBulletCollision.isPlayerDestroyed&&!GameControllerScript.gameOver)
						if (GUI.Button (new Rect (SW * 0.9f, SH * 0.30f, SH * 0.13f, SH * 0.13f), cameraChange, guiSkin.customStyles [17])) {
								// counter 0 means the main camera is showing; any value other than
								// 0 or 1 makes the button do nothing.
								switch (counter) {
								case 0:
										mainCamra.SetActive (false);
										secoundView.SetActive (true);
										counter = 1;
										break;
								case 1:
										mainCamra.SetActive (true);
										secoundView.SetActive (false);
										counter = 0;
										break;
								default:
										break;

								}
						}

	}
	[System.NonSerialized]
	public static bool cameraChangeDeath;

	public virtual void LoadMyResources ()
	{
		cameraChange = (Texture)Resources.Load ("camera", typeof(Texture));
	}
}
