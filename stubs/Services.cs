// Stand-ins for Google Mobile Ads (GoogleMobileAds.Api), Unity Analytics
// (UnityEngine.Cloud.Analytics) and the Android Java bridge (AndroidJavaClass, AndroidJavaObject):
// not their code; only what src/ calls, written from its callers, printing what a device would show.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public Builder SetBirthday(DateTime birthday) => this;
			public Builder AddExtra(string key, string value) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class BannerView { }

	/// <summary>Loads at once; Show prints the ad.</summary>
	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) {
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() => loaded;

		public void Destroy() { loaded = false; }

		public void Show() {
			Console.WriteLine("ad " + adUnitId + " shown");
			AdOpened?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace UnityEngine.Cloud.Analytics {
	public static class UnityAnalytics {
		public static void StartSDK(string projectId) { Console.WriteLine("analytics started for " + projectId); }
	}
}

namespace UnityEngine {
	/// <summary>A Java object: an intent keeps what its setters and putExtra give it, and the
	/// activity's startActivity prints what the intent shares.</summary>
	public class AndroidJavaObject {
		protected readonly string className;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public T Call<T>(string method, params object[] args) {
			Call(method, args);
			return (T)(object)this;
		}

		public void Call(string method, params object[] args) {
			if (method == "startActivity") {
				var intent = (AndroidJavaObject)args[0];
				Console.WriteLine("share " + string.Join(", ", intent.values.Select(v => v.Key + ": " + v.Value)));
			} else if (method == "putExtra") {
				values[(string)args[0]] = args[1];
			} else if (method.StartsWith("set")) {
				values[method.Substring(3)] = args[0];
			}
		}
	}

	/// <summary>A Java class; a static constant reads as its own name.</summary>
	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string field) =>
			typeof(T) == typeof(string) ? (T)(object)field : (T)(object)new AndroidJavaObject(className + "." + field);
	}
}
