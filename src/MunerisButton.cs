/*
 * Relays a click on this object to the MunerisController singleton. The button type set on the
 * component chooses which app event is reported.
 */
using UnityEngine;
using Muneris;
using Muneris.AppEvent;

public class MunerisButton : MonoBehaviour {

	public enum GameSettingBtnType{
		Support,
		PrivacyPolicy,
		MoreApps,
	}

	public GameSettingBtnType gameSettingBtnType;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick(){
		this.clickedBtn ();
	}

	/// <summary>
	/// Relies on MunerisController._instance having been set in its Awake. The default branch
	/// ignores any value not listed.
	/// </summary>
	void clickedBtn(){
		switch (gameSettingBtnType) {
		case GameSettingBtnType.PrivacyPolicy:
			Debug.Log("PrivacyPolicy");
			MunerisController._instance.ShowPrivacyPolicy();
			break;
		case GameSettingBtnType.Support:
			Debug.Log("Support");
			MunerisController._instance.Support();
			break;
		case GameSettingBtnType.MoreApps:
			Debug.Log("MoreApps");
			MunerisController._instance.MoreApps();
			break;
		default :
			break;
		}
	}
}
