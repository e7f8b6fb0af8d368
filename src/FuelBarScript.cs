/*
 * Draws a fuel bar as a background texture plus a foreground texture whose width scales with
 * currentHealth as a percentage. Sizes come once from the screen width in Start. OnGUI skips
 * drawing while any static pause, game-over or wave flag is set, and hides the bar while a drone
 * is active.
 */
using UnityEngine;

public class FuelBarScript : MonoBehaviour {
	
	public Texture2D clockBG;
	public Texture2D clockFG;
	public float clockFGMaxWidth;
	public float currentHealth ;
	private float startTime;
	
	
	public FirstPersonControl scriptObject;
	
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	
	// Use this for initialization
	void Start () {
		
		startTime = 10f;
		clockFGMaxWidth=clockFG.width;
		
		currentHealth =  100;
		
		
		// With a 1200-pixel screen, the bar is 400 wide and 50 high, and X and Y are both 25.
		btnHealthWidth =  Screen.width/3;
		btnHealthHeight =  btnHealthWidth/8;
		btnHealthX =  btnHealthHeight/2;
		btnHealthY = btnHealthX;
		
		
	}
	void  OnGUI (){

		if (GameControllerScript.isPause ||EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver || EnemyTankActivewaypointclear.isNextBox || EnemyTankActivewaypointclear.LastWaveClear)
			return;
		
		float newClockWidth;
		
		if (FirstPersonControl.isFuelStart){
			
			currentHealth =  FirstPersonControl.maxFuel;
			// At 100 fuel on that screen, the foreground is 400 / 1.23, about 325 pixels wide.
			newClockWidth = ((currentHealth / 100) * btnHealthWidth) / 1.23f;
			
		}else {
			
			newClockWidth = ((currentHealth / 100) * btnHealthWidth) / 1.23f;
			
		}
		
		if (!GunScript.isDroneActive) {
			
			GUI.DrawTexture (new Rect (btnHealthX + btnHealthX * 2.5f, btnHealthY + btnHealthY * 1.3f + btnHealthHeight, newClockWidth, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
			
			GUI.DrawTexture (new Rect (btnHealthX * 1.5f, btnHealthY + btnHealthHeight * 0.82f, btnHealthWidth, btnHealthHeight), clockBG);
			
		}
		
		
		
	}
}
