// Stand-in for the ad, analytics and store service's SDK (its core, app events and takeovers). The
// service is not rebuilt: callbacks are kept, events are logged, and nothing is sent or shown.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Muneris {

	public interface IMunerisCallback {
	}

	[AttributeUsage(AttributeTargets.Interface)]
	public class MunerisInterfaceAttribute : Attribute {
		public string UnityHandlerClass { get; set; }
		public string AndroidProxyClass { get; set; }
		public string IosProxyClass { get; set; }
	}

	public static class Muneris {
		static List<IMunerisCallback> callbacks = new List<IMunerisCallback>();

		public static void AddCallback (IMunerisCallback callback) { callbacks.Add(callback); }
	}

	/// <summary>
	/// A message from the native side, its parameters in a table.
	/// </summary>
	public class MunerisCallbackUnityMessage {
		public Hashtable Params { get; private set; }

		public MunerisCallbackUnityMessage (Hashtable parameters) { Params = parameters; }
	}

	/// <summary>
	/// The value under a key as the type asked for, or the default where the table is null, the key
	/// is missing or the value is null. A number may come as int, long or double.
	/// </summary>
	public static class HashTableUtilExtension {
		static object Opt (Hashtable table, string key) { return table == null ? null : table[key]; }

		public static string OptString (this Hashtable table, string key, string defaultValue) { return Opt(table, key) as string ?? defaultValue; }
		public static Hashtable OptTable (this Hashtable table, string key, Hashtable defaultValue) { return Opt(table, key) as Hashtable ?? defaultValue; }
		public static ArrayList OptArray (this Hashtable table, string key, ArrayList defaultValue) { return Opt(table, key) as ArrayList ?? defaultValue; }

		public static long? OptLong (this Hashtable table, string key, long? defaultValue) {
			object value = Opt(table, key);
			return value == null ? defaultValue : Convert.ToInt64(value);
		}

		public static int? OptInt (this Hashtable table, string key, int? defaultValue) {
			object value = Opt(table, key);
			return value == null ? defaultValue : Convert.ToInt32(value);
		}

		public static bool? OptBool (this Hashtable table, string key, bool? defaultValue) {
			object value = Opt(table, key);
			return value == null ? defaultValue : Convert.ToBoolean(value);
		}
	}

	public class Message {
	}

	public class TextMessage {
	}
}

namespace Muneris.AppEvent {

	public static class AppEvents {
		/// <summary>
		/// Logs the event's name; the stand-in sends nothing anywhere and shows no ad.
		/// </summary>
		public static void Report (string eventName) { Debug.Log("AppEvents.Report: " + eventName); }
	}
}

namespace Muneris.Takeover {

	public class TakeoverEvent {
		public string Event { get; private set; }

		public TakeoverEvent (string eventName) { Event = eventName; }
	}

	public class TakeoverException : Exception {
	}
}
