/*
 * Banner placement and size options, plus a banner callback for init, load with a response,
 * dismiss, and fail with an exception, each given its BannerAdEvent.
 */
namespace Muneris.BannerAd
{
	#region Interface/Enums
	public enum BannerPosition
	{
		TOP_CENTER,
		BOTTOM_CENTER
	}

	public enum BannerSize
	{
		Size160x600,
		Size300x250,
		Size320x50,
		Size640x100,
		Size728x90,
		Size768x90
	}
	#endregion
	#region IBannerAdCallback
	/// <summary>
	/// The attribute ties the interface to its Unity handler and to its Android and iOS proxies
	/// through fully qualified class name strings.
	/// </summary>
	[MunerisInterface (
		UnityHandlerClass = "Muneris.BannerAd.BannerAdUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.bannerad.BannerAdCallbackProxy",
		IosProxyClass = "MunerisUnityBannerAdCallbackProxy")]
	public interface IBannerAdCallback : IMunerisCallback
	{
	    void OnBannerAdInit ( BannerAdEvent bannerAdEvent );

	    void OnBannerAdLoad ( BannerAdEvent bannerAdEvent, BannerAdResponse bannerAdResponse );
	    
	    void OnBannerAdDismiss ( BannerAdEvent bannerAdEvent );
	    
	    void OnBannerAdFail ( BannerAdEvent bannerAdEvent, BannerAdException e ); 
	}
	#endregion
}
