/*
 * Brings tank groups in one after another: once group i has no MeshCollider left among its
 * children, group i+1 is switched on ten seconds later. tankActive[i] set to true stops group i's
 * check, and each handler sets the next group's flag to false so that group's check can fire in
 * turn.
 */
using UnityEngine;
	[System.Serializable]
	public class EnemyActiveScript : MonoBehaviour {
		public GameObject[] tankArray;
		public bool[] tankActive;
		public virtual void  Start (){}
		
		public virtual void Update () {
			if(tankArray[0].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && tankActive[0] == false)
			Invoke("WaitToLoadSet1",10);

			if(tankArray[1].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && tankActive[1] == false)
			Invoke("WaitToLoadSet2",10);

			if(tankArray[2].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && tankActive[2] == false)
			Invoke("WaitToLoadSet3",10);

			if(tankArray[3].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && tankActive[3] == false)
			Invoke("WaitToLoadSet4",10);

			if(tankArray[4].GetComponentsInChildren(typeof(MeshCollider)).Length == 0 && tankActive[4] == false)
			Invoke("WaitToLoadSet5",10);
			
		}
		public virtual void WaitToLoadSet1()
		{
			tankArray[1].SetActive(true);
			tankActive[0] = true;
			tankActive[1] = false;
		}

		public virtual void WaitToLoadSet2()
		{
			tankArray[2].SetActive(true);
			tankActive[1] = true;
			tankActive[2] = false;
		}

		public virtual void WaitToLoadSet3()
		{
			tankArray[3].SetActive(true);
			tankActive[2] = true;
			tankActive[3] = false;
		}

		public virtual void WaitToLoadSet4()
		{
			tankArray[4].SetActive(true);
			tankActive[3] = true;
			tankActive[4] = false;
		}

		/// <summary>
		/// The last handler switches on tankArray[5] and sets no further flag, so tankArray needs
		/// six entries and tankActive five.
		/// </summary>
		public virtual void WaitToLoadSet5()
		{
			tankArray[5].SetActive(true);
			tankActive[4] = true;
		}
		
	}
