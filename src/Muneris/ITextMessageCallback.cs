/*
 * Message categories, plus a callback that receives each TextMessage; the callback shares its
 * Unity handler class with the untyped message callback, but has its own platform proxies.
 */
namespace Muneris
{
	public enum MessageType
	{
		Credits,
		Text,
		Untyped,
		PrivateInstant,
		RoomInstant,
		NotificationInstant
	}
	#region ITextMessageCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.MessageUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.core.message.TextMessageCallbackProxy",
		IosProxyClass = "MunerisUnityTextMessageCallbackProxy")]
	public interface ITextMessageCallback : IMunerisCallback
	{
		void OnTextMessageReceive ( TextMessage textMessage );
	}
	#endregion
}
