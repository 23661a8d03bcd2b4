/*
 * Calls a Java object that implements the media-change listener interface from managed code, and
 * routes JNI calls on that interface back to the managed peer. The constructor validates the
 * handle's class and keeps a global reference to the object's class. OnSegmentMediaChange looks up
 * its method ID lazily on that class and passes the ad's handle. n_OnSegmentMediaChange resolves
 * both the receiver and the ad to managed objects before calling the interface method. Dispose
 * frees the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaChangeListener']"
	[Register ("com/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListener", DoNotGenerateAcw=true)]
	internal class IInstreamMediaChangeListenerInvoker : global::Java.Lang.Object, IInstreamMediaChangeListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListener", typeof (IInstreamMediaChangeListenerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own class, used for method lookups and as
		/// ThresholdClass; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IInstreamMediaChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInstreamMediaChangeListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong type throws
			// InvalidCastException instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.instreamad.InstreamMediaChangeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Clearing the field after deletion keeps a second Dispose call from deleting the same
			// global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInstreamMediaChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_;
#pragma warning disable 0169
		static Delegate GetOnSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_Handler ()
		{
			if (cb_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_ == null)
				cb_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_);
			return cb_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_;
		}

		static void n_OnSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looks up or creates the managed InstreamAd for the handle without taking ownership
			// of the caller's reference.
			global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSegmentMediaChange (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_;
		public unsafe void OnSegmentMediaChange (global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd p0)
		{
			// Resolved once per instance. The JNI signature must match the Java method exactly or
			// GetMethodID fails.
			if (id_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_ == IntPtr.Zero)
				id_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_ = JNIEnv.GetMethodID (class_ref, "onSegmentMediaChange", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamAd;)V");
			JValue* __args = stackalloc JValue [1];
			// A null ad is passed to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_, __args);
		}

	}
}
