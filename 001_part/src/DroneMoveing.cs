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

	}
	
}
