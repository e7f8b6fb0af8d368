using UnityEngine;
using System;
using Random = UnityEngine.Random;

[System.Serializable]
	public	class MachineGunBulletCollision : MonoBehaviour {
		[NonSerialized]
		public static int countBulletCollision ;
		public Transform dieEffectsPrefab ;
		public Transform sparkEffect ;
		public virtual void  OnCollisionEnter ( Collision other  ){ 
			//if game is in pause mode then no need to calculate collision and make enemies destroyed
			if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
				return;
			//if the bullets collide with the player
			if(other.gameObject.tag == "Player"){
				countBulletCollision ++;
				GameControllerScript.isHealthFall = true; 
				//every 14 bullets that hit the player reduce the health by two
				if (countBulletCollision == 14) {
					countBulletCollision = 0;
					//health is decresed by two
					GameControllerScript.maxHealth -= 2;
					//the bullets are instantly destroyed
					Destroy (this.gameObject);
				} else {
					//spark effect is made upon the bullet collision
					Transform explosion = (Transform)Instantiate (sparkEffect, this.transform.position, this.transform.rotation);
					//spark effect is destroyed after some time
					Destroy (explosion.gameObject, 0.18f);
					//bullets is the destroyed
					Destroy (this.gameObject);
				}
				//if the player Health gets depleted 
				if (GameControllerScript.maxHealth <= 0) {
					//the Player has been Destroyed
					EnemyBulletCollision.isPlayerDestroyed = true;
					//the colliding player object is destroyed
					Destroy(other.gameObject);
					//destroy the player
					Destroy(GameObject.Find("Player Tank"));
					//destroy the bullet
					Destroy(this.gameObject);
					//instantiat player destruction effects
					Transform go = (Transform)Instantiate(dieEffectsPrefab, this.transform.position, this.transform.rotation);
					//destroy the destruction(explosions) effects etter some time
					Destroy(go.gameObject, 2.0f);
				}
		}
			
	}
	}
