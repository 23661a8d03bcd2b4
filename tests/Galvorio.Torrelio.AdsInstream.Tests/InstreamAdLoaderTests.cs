using System.Collections.Generic;
using Android.App;
using Galvorio.Torrelio.Ads.Instreamad;
using Xunit;

namespace Galvorio.Torrelio.AdsInstream.Tests {

	public class InstreamAdLoaderTests {

		/// <summary>What the SDK stand-in reports for an empty ad id.</summary>
		const int InvalidAdId = 3;

		class LoadListener : Java.Lang.Object, IInstreamAdLoadListener {
			public IList<InstreamAd> Ads;
			public int? ErrorCode;

			public void OnAdFailed (int p0) => ErrorCode = p0;
			public void OnAdLoaded (IList<InstreamAd> p0) => Ads = p0;
		}

		[Fact]
		public void AdLoadedHandsOnTheLoadedAds ()
		{
			var builder = new InstreamAdLoader.Builder (Application.Context, "demo-ad");
			object sender = null;
			IList<InstreamAd> ads = null;
			// The event sender is the builder, not the loader that Build returns.
			builder.AdLoaded += (s, e) => (sender, ads) = (s, e.Ads);
			builder.AdFailed += (s, e) => Assert.Fail ("AdFailed " + e.ErrorCode);

			builder.Build ().LoadAd ();

			Assert.Same (builder, sender);
			Assert.Equal (2, ads.Count);
			Assert.All (ads, ad => Assert.StartsWith ("InstreamAd(", ad.ToString ()));
			// Each Java ad gets its own managed peer.
			Assert.NotSame (ads [0], ads [1]);
		}

		[Fact]
		public void EmptyAdIdRaisesAdFailedAndNotAdLoaded ()
		{
			var builder = new InstreamAdLoader.Builder (Application.Context, "");
			int? code = null;
			bool loaded = false;
			builder.AdLoaded += (s, e) => loaded = true;
			builder.AdFailed += (s, e) => code = e.ErrorCode;

			builder.Build ().LoadAd ();

			Assert.Equal (InvalidAdId, code);
			Assert.False (loaded);
		}

		[Fact]
		public void RemovingOneHandlerKeepsTheOtherAndTheListenerComesBack ()
		{
			var builder = new InstreamAdLoader.Builder (Application.Context, "");
			int failed = 0;
			System.EventHandler<AdLoadedEventArgs> onLoaded = (s, e) => { };
			System.EventHandler<AdFailedEventArgs> onFailed = (s, e) => failed++;
			builder.AdLoaded += onLoaded;
			builder.AdFailed += onFailed;

			// Trace: the first LoadAd reaches only onFailed, so failed is 1. The second LoadAd has
			// no handlers and adds nothing. After onFailed is added again, the third LoadAd makes
			// failed 2.
			builder.AdLoaded -= onLoaded;
			builder.Build ().LoadAd ();
			builder.AdFailed -= onFailed;
			builder.Build ().LoadAd ();
			builder.AdFailed += onFailed;
			builder.Build ().LoadAd ();

			Assert.Equal (2, failed);
		}

		[Fact]
		public void ManagedListenerIsCalledFromJavaThroughTheInvokerHandlers ()
		{
			var listener = new LoadListener ();
			var loaded = new InstreamAdLoader.Builder (Application.Context, "demo-ad");
			// A null ad id fails with the same code as an empty one, as the assertion on ErrorCode
			// shows.
			var failed = new InstreamAdLoader.Builder (Application.Context, null);

			// SetInstreamAdLoadListener returns the builder itself, which allows chaining as on
			// the next lines.
			Assert.Same (loaded, loaded.SetInstreamAdLoadListener (listener));
			loaded.Build ().LoadAd ();
			failed.SetInstreamAdLoadListener (listener).Build ().LoadAd ();

			// The same listener hears the success of one builder and the failure of the other.
			Assert.Equal (2, listener.Ads.Count);
			Assert.Equal (InvalidAdId, listener.ErrorCode);
		}
	}
}
