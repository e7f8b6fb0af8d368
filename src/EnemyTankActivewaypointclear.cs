/*
 * Runs the enemy waves. Each tankArray entry is a wave, counted as cleared when it has no
 * MeshCollider children left. Waves 1 and 2 also need no CapsuleCollider children. Clearing a wave
 * activates the next one, marks it in tankActive, raises the level counter and pauses the shared
 * game flag. OnGUI then shows a "Get ready" box whose button unpauses. When wave 5 is empty, a
 * final screen offers a scene reload. Indices 0–5 are used directly, so both arrays need six
 * elements.
 */
using UnityEngine;

[System.Serializable]
public class EnemyTankActivewaypointclear : MonoBehaviour {
	
	public GameObject[] tankArray;
	/// <summary>
	/// true at index i means wave i's transition has already run, so it cannot fire again on later
	/// frames.
	/// </summary>
	public bool[] tankActive;
	[System.NonSerialized]
	public static bool isNextBox;
	
	[System.NonSerialized]
	public static bool LastWaveClear;
	public GUISkin guiSkin;
	private Texture texBG;
	private Texture texNextLevel;
	
	private Texture Restart;
	/// <summary>
	/// Starts at 1 and rises by one per transition, so the first box reads "Get ready for Level 2".
	/// </summary>
	private int way = 1;
	public bool isWayPlus = true;
	
	[System.NonSerialized]
	public static bool isPause;
	
	
	public GameControllerScript SPlayerRotation;
	
		
		public virtual void Start ()
		{
				texBG = (Texture)Resources.Load ("blackFillout", typeof(Texture));
				texNextLevel = (Texture)Resources.Load ("resume", typeof(Texture));
				Restart = (Texture)Resources.Load ("restart 1", typeof(Texture));
				// Static flags keep their values across scene loads, so they are reset here.
				isNextBox = false;
				LastWaveClear = false;

		}
		
		public virtual void OnGUI ()
		{
				GUISkin skin = guiSkin;
				
				// Font sizes follow the current screen; at a height of 1080, style 2 gets 54.
				skin.customStyles [2].fontSize = Screen.height / 20;
				skin.customStyles [3].fontSize = Screen.width / 25;
				skin.customStyles [4].fontSize = Screen.height / 25;
				skin.customStyles [5].fontSize = Screen.height / 40;
				skin.customStyles [6].fontSize = Screen.height / 30;
				skin.customStyles [7].fontSize = Screen.height / 27;
				skin.customStyles [8].fontSize = Screen.height / 35;
				GUI.color = Color.red;
		
				// Wave 5 must be empty and flagged as not yet handled; tankActive[5] is set to
				// false when wave 5 is activated.
				if (tankArray [5].GetComponentsInChildren (typeof(MeshCollider)).Length == 0&&!tankActive[5]) {
						LastWaveClear = true;
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texBG);
						
						GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.04f, Screen.height * 0.583f, Screen.height * 0.096f), "Congratulations", skin.customStyles [3]);
						GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.2f, Screen.height * 0.583f, Screen.height * 0.096f), "All Levels Clear", skin.customStyles [3]);
						GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.3f, Screen.height * 0.583f, Screen.height * 0.096f), "Press to Restart", skin.customStyles [3]);
						
						if (GUI.Button (new Rect (Screen.width * 0.46f, Screen.height * 0.5f, Screen.height * 0.15f, Screen.height * 0.196f), Restart, skin.customStyles [3])) {
								// Loads the scene at build index 2.
								Application.LoadLevel (2);
						}
				}

				// Drawn after the final screen, so if both are shown this box sits on top.
				if (isNextBox == true) {
						
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texBG);
						GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.02f, Screen.height * 0.583f, Screen.height * 0.096f), "Get ready for Level " + way, skin.customStyles [3]);
						GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.15f, Screen.height * 0.583f, Screen.height * 0.096f), "Press to Continue", skin.customStyles [3]);
			
						if (GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.4f, Screen.height * 0.18f, Screen.height * 0.236f), texNextLevel, skin.customStyles [3])) {
								isNextBox = false;
								isWayPlus = true;
								// Clearing the shared pause lets this Update and other scripts
								// that check isPause run again.
								GameControllerScript.isPause = false;
						}
				}
		}

		public virtual void Update ()
		{
				// While paused, no further transitions are checked.
				if (GameControllerScript.isPause == true) {
						return;
				}



			// The first wave also needs the level1_On key, which ActiveTank's Update also reads
			// and resets to 0.
			if(tankArray [0].GetComponentsInChildren (typeof(MeshCollider)).Length == 0&& !tankActive [0]&& PlayerPrefs.GetInt("level1_On")==1){
				tankArray [1].SetActive (true);
				tankActive [0] = true;
				tankActive [1] = false;
				// The pause flag is not checked again inside this call, so several transitions
				// could run in one frame, each adding to way.
				way = way + 1;
				isNextBox = true;
				GameControllerScript.isPause = true;
			}
			
			if(tankArray [1].GetComponentsInChildren (typeof(MeshCollider)).Length == 0&& !tankActive [1]&&tankArray [1].GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0){
				tankArray [2].SetActive (true);
				tankActive [1] = true;
				tankActive [2] = false;
				way = way + 1;
				isNextBox = true;
				GameControllerScript.isPause = true;
			}


			if (tankArray [2].GetComponentsInChildren (typeof(MeshCollider)).Length == 0 && !tankActive [2]&& tankArray [2].GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0) {
					tankArray [3].SetActive (true);
					tankActive [2] = true;
					tankActive [3] = false;
					way = way + 1;
					isNextBox = true;
					GameControllerScript.isPause = true;
			}
				// Waves 3 and 4 only test for MeshCollider children.
				if (tankArray [3].GetComponentsInChildren (typeof(MeshCollider)).Length == 0 && !tankActive [3]) {
						tankArray [4].SetActive (true);
						tankActive [3] = true;
						tankActive [4] = false;
						way = way + 1;
						isNextBox = true;
						GameControllerScript.isPause = true;
				}
				if (tankArray [4].GetComponentsInChildren (typeof(MeshCollider)).Length == 0 && !tankActive [4]) {
						tankArray [5].SetActive (true);
						tankActive [4] = true;
						tankActive [5] = false;
						way = way + 1;
						isNextBox = true;
						GameControllerScript.isPause = true;
				}
		}	
}
