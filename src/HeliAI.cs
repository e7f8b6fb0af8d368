using UnityEngine;

[System.Serializable]
public class HeliAI : MonoBehaviour {

	public float verticalDistance;
	public float maxMovementSpeed;
	public Transform target = null;
    public GameObject helitarget;
    public GameObject rope;
	public GameObject SecondPoint;

	public static bool heliArrival;
	public static bool heliEnemiesJumpOut = false;

	// Use this for initialization
	public void Start () {
        heliArrival= true;
        // The timers count from Start. The enemy hook runs at 5s, arrival ends at 10s and troops
        // jump at 11s.
        Invoke("EnemiesJumpOut",11); 
        Invoke("heliReadyToFly",10);
		Invoke("ShouldInstantiateHeliEnemy",5);
	}
	
	// Update is called once per frame
	public void Update () {

		Vector3 newPos = this.target.position - this.transform.position;
		// The heli settles verticalDistance below the target's height.
		newPos.y = newPos.y - verticalDistance;
		// This takes the shorter of both steps. For example, with offset (10,0,0), deltaTime 0.02
		// and maxMovementSpeed 5, the candidates are 0.2 and 0.1, so x moves 0.1.
		this.transform.position += Vector3.ClampMagnitude(newPos * Time.deltaTime, 
		                                      maxMovementSpeed * Time.deltaTime);
	}

	public void heliReadyToFly()
	{
		HeliAI.heliArrival=false;
	}

	public void HeliSecondPoint()
	{
	}

	public void EnemiesJumpOut()
	{
		HeliAI.heliEnemiesJumpOut = true;
	}

	public void ShouldInstantiateHeliEnemy()
	{
		HeliScriptInvoke.shouldInstanteH_enemy = true;
	}
}
