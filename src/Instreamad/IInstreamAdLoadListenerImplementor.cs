/*
 * Adapts managed event handlers to the Java listener interface. The listener object is created on
 * the Java side through JNI. Each callback it receives is passed to that callback's delegate
 * field, together with the stored sender and a new EventArgs that wraps the argument. The two
 * EventArgs classes expose the error code and the list of loaded ads.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamAdLoadListener']"
	[global::Android.Runtime.Register ("mono/com/galvorio/torrelio/ads/instreamad/InstreamAdLoadListenerImplementor")]
	internal sealed class IInstreamAdLoadListenerImplementor : global::Java.Lang.Object, IInstreamAdLoadListener {

		/// <summary>
		/// Passed as the sender to every handler call and set once in the constructor.
		/// </summary>
		object sender;

		public IInstreamAdLoadListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galvorio/torrelio/ads/instreamad/InstreamAdLoadListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// Finishes the two-step Java construction begun in the base call, using the same "()V"
			// signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<AdFailedEventArgs> OnAdFailedHandler;
		public void OnAdFailed (int p0)
		{
			// Copying the field first means a handler removed between the null check and the call
			// cannot cause a null invocation.
			EventHandler<AdFailedEventArgs> __h = OnAdFailedHandler;
			if (__h != null)
				__h (sender, new AdFailedEventArgs (p0));
		}

		public EventHandler<AdLoadedEventArgs> OnAdLoadedHandler;
		public void OnAdLoaded (System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> p0)
		{
			EventHandler<AdLoadedEventArgs> __h = OnAdLoadedHandler;
			if (__h != null)
				__h (sender, new AdLoadedEventArgs (p0));
		}

		internal static bool __IsEmpty (IInstreamAdLoadListenerImplementor value)
		{
			return value.OnAdFailedHandler == null && value.OnAdLoadedHandler == null;
		}
	}

	public class AdFailedEventArgs : global::System.EventArgs {

		public AdFailedEventArgs (int p0)
		{
			this.p0 = p0;
		}
		int p0;
		public int ErrorCode {
			get { return p0; }
		}
	}

	public class AdLoadedEventArgs : global::System.EventArgs {

		public AdLoadedEventArgs (System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> p0)
		{
			this.p0 = p0;
		}
		System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> p0;
		public System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> Ads {
			get { return p0; }
		}
	}
}
