using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Galvorio.Openalliance.Ad.Inter.Data;
using Java.Interop;

namespace Galvorio.Torrelio.Ads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='ix']"
	[Register ("com/galvorio/torrelio/ads/ix", DoNotGenerateAcw=true)]
	public class AdHolder : global::Java.Lang.Object {

		/// <summary>
		/// Exposes no members and only carries references to the Java type
		/// com/galvorio/torrelio/ads/ix. The class name must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/ix", typeof (AdHolder));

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
		/// Instances come only from the runtime, wrapping handles received from Java.
		/// </summary>
		protected AdHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
