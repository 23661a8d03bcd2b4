// Loads in-stream ads for the ad id given on the command line and plays them in an InstreamView,
// printing each event as it comes; an empty ad id makes the load fail.
using System;
using System.Threading;
using Android.App;
using Galvorio.Torrelio.Ads.Instreamad;

var finished = new ManualResetEventSlim ();
var builder = new InstreamAdLoader.Builder (Application.Context, args.Length > 0 ? args [0] : "");

builder.AdFailed += (sender, e) => {
	Console.WriteLine ($"Ad load failed with code {e.ErrorCode}");
	finished.Set ();
};
builder.AdLoaded += (sender, e) => {
	Console.WriteLine ($"Loaded {e.Ads.Count} ads");
	var view = new InstreamView (Application.Context);
	int completed = 0;
	view.InstreamMediaChange += (s, change) => Console.WriteLine ($"Ad {e.Ads.IndexOf (change.Ad) + 1}: {change.Ad}");
	view.MediaStart += (s, start) => Console.WriteLine ($"  start at {start.FirstValue} ms");
	view.MediaProgress += (s, progress) => Console.WriteLine ($"  progress {progress.FirstValue}% at {progress.SecondValue} ms");
	view.MediaCompletion += (s, completion) => {
		Console.WriteLine ($"  completed at {completion.FirstValue} ms");
		if (++completed == e.Ads.Count)
			finished.Set ();
	};
	view.SetInstreamAds (e.Ads);
	view.Play ();
};

builder.Build ().LoadAd ();
finished.Wait ();
