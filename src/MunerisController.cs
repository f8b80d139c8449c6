/*
 * A persistent singleton that registers with Muneris for callbacks, reports app events by name and
 * grants extra moves to the GameController. A continuation comes either from a product message
 * containing the "continue_enabled" product or from takeover callbacks for the "continuewithvideo"
 * event, the same name ContinueByAd reports.
 */
using UnityEngine;
using Muneris.VirtualStore;
using Muneris.Takeover;
using Muneris;

public class MunerisController : MonoBehaviour, IMunerisCallback, ITakeoverCallback, IProductMessageCallback {
	public static MunerisController _instance;
	public GameController controller;

	/// <summary>
	/// Stays true until the first Start reports the game launch, so GameLaunch is reported once per
	/// instance.
	/// </summary>
	bool isInit = true;

	// Use this for initialization
	void Awake () {
		// A later copy, such as one from reloading the scene, hands its scene's GameController to
		// the first instance and destroys itself, so only the first keeps the callback registration.
		if(_instance != null) {
			_instance.controller = controller;
			Destroy(gameObject);
			return;
		}
		
		_instance = this;
		
		DontDestroyOnLoad(gameObject);
		Muneris.Muneris.AddCallback(this);
	}

	void Start () {
		if (isInit) {
			GameLaunch();
			this.isInit = !this.isInit;
		}
	}

	void Update () {
	}

	public void OnProductMessageReceive(ProductMessage productMessage){
		Debug.Log("OnProductMessageReceive");
		// Stops at the first matching bundle, so the grant happens once per message. Each grant
		// sets moveRemain to 10 rather than adding to it.
		foreach (var bundle in productMessage.ProductPackageBundles) {
			if (bundle.Product.ProductId == "continue_enabled") {
				controller.moveRemain = 10;
				controller.NoMoveLeft.SetActive(false);
				break;
			}
		}
	}

	#region implemented abstract members of ITakeoverCallback

	public void OnTakeoverRequestStart (TakeoverEvent takeoverEvent)
	{
	}

	public void OnTakeoverLoaded (TakeoverEvent takeoverEvent)
	{
		Debug.Log ("OnTakeoverLoaded");
		if (takeoverEvent.Event == "continuewithvideo") {
			controller.moveRemain = 10;
			controller.NoMoveLeft.SetActive(false);
		}
	}

	public void OnTakeoverDismiss (TakeoverEvent takeoverEvent)
	{
	}

	public void OnTakeoverFail (TakeoverEvent takeoverEvent, TakeoverException exception)
	{
	}

	/// <summary>
	/// Sets the moves but, unlike OnTakeoverLoaded, leaves the NoMoveLeft object as it is.
	/// </summary>
	public void OnTakeoveRequestEnd (TakeoverEvent takeoverEvent)
	{
		Debug.Log("OnTakeoverRequestEnd");
		if (takeoverEvent.Event == "continuewithvideo") {
			controller.moveRemain = 10;
		}
	}

	#endregion

	public void ShowPrivacyPolicy(){
		Muneris.AppEvent.AppEvents.Report ("privacypolicy");
	}

	public void MoreApps(){
		Muneris.AppEvent.AppEvents.Report ("moreapps");
	}

	public void Support(){
		Muneris.AppEvent.AppEvents.Report ("customersupport");
	}

	public void GameLaunch(){
		Muneris.AppEvent.AppEvents.Report ("gamelaunch");
	}

	public void FeaturedAds(){
		Muneris.AppEvent.AppEvents.Report ("featured");
	}

	public void ContinueByAd(){
		Muneris.AppEvent.AppEvents.Report ("continuewithvideo");
	}
}
