/*
 * Receives each plain Message object; the attribute routes it through the same Unity handler class
 * as the text message callback.
 */
namespace Muneris
{
	#region IUntypedMessagecallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.MessageUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.core.message.UntypedMessageCallbackProxy",
		IosProxyClass = "MunerisUnityUntypedMessageCallbackProxy")]
	public interface IUntypedMessagecallback : IMunerisCallback
	{
		void OnUntypedMessageReceive ( Message message );
	}
	#endregion
}
