/*
 * Handlers for in-level buttons. Pause and Continue set the shared controller's countTime and
 * canDrag flags together and show or hide the pause panel. Restart reloads the current scene.
 * GameContinue sets moveRemain to 10 and hides the out-of-moves panel.
 */
using UnityEngine;

public class InGameButton : MonoBehaviour {
	public GameController controller;
	public GameObject pauseBox;
	public GameObject NoMoveLeft;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Home(){
		// Both audio objects are found by name and destroyed before HomePage loads.
		GameObject audio = GameObject.Find ("AudioController");
		GameObject bgm = GameObject.Find ("BGMController");
		Destroy(audio);
		Destroy(bgm);
		Application.LoadLevel("HomePage");	
		
		Debug.Log("--FeaturedAds");
		MunerisController._instance.FeaturedAds();
	}	
	
	public void Continue(){
		controller.countTime = true;
		controller.canDrag = true;
		pauseBox.SetActive(false);
	}
	
	public void Restart(){
		//restart current level
		Application.LoadLevel (Application.loadedLevelName);
	}
	
	public void Pause(){
		controller.canDrag = false;
		controller.countTime = false;
		pauseBox.SetActive(true);
	}
	
	public void GameContinue(){
		controller.moveRemain = 10;
		NoMoveLeft.SetActive(false);
		
		MunerisController._instance.ContinueByAd();
	}
}
