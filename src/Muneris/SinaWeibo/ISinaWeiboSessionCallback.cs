/*
 * Login and logout notifications for a Sina Weibo session, each carrying a
 * SinaWeiboSessionException; it matches the Facebook and Google Plus session callbacks in shape.
 */
namespace Muneris.SinaWeibo
{
	#region ISinaWeiboSessionCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.SinaWeibo.SinaWeiboUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.sinaweibo.SinaWeiboSessionCallbackProxy",
		IosProxyClass = "MunerisUnitySinaWeiboSessionCallbackProxy")]
	public interface ISinaWeiboSessionCallback : IMunerisCallback
	{
		void OnSinaWeiboLogin ( SinaWeiboSessionException exception );
		void OnSinaWeiboLogout ( SinaWeiboSessionException exception );
	}
	#endregion
}
