/*
 * Lets managed code and Java exchange mute and unmute notifications through a two-method listener
 * interface with no arguments. When Java calls a managed implementation, the runtime finds the
 * static n_ methods through the handler names in the Register attributes and forwards each call to
 * the managed object. When managed code calls a Java implementation, the invoker looks up the
 * method on that object's own class and calls it through JNI. The invoker holds a global reference
 * to that class from construction until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='MediaMuteListener']"
	[Register ("com/galvorio/torrelio/ads/MediaMuteListener", "", "Galvorio.Torrelio.Ads.IMediaMuteListenerInvoker")]
	public partial interface IMediaMuteListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='MediaMuteListener']/method[@name='onMute' and count(parameter)=0]"
		[Register ("onMute", "()V", "GetOnMuteHandler:Galvorio.Torrelio.Ads.IMediaMuteListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnMute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='MediaMuteListener']/method[@name='onUnmute' and count(parameter)=0]"
		[Register ("onUnmute", "()V", "GetOnUnmuteHandler:Galvorio.Torrelio.Ads.IMediaMuteListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnUnmute ();
	}

	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/MediaMuteListener", DoNotGenerateAcw=true)]
	internal partial class IMediaMuteListenerInvoker : global::Java.Lang.Object, IMediaMuteListener {

		/// <summary>
		/// Per-type cache of the JNI class and member lookups for the Java interface. It is static,
		/// so every invoker instance reuses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/MediaMuteListener", typeof (IMediaMuteListenerInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, not to the interface.
		/// Method IDs are resolved against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's own class reference. Validate uses it only for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete class rather than the interface class, which
		/// matches the class used for the method ID lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IMediaMuteListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMediaMuteListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor adopts the handle. A Java object that does not
		/// implement the interface is rejected with InvalidCastException, naming both types,
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.MediaMuteListener"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted at most once. It is zeroed after deletion, so a
		/// second Dispose skips the delete before the base releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMediaMuteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference, and the local one is freed at once so
			// it does not pile up in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built once and then kept in a static field, so the delegate Java calls through stays
		/// reachable.
		/// </summary>
		static Delegate cb_onMute;
#pragma warning disable 0169
		static Delegate GetOnMuteHandler ()
		{
			if (cb_onMute == null)
				cb_onMute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnMute);
			return cb_onMute;
		}

		static void n_OnMute (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java this pointer to its managed implementation without taking ownership of
			// the handle, so the caller's reference stays valid, then forwards the call.
			global::Galvorio.Torrelio.Ads.IMediaMuteListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.IMediaMuteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMute ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first managed OnMute call; after that the ID is reused by this invoker.
		/// </summary>
		IntPtr id_onMute;
		public unsafe void OnMute ()
		{
			// Resolved against class_ref, so the ID belongs to the object's actual class.
			if (id_onMute == IntPtr.Zero)
				id_onMute = JNIEnv.GetMethodID (class_ref, "onMute", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onMute, null);
		}

		static Delegate cb_onUnmute;
#pragma warning disable 0169
		static Delegate GetOnUnmuteHandler ()
		{
			if (cb_onUnmute == null)
				cb_onUnmute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnUnmute);
			return cb_onUnmute;
		}

		/// <summary>
		/// Follows the same path as n_OnMute: find the managed peer without owning the handle, then
		/// call OnUnmute on it.
		/// </summary>
		static void n_OnUnmute (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Ads.IMediaMuteListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.IMediaMuteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUnmute ();
		}
#pragma warning restore 0169

		IntPtr id_onUnmute;
		public unsafe void OnUnmute ()
		{
			if (id_onUnmute == IntPtr.Zero)
				id_onUnmute = JNIEnv.GetMethodID (class_ref, "onUnmute", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onUnmute, null);
		}
	}
}
