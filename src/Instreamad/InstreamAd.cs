/*
 * Wraps a Java in-stream ad object so it can be held in managed lists and passed back to Java, as
 * SetInstreamAds does. The class shown adds nothing beyond the peer plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamAd']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/instreamad/InstreamAd", DoNotGenerateAcw=true)]
	public partial class InstreamAd : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamAd", typeof (InstreamAd));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java ad. The transfer value decides whether
		/// the reference is adopted or left with the caller.
		/// </summary>
		protected InstreamAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
