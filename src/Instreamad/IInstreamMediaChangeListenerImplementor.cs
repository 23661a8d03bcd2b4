/*
 * Lets managed code receive the Java media-change callback as an event. The listener is created on
 * the Java side, and each OnSegmentMediaChange call goes to the single Handler delegate with the
 * stored sender and the ad wrapped in InstreamMediaChangeEventArgs. __IsEmpty is true once Handler
 * is null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaChangeListener']"
	[global::Android.Runtime.Register ("mono/com/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListenerImplementor")]
	internal sealed class IInstreamMediaChangeListenerImplementor : global::Java.Lang.Object, IInstreamMediaChangeListener {

		object sender;

		public IInstreamMediaChangeListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			// Stored for use as the sender argument of every raised event.
			this.sender = sender;
		}

		public EventHandler<InstreamMediaChangeEventArgs> Handler;
		public void OnSegmentMediaChange (global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd p0)
		{
			// Reads Handler once so that a removal between the check and the call cannot produce a
			// null invocation.
			EventHandler<InstreamMediaChangeEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new InstreamMediaChangeEventArgs (p0));
		}

		internal static bool __IsEmpty (IInstreamMediaChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	public class InstreamMediaChangeEventArgs : global::System.EventArgs {

		public InstreamMediaChangeEventArgs (global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd p0)
		{
			this.p0 = p0;
		}
		global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd p0;
		public global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd Ad {
			get { return p0; }
		}
	}
}
