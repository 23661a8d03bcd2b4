/*
 * Wraps a Java object that implements the listener interface so managed code can call it. The
 * constructor checks the object's class and keeps a global reference to that class. Each interface
 * method looks up its Java method ID once, packs its argument into a JValue array and calls
 * through JNI. The static n_ methods run the other way: they take a JNI call, find the managed
 * peer and invoke the interface method on it, and the Get...Handler methods build and cache the
 * delegates for them. Dispose releases the class reference before the base dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamAdLoadListener']"
	[Register ("com/galvorio/torrelio/ads/instreamad/InstreamAdLoadListener", DoNotGenerateAcw=true)]
	internal class IInstreamAdLoadListenerInvoker : global::Java.Lang.Object, IInstreamAdLoadListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamAdLoadListener", typeof (IInstreamAdLoadListenerInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface class.
		/// Method IDs are looked up on it, and Dispose deletes it.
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

		public static IInstreamAdLoadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IInstreamAdLoadListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the Java interface before the base
			// constructor takes ownership, throwing InvalidCastException that names the actual
			// class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.instreamad.InstreamAdLoadListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInstreamAdLoadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives the current JNI frame and is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onAdFailed_I;
#pragma warning disable 0169
		static Delegate GetOnAdFailed_IHandler ()
		{
			if (cb_onAdFailed_I == null)
				cb_onAdFailed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnAdFailed_I);
			return cb_onAdFailed_I;
		}

		static void n_OnAdFailed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAdFailed (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdFailed_I;
		public unsafe void OnAdFailed (int p0)
		{
			// The method ID is fetched once per instance and cached; zero means it has not been
			// looked up yet.
			if (id_onAdFailed_I == IntPtr.Zero)
				id_onAdFailed_I = JNIEnv.GetMethodID (class_ref, "onAdFailed", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAdFailed_I, __args);
		}

		static Delegate cb_onAdLoaded_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnAdLoaded_Ljava_util_List_Handler ()
		{
			if (cb_onAdLoaded_Ljava_util_List_ == null)
				cb_onAdLoaded_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLoaded_Ljava_util_List_);
			return cb_onAdLoaded_Ljava_util_List_;
		}

		static void n_OnAdLoaded_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is converted to a managed list without taking ownership of native_p0,
			// which stays with the caller's JNI frame.
			System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> p0 = global::Android.Runtime.JavaList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdLoaded (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdLoaded_Ljava_util_List_;
		public unsafe void OnAdLoaded (System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> p0)
		{
			if (id_onAdLoaded_Ljava_util_List_ == IntPtr.Zero)
				id_onAdLoaded_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Ljava/util/List;)V");
			// ToLocalJniHandle yields a local reference to a Java list for p0. It is deleted after
			// the call below so that repeated calls do not fill the local reference table.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onAdLoaded_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
