using UnityEngine;


public class leaders : MonoBehaviour {

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
	if (PlayerPrefs.GetInt("Leaderbaord_add")==1)
				{
					Leaderboard.Instance.AddToXp = Random.Range(100, 120);
					Leaderboard.Instance.LeaderBoardPost();
					PlayerPrefs.SetInt("Leaderbaord_add", 0);
					
				}
				
				 if (PlayerPrefs.GetInt("show_leaders") == 1)
				{
					Leaderboard.Instance.OnShowLeaderBoard();
					PlayerPrefs.SetInt("show_leaders", 0);
				}
	
	}
}
