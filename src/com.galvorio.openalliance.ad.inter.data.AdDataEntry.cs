/*
 * Managed peer of a Java class named by its JNI path: one static member table supplies the class
 * handle and managed type that the base object asks for, and instances only wrap existing Java
 * references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Openalliance.Ad.Inter.Data {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.openalliance.ad.inter.data']/class[@name='m']"
	[global::Android.Runtime.Register ("com/galvorio/openalliance/ad/inter/data/m", DoNotGenerateAcw=true)]
	public partial class AdDataEntry : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/openalliance/ad/inter/data/m", typeof (AdDataEntry));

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
		/// This protected constructor is the only one; transfer tells the base whether it takes
		/// over javaReference.
		/// </summary>
		protected AdDataEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
