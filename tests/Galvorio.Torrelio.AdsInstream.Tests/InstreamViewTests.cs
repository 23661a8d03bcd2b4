using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Views;
using Galvorio.Torrelio.Ads;
using Galvorio.Torrelio.Ads.Instreamad;
using Xunit;

namespace Galvorio.Torrelio.AdsInstream.Tests {

	public class InstreamViewTests {

		/// <summary>What the SDK stand-in's onMediaError reports when there is no ad to play.</summary>
		const int NoAd = 1;
		/// <summary>
		/// Limits the wait for both ads to finish, so a stalled playback fails the test instead of
		/// hanging it.
		/// </summary>
		static readonly TimeSpan Timeout = TimeSpan.FromSeconds (20);

		/// <summary>
		/// Reads ads right after LoadAd, so it depends on AdLoaded firing before LoadAd returns.
		/// Otherwise it returns null.
		/// </summary>
		static IList<InstreamAd> LoadAds ()
		{
			var builder = new InstreamAdLoader.Builder (Application.Context, "demo-ad");
			IList<InstreamAd> ads = null;
			builder.AdLoaded += (s, e) => ads = e.Ads;
			builder.Build ().LoadAd ();
			return ads;
		}

		class MuteListener : Java.Lang.Object, IMediaMuteListener {
			public readonly List<string> Calls = new ();
			public void OnMute () => Calls.Add ("mute");
			public void OnUnmute () => Calls.Add ("unmute");
		}

		class ClickListener : Java.Lang.Object, InstreamView.IOnInstreamAdClickListener {
			public int Clicks;
			public void OnClick () => Clicks++;
		}

		[Fact]
		public void PlaysEachLoadedAdWithItsCallbacksInOrder ()
		{
			IList<InstreamAd> ads = LoadAds ();
			var view = new InstreamView (Application.Context);
			var log = new List<string> ();
			var done = new ManualResetEventSlim ();
			int lastPercent = -1;
			// IndexOf finds the ad only if e.Ad is the same managed object as in the loaded list,
			// which the peer table provides. It gives 0 or 1.
			view.InstreamMediaChange += (s, e) => log.Add ("change" + ads.IndexOf (e.Ad));
			view.MediaStart += (s, e) => log.Add ("start");
			view.MediaProgress += (s, e) => { log.Add ("progress"); lastPercent = e.FirstValue; };
			view.MediaCompletion += (s, e) => {
				log.Add ("completion");
				// Two ads are loaded, so the second completion ends playback.
				if (log.Count (entry => entry == "completion") == 2)
					done.Set ();
			};

			view.SetInstreamAds (ads);
			view.Play ();

			Assert.True (done.Wait (Timeout));
			// Each ad must produce change, start, at least one progress and completion, in that
			// order, with nothing else in between.
			Assert.Matches ("^change0 start (progress )+completion change1 start (progress )+completion$", string.Join (" ", log));
			Assert.Equal (100, lastPercent);
			Assert.False (view.IsPlaying);
		}

		[Fact]
		public void PauseStopAndCloseReportTheirStateAndEndPlaying ()
		{
			var view = new InstreamView (Application.Context);
			var log = new List<string> ();
			view.MediaPause += (s, e) => log.Add ("pause");
			view.MediaStop += (s, e) => log.Add ("stop");
			view.SetInstreamAds (LoadAds ());

			// Trace: Play starts playback. Pause logs "pause". Play starts again and Stop logs
			// "stop". Play starts again and OnClose logs a second "stop", which ends playback.
			view.Play ();
			bool playing = view.IsPlaying;
			view.Pause ();
			bool pausedPlaying = view.IsPlaying;
			view.Play ();
			view.Stop ();
			view.Play ();
			view.OnClose ();

			Assert.True (playing);
			Assert.False (pausedPlaying);
			Assert.False (view.IsPlaying);
			Assert.Equal (new [] { "pause", "stop", "stop" }, log);
		}

		[Fact]
		public void PlayWithoutAdsRaisesMediaError ()
		{
			var view = new InstreamView (Application.Context);
			MediaErrorEventArgs error = null;
			view.MediaError += (s, e) => error = e;

			view.Play ();

			Assert.Equal (NoAd, error.SecondValue);
			Assert.False (view.IsPlaying);
		}

		[Fact]
		public void MuteUnmuteAndClickReachManagedListenersFromJava ()
		{
			var view = new InstreamView (Application.Context);
			var mute = new MuteListener ();
			var click = new ClickListener ();
			// Before any click listener is set, the click goes unhandled. Later, only the second
			// click reaches the listener, so it counts 1.
			bool unhandled = view.PerformClick ();
			view.SetMediaMuteListener (mute);
			view.SetOnInstreamAdClickListener (click);

			view.Mute ();
			view.Unmute ();
			bool handled = view.PerformClick ();

			Assert.Equal (new [] { "mute", "unmute" }, mute.Calls);
			Assert.False (unhandled);
			Assert.True (handled);
			Assert.Equal (1, click.Clicks);
		}

		[Fact]
		public void CallToActionViewAndOverlaysReachTheJavaView ()
		{
			var view = new InstreamView (Application.Context);
			var callToAction = new View (Application.Context);
			var overlays = new [] { new View (Application.Context), new View (Application.Context) };

			view.CallToActionView = callToAction;
			view.RegisterOverlays (overlays);

			// The managed peer comes back as the same object, not a new wrapper.
			Assert.Same (callToAction, view.CallToActionView);
			// The Java view lists the overlays by their toString, which is also what the managed
			// ToString of each view returns.
			Assert.Contains ($"overlays=[{overlays [0]}, {overlays [1]}]", view.ToString ());
		}

		[Fact]
		public void RemovedListenersHearNothingMore ()
		{
			var view = new InstreamView (Application.Context);
			var mute = new MuteListener ();
			var log = new List<string> ();
			view.InstreamMediaChange += (s, e) => log.Add ("change");
			view.MediaStart += (s, e) => log.Add ("start");
			view.SetMediaMuteListener (mute);

			// These calls drop the Java-side listeners, so the events subscribed above and the
			// mute listener hear nothing during the playback and mute that follow.
			view.RemoveInstreamMediaChangeListener ();
			view.RemoveInstreamMediaStateListener ();
			view.RemoveMediaMuteListener ();
			view.SetInstreamAds (LoadAds ());
			view.Play ();
			view.Mute ();
			view.Stop ();

			Assert.Empty (log);
			Assert.Empty (mute.Calls);
		}

		[Fact]
		public void DestroyStopsPlaybackAndDropsTheAds ()
		{
			var view = new InstreamView (Application.Context);
			int stops = 0, errors = 0;
			view.MediaStop += (s, e) => stops++;
			view.MediaError += (s, e) => errors++;
			view.SetInstreamAds (LoadAds ());
			view.Play ();

			view.Destroy ();
			// The test expects that Play after Destroy raises no MediaError, unlike Play on a view
			// that never had ads, and that the ad list is empty.
			view.Play ();

			Assert.Equal (1, stops);
			Assert.Equal (0, errors);
			Assert.False (view.IsPlaying);
			Assert.Contains ("ads=0", view.ToString ());
		}
	}
}
