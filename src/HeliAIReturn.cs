using UnityEngine;
using System;
									
	[System.Serializable]
	public	class HeliAIReturn : MonoBehaviour {
		public float verticalDistance = 0f;
		public float maxMovementSpeed; //the speed of heli, higher = faster
		[NonSerialized]
		public static bool heliDepart ;
		public Transform target ;
		public GameObject heliChild ;
		
		public virtual void  Start (){
			heliDepart = false;
		}
		
		// Update is called once per frame
		public virtual void  Update (){
			Vector3 v = target.position - transform.position; //direction from the helicopter to the target
			v.y += verticalDistance;
			transform.position += Vector3.ClampMagnitude ( v * Time.deltaTime, maxMovementSpeed * Time.deltaTime)   ;
		
				HeliAI.heliEnemiesJumpOut = false ;
				HeliScriptInvoke.shouldInstanteH_enemy = false;

				
		} 
	}
