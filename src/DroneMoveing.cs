using UnityEngine;
	[System.Serializable]
	public	class DroneMoveing : MonoBehaviour {
	public GameObject gamePlayCamObj ;
	public Camera gamePlayCam ;
	public GameObject defaultCam ;
	public Transform droneExplosion ;
	public GUIText guitext ;
	public bool isDrop ;
	Texture dropDoneBtn;
	public GUISkin guiSkin;
	public virtual void  Start (){
		dropDoneBtn = (Texture)Resources.Load("droneBtn", typeof(Texture));;
			
	}
	
	public virtual void  OnGUI (){
		// One drone a level: the button goes once pressed, and while the game is paused or over.
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver || isDrop)
			return;
		if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.45f, Screen.height * 0.13f, Screen.height * 0.13f), dropDoneBtn, guiSkin.customStyles [17])) {
			isDrop = true;
			GunScript.isDroneActive = true;
			GunScript.isDroneView = true;
			// Drone lives on gamePlayCamObj and switches both back itself after the drop.
			gamePlayCamObj.SetActive (true);
			defaultCam.SetActive (false);
		}
	}
	
}
