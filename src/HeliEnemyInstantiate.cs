using UnityEngine;
//Helicopter enemies are instantiated over here

[System.Serializable]
public class HeliEnemyInstantiate:MonoBehaviour {

	//For sitting enemy
	public GameObject sittingEnemy;
	private GameObject enemySittingIns;

	//For RL enemy
	public GameObject enemy1;
	private GameObject enemyIns1;

	//For Gun enemy
	public GameObject enemy2;
	private GameObject enemyIns2;
	
	//For Flamethrower enemy
	public GameObject enemy3;
	private GameObject enemyIns3;
	
	public Transform parentTransform;
	
	/// <summary>
	/// Start runs once, the first time this component is enabled, so these spawns happen once even
	/// though HeliScriptInvoke keeps setting enabled. Needs an object tagged "Inst_point", and the
	/// Invoke names must match the methods.
	/// </summary>
	public virtual void  Start() {
		//For Sitting Doller
		enemySittingIns = (GameObject) Instantiate(sittingEnemy, GameObject.FindWithTag("Inst_point").transform.position, Quaternion.identity);
		enemySittingIns.transform.parent = parentTransform;
		 
		//For RL enemy
		Invoke("Enemy2", 1.0f);

		//For Gun enemy
		Invoke("Enemy3", 1.5f);
		
		//For Flamethrower enemy
		Invoke("Enemy4", 3.0f);
	   
	}
	
	//For RL enemy
	public virtual void  Enemy2() {
	   // The position is read when the spawn fires, so it follows wherever "Gunpart" is by then.
	   enemyIns1 = (GameObject) Instantiate(enemy1,  GameObject.Find("Gunpart").transform.position , Quaternion.identity);
	   enemyIns1.transform.parent = parentTransform;
	}	
	
	//For Gun enemy
	public virtual void  Enemy3() {
	   enemyIns2 = (GameObject) Instantiate(enemy2,  GameObject.Find("Gunpart").transform.position , Quaternion.identity);
	   enemyIns2.transform.parent = parentTransform;

	}
	
	//For Flamethrower enemy
	public virtual void  Enemy4() {
	   enemyIns3 = (GameObject) Instantiate(enemy3, GameObject.Find("Gunpart").transform.position  , Quaternion.identity);
	   enemyIns3.transform.parent = parentTransform;
	}
		
	public virtual void  Main() {
	}
}
