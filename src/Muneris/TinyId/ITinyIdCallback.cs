/*
 * Reports creation and lookup of a TinyId, each passing the id string and a TinyIdException
 * through the Unity handler named in the attribute.
 */
namespace Muneris.TinyId
{
	#region ITinyIdCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.TinyId.TinyIdUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.tinyid.TinyIdCallbackProxy",
		IosProxyClass = "MunerisUnityTinyIdCallbackProxy")]
	public interface ITinyIdCallback : IMunerisCallback
	{
		void OnTinyIdCreate ( string tinyId, TinyIdException exception );
		void OnTinyIdFind ( string tinyId, TinyIdException exception );
	}
	#endregion
}
