/*
 * Names an API method and handles its response payload or failure exceptions.
 */
using System.Collections;

namespace Muneris
{
	#region IApiHandler
	public interface IApiHandler
	{
		string GetApiMethod ();
		void HandleResponse ( Hashtable apiPayload );
		void HandlerFailure ( Hashtable apiPayload, ArrayList exceptions );
	}
	#endregion
}
