/*
 * On click, reinitialises the game controller, unless it reports that it is still calculating.
 */
using UnityEngine;

public class Next : MonoBehaviour {
	
	public GameObject controller;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
		
		if(controller.GetComponent<GameController>().isCalculating == false){
			controller.GetComponent<GameController>().initialize();
		}
	}
}
