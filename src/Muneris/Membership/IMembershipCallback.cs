/*
 * Identity provider choices and a membership callback covering member find, create, link and
 * unlink, member expiry, and profile find and update. Every call except OnMemberExpire carries a
 * cargo Hashtable and a MembershipException, and the four member operations also pass the member's
 * identity list.
 */
using System.Collections;
using System.Collections.Generic;

namespace Muneris.Membership
{
    #region Interfaces/Enums
	public enum IdentityProvider
	{
		Facebook,
		GooglePlus,
		TinyId,
		SinaWeibo
	}    
	#endregion
	
	#region IMembershipCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.Membership.MembershipUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.membership.MembershipCallbackProxy",
		IosProxyClass = "MunerisUnityMembershipCallbackProxy")]
	public interface IMembershipCallback : IMunerisCallback
	{
		void OnMemberFind ( Member member, List<Identity> identities, Hashtable cargo, MembershipException exception );
		void OnMemberCreate ( Member member, List<Identity> identities, Hashtable cargo, MembershipException exception );
		/// <summary>
		/// Expiry is the one call given only the member, with no identities, cargo or exception.
		/// </summary>
		void OnMemberExpire ( Member member );
		void OnMemberLink ( Member member, List<Identity> identities, Hashtable cargo, MembershipException exception );
		void OnMemberUnlink ( Member member, List<Identity> identities, Hashtable cargo, MembershipException exception );
		
		void OnProfileFind ( Profile profile, Hashtable cargo, MembershipException exception );
		void OnProfileUpdate ( Profile profile, Hashtable cargo, MembershipException exception );
	}
	#endregion
}
