/*
 * Parameterless callback signalling that the previous session crashed; the attribute names the
 * Unity handler and the Android and iOS proxy classes.
 */
namespace Muneris.CrashReport
{
	#region ICrashReportCallback
	[MunerisInterface (
		UnityHandlerClass = "Muneris.CrashReport.CrashReportUnityMessageHandler",
		AndroidProxyClass = "muneris.unity.androidbridge.crashreport.CrashReportCallbackProxy",
		IosProxyClass = "MunerisUnityCrashReportCallbackProxy")]
	public interface ICrashReportCallback : IMunerisCallback
	{
		void OnPreviousSessionCrash ();
	}
	#endregion
}
