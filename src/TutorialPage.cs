using UnityEngine;

public class TutorialPage : MonoBehaviour {
	
	public GameObject tutorialPage;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Hides the tutorial page, which lets TouchZone accept swipes again.
	/// </summary>
	void OnClick () {
		tutorialPage.SetActive(false);
	}
}
