// Stand-in for Firebase Analytics: the screens and events go to standard output.
using System;

namespace Firebase.Analytics {
	public static class FirebaseAnalytics {
		/// <summary>
		/// screenClass is ignored in this stub, unlike Firebase, which records it.
		/// </summary>
		public static void SetCurrentScreen (string screenName, string screenClass){
			Console.WriteLine ("screen " + screenName);
		}

		public static void LogEvent (string name){
			Console.WriteLine ("event " + name);
		}
	}
}
