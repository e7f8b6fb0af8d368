/*
 * Each frame while the game is not paused, reads PlayerPrefs flags to decide which entry of
 * tankArray should be active, hiding the previous entry and showing the next one. The else-if
 * chain handles at most one step per frame, and each step writes its triggering keys back to 0 so
 * it fires only once. Entries 0 through 9 are indexed directly, so the inspector array needs at
 * least ten elements.
 */
using UnityEngine;

[System.Serializable]
public class ActiveTank : MonoBehaviour {
	public GameObject[] tankArray;
	public GameControllerScript SPlayerRotation;
	public virtual void Start ()
	{
	
	}
	
	public virtual void Update ()
	{
				// The static pause flag is shared with other scripts; while it is set, no flags
				// are consumed.
				if (GameControllerScript.isPause == true) {
					return;
						
				}
		
		

			if(PlayerPrefs.GetInt ("level1_On")==1){
			tankArray [0].SetActive (true);
			// Resetting the key stops entry 0 from being re-activated every frame.
			PlayerPrefs.SetInt ("level1_On", 0);
		}

		else if(PlayerPrefs.GetInt ("level2_act")==1&& PlayerPrefs.GetInt ("level1_clr")==1||PlayerPrefs.GetInt ("level2_On")==1){
			// The condition groups as (level2_act and level1_clr) or level2_On, so either the pair
			// or the single flag is enough. Example: level2_act=0, level2_On=1 still enters this
			// branch.
			tankArray [0].SetActive (false);
			tankArray [1].SetActive (true); 
			
			// All three keys are cleared, including the shared level2_act, which every later
			// branch also needs for its paired test.
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level1_clr",0);
			PlayerPrefs.SetInt ("level2_On", 0);
		}

		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level2_clr")==1||PlayerPrefs.GetInt ("level3_On")==1){
			// Each later branch follows the same shape: levelN_clr or level(N+1)_On hides entry
			// N-1 and shows entry N.
			tankArray [1].SetActive (false);
			tankArray [2].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level2_clr",0);
			PlayerPrefs.SetInt ("level3_On", 0);
		}

		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level3_clr")==1||PlayerPrefs.GetInt ("level4_On")==1){
			tankArray [2].SetActive (false);
			tankArray [3].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level3_clr",0);
			PlayerPrefs.SetInt ("level4_On", 0);
		}
		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level4_clr")==1||PlayerPrefs.GetInt ("level5_On")==1){
			tankArray [3].SetActive (false);
			tankArray [4].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level4_clr",0);
			PlayerPrefs.SetInt ("level5_On", 0);
		}
		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level5_clr")==1||PlayerPrefs.GetInt ("level6_On")==1){
			tankArray [4].SetActive (false);
			tankArray [5].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level5_clr",0);
			PlayerPrefs.SetInt ("level6_On", 0);
		}
		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level6_clr")==1||PlayerPrefs.GetInt ("level7_On")==1){
			tankArray [5].SetActive (false);
			tankArray [6].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level6_clr",0);
			PlayerPrefs.SetInt ("level7_On", 0);
		}
		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level7_clr")==1||PlayerPrefs.GetInt ("level8_On")==1){
			tankArray [6].SetActive (false);
			tankArray [7].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level7_clr",0);
			PlayerPrefs.SetInt ("level8_On", 0);
		}
		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level8_clr")==1||PlayerPrefs.GetInt ("level9_On")==1){
			tankArray [7].SetActive (false);
			tankArray [8].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level8_clr",0);
			PlayerPrefs.SetInt ("level9_On", 0);
		}
		else if(PlayerPrefs.GetInt ("level2_act")==1 && PlayerPrefs.GetInt ("level9_clr")==1||PlayerPrefs.GetInt ("level10_On")==1){
			// The last branch switches entry 8 to entry 9.
			tankArray [8].SetActive (false);
			tankArray [9].SetActive (true); 
			
			PlayerPrefs.SetInt ("level2_act", 0);
			PlayerPrefs.SetInt ("level9_clr",0);
			PlayerPrefs.SetInt ("level10_On", 0);
		}
	}

		
}
