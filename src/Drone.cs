using UnityEngine;
									//Drone script for targeting and dropping the drone bomb
using Boo.Lang;
using System;

	[System.Serializable]
	public	class Drone : MonoBehaviour {
		public float speed = 2f;
		public DroneMoveing SDroneMoving;
		public GunScript SGunScript;
		public GameObject droneExplosion;
		public Ray ray = new Ray();
		public RaycastHit hit  ;
		[NonSerialized]
		public static Vector3 hitPosition ;
		public float mytime ;
		private bool isTime;
		public bool isDrop;
		public bool isHiting = true ;
		public virtual void  Start (){ 
			
		}
		
		public virtual void  Update (){ 
			
			if(isHiting && GunScript.isDroneView)
			{	//calculates the rectangular area of zsomm layer 
				Rect rect = new Rect(0,0,Screen.width-100,Screen.height);
				//if the game id being played on windows or wen player platform
				if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
				{
					//if the drone curstor is within the boundaries of the rect and the left mouse btn is clicked
					if(rect.Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
					{
					//time after which the drone view is closed
						mytime = Time.time + 3;
					//the point where the bomb can hit
						ray = SDroneMoving.gamePlayCam.ScreenPointToRay(Input.mousePosition);
						//retrieve all the information about the bomb which hit anywhere in the range of the bomb or we call it raycast
						if(Physics.Raycast(ray,out hit))
						{
						//drop a bomb i.e. make isDrop to true
							isDrop = true;
							//the postion where the bomb  hit
							hitPosition = hit.point;
							print("hit: " + hit.collider.gameObject.tag);
						}
						
					}
				}
				else
				{
					//if the device is android or IOS
					//same as above only by using touch inputs
					if(Input.touchCount > 0 && rect.Contains(Input.GetTouch(0).position))
					{
						
						if( Input.GetTouch(0).phase == TouchPhase.Began)
						{
							mytime = Time.time + 3;
							ray = SDroneMoving.gamePlayCam.ScreenPointToRay(Input.GetTouch(0).position);
							if(Physics.Raycast(ray,out hit))
							{
								isDrop = true;
								hitPosition = hit.point;
								print("hit: " + hit.collider.gameObject.tag);
							}
						}
						
					}
				}
				
			}
		
		//if the defined time is up
			if(isTime)
			{
				if(Time.time > mytime )
				{
					//the drone is deactivated and the default camera restored
				
					GunScript.isDroneView = false ;

					gameObject.SetActive(false);
					SDroneMoving.gamePlayCamObj.SetActive(false);
					SDroneMoving.defaultCam.SetActive(true);
					isTime = false;
				
				}
			
			}
		//if the droppping is made
			if(isDrop  )
			{
				print ("True");
				isDrop = false;
				isHiting = false;
				
				GunScript.isDroneActive = false;
				//if the hit is made to any of the enemy
				if(hit.collider.gameObject.tag == "MachineGun" || hit.collider.gameObject.tag == "MachineGun2" || hit.collider.gameObject.tag == "MachineGun3" || hit.collider.gameObject.tag == "MachineGun4" || hit.collider.gameObject.tag == "MachineGun5" || hit.collider.gameObject.tag == "MachineGun6" || hit.collider.gameObject.tag == "MachineGun7" || hit.collider.gameObject.tag == "MachineGun8")
				{
					//the defined time begins at this point
					isTime = true;
					//the explosion effect is instantiated
					Instantiate(droneExplosion,hitPosition,transform.rotation);
					//inactivate the enemy
					hit.transform.gameObject.SetActive(false);
					//increment hthe destroyed machine gun
					GameControllerScript.machineGunDestroyedCount ++;
				}
				else if(hit.collider.gameObject.tag == "Enemy1" || hit.collider.gameObject.tag == "Enemy2" || hit.collider.gameObject.tag == "Enemy3" || hit.collider.gameObject.tag == "Enemy4" || hit.collider.gameObject.tag == "Enemy5" || hit.collider.gameObject.tag == "Enemy6" || hit.collider.gameObject.tag == "Enemy7" || hit.collider.gameObject.tag == "Enemy8" || hit.collider.gameObject.tag == "Enemy9" || hit.collider.gameObject.tag == "Enemy10" || hit.collider.gameObject.tag == "Enemy11" || hit.collider.gameObject.tag == "Enemy12" )
				{
					isTime = true;
					Instantiate(droneExplosion,hitPosition,transform.rotation);
					hit.transform.gameObject.SetActive(false);
					GameControllerScript.tankDestroyedCount ++;
				}
				else if(hit.collider.gameObject.tag == "CannonNormal1" || hit.collider.gameObject.tag == "CannonNormal2" || hit.collider.gameObject.tag == "CannonNormal3" || hit.collider.gameObject.tag == "CannonNormal4" || hit.collider.gameObject.tag == "RocketLancher" || hit.collider.gameObject.tag == "OilTanker1" || hit.collider.gameObject.tag == "OilTanker2" || hit.collider.gameObject.tag == "OilTanker3" || hit.collider.gameObject.tag == "OilTanker4" || hit.collider.gameObject.tag == "OilTanker5" || hit.collider.gameObject.tag == "OilTanker6" || hit.collider.gameObject.tag == "OilTanker7" || hit.collider.gameObject.tag == "OilTanker8" || hit.collider.gameObject.tag == "OilTanker9" || hit.collider.gameObject.tag == "OilTanker10" || hit.collider.gameObject.tag == "OilTanker11" || hit.collider.gameObject.tag == "OilTanker12")
				{
				 	isTime = true;
					Instantiate(droneExplosion,hitPosition,transform.rotation);
					hit.transform.gameObject.SetActive(false);
				}
				else
				{
				
					GameObject go = (GameObject)Instantiate(droneExplosion,hitPosition,transform.rotation);
					Destroy(go,2);
					isTime = true;
				}


			
			}
			
		
		
		

		}
		
		
	}
