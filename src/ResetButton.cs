using UnityEngine;

public class ResetButton : MonoBehaviour {
	
	public GameObject gameController;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Calls setNumber on the controller each time the button is clicked.
	/// </summary>
	void OnClick () {
		gameController.GetComponent<GameController>().setNumber();
	}
}
