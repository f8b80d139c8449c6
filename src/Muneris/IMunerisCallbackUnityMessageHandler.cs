/*
 * Contract for handlers that take a Unity message and the callback to deliver it to.
 */
using UnityEngine;

namespace Muneris
{
	#region IMunerisCallbackUnityMessageHandler
	public interface IMunerisCallbackUnityMessageHandler
	{
		void HandleMessage ( MunerisCallbackUnityMessage munerisUnityMessage, IMunerisCallback munerisCallback );
	}
	#endregion
}
