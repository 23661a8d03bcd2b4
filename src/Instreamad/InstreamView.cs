/*
 * Wraps a Java view that plays a list of in-stream ads and exposes its playback controls, overlay
 * and call-to-action setup, and its listeners. Plain methods such as Play, Pause, Mute and Destroy
 * each send one call to the Java method named in their signature string. MediaStart,
 * MediaProgress, MediaPause, MediaStop, MediaCompletion and MediaError share one state-listener
 * implementor, while InstreamMediaChange uses a separate one, and each implementor is installed on
 * Java when the first handler is added. A nested click-listener interface and its invoker carry
 * click calls in both directions between Java and managed code.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/instreamad/InstreamView", DoNotGenerateAcw=true)]
	public sealed partial class InstreamView : global::Android.Views.View, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamView {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamView.OnInstreamAdClickListener']"
		[Register ("com/galvorio/torrelio/ads/instreamad/InstreamView$OnInstreamAdClickListener", "", "Galvorio.Torrelio.Ads.Instreamad.InstreamView/IOnInstreamAdClickListenerInvoker")]
		public partial interface IOnInstreamAdClickListener : IJavaObject, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamView.OnInstreamAdClickListener']/method[@name='onClick' and count(parameter)=0]"
			[Register ("onClick", "()V", "GetOnClickHandler:Galvorio.Torrelio.Ads.Instreamad.InstreamView/IOnInstreamAdClickListenerInvoker, Galvorio.Torrelio.AdsInstream")]
			void OnClick ();
		}

		[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/instreamad/InstreamView$OnInstreamAdClickListener", DoNotGenerateAcw=true)]
		internal partial class IOnInstreamAdClickListenerInvoker : global::Java.Lang.Object, IOnInstreamAdClickListener {

			/// <summary>
			/// Per-type cache for the nested listener interface, shared by all click-listener
			/// invokers.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamView$OnInstreamAdClickListener", typeof (IOnInstreamAdClickListenerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's own class. OnClick's method ID is resolved
			/// against it, and Dispose frees it.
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

			/// <summary>
			/// Returns the wrapped object's concrete class instead of the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed object for a Java handle, typed as the click listener, reusing a
			/// registered peer when there is one. The transfer value says whether the caller's
			/// reference is taken over.
			/// </summary>
			public static IOnInstreamAdClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnInstreamAdClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor adopts the handle, so a Java object that is not a
			/// click listener raises InvalidCastException naming both types.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.instreamad.InstreamView.OnInstreamAdClickListener"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after the delete makes a repeated Dispose skip it. The base then
			/// releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnInstreamAdClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class local reference is promoted to a global one so it stays valid after
				// this JNI frame, and then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Kept in a static field, so the delegate Java calls through is created once and stays
			/// reachable.
			/// </summary>
			static Delegate cb_onClick;
#pragma warning disable 0169
			/// <summary>
			/// The runtime calls this by the handler string in the OnClick Register attribute when
			/// it binds the Java method. No managed code calls it, which is why the unused warning
			/// is turned off.
			/// </summary>
			static Delegate GetOnClickHandler ()
			{
				if (cb_onClick == null)
					cb_onClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnClick);
				return cb_onClick;
			}

			static void n_OnClick (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed listener for the Java this pointer without taking over the
				// handle, so the caller's reference stays valid after the call.
				global::Galvorio.Torrelio.Ads.Instreamad.InstreamView.IOnInstreamAdClickListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.InstreamView.IOnInstreamAdClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnClick ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first OnClick; after that it is reused for every later call on this
			/// invoker.
			/// </summary>
			IntPtr id_onClick;
			public unsafe void OnClick ()
			{
				if (id_onClick == IntPtr.Zero)
					id_onClick = JNIEnv.GetMethodID (class_ref, "onClick", "()V");
				// onClick takes no arguments, so null is passed for the argument array.
				JNIEnv.CallVoidMethod (Handle, id_onClick, null);
			}
		}

		/// <summary>
		/// Per-type cache for the view class. Every method below resolves its method ID through it
		/// by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamView", typeof (InstreamView));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the invokers, the view reports its declared peer class, taken from the shared
		/// member cache.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Private constructor that the runtime uses to wrap a Java view reference that has no
		/// managed peer yet.
		/// </summary>
		InstreamView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/constructor[@name='InstreamView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InstreamView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// A non-zero handle means the managed peer is being attached to an existing Java view,
			// so the constructor returns without creating another one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// The handle is set between StartCreateInstance and FinishCreateInstance, so the
				// new Java view is bound to this managed object before FinishCreateInstance runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the context reachable until the JNI calls that used its raw handle are
				// done.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "")]
		public unsafe void Destroy ()
		{
			// Every no-argument wrapper below has this shape: a constant name-and-signature key,
			// then one virtual JNI call with null arguments. Destroy does not dispose this managed
			// wrapper; that is a separate step through Dispose.
			const string __id = "destroy.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Maps to getCallToActionView and setCallToActionView. Getting returns a wrapped Android
		/// View, or null when Java returns none.
		/// </summary>
		public unsafe global::Android.Views.View CallToActionView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='getCallToActionView' and count(parameter)=0]"
			[Register ("getCallToActionView", "()Landroid/view/View;", "")]
			get {
				const string __id = "getCallToActionView.()Landroid/view/View;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetObject, which releases
				// it and reuses any managed peer already registered for that view.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='setCallToActionView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setCallToActionView", "(Landroid/view/View;)V", "")]
			set {
				const string __id = "setCallToActionView.(Landroid/view/View;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the assigned view alive until the setter call returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Read-only and backed by isPlaying. Each read makes a fresh JNI call, so the managed side
		/// caches nothing.
		/// </summary>
		public unsafe bool IsPlaying {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='isPlaying' and count(parameter)=0]"
			[Register ("isPlaying", "()Z", "")]
			get {
				const string __id = "isPlaying.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='mute' and count(parameter)=0]"
		[Register ("mute", "()V", "")]
		public unsafe void Mute ()
		{
			const string __id = "mute.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='onClose' and count(parameter)=0]"
		[Register ("onClose", "()V", "")]
		public unsafe void OnClose ()
		{
			// Despite its callback-style name, this is an outgoing call that invokes Java's
			// onClose on this view.
			const string __id = "onClose.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "")]
		public unsafe void Pause ()
		{
			const string __id = "pause.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='play' and count(parameter)=0]"
		[Register ("play", "()V", "")]
		public unsafe void Play ()
		{
			// The demo program calls this right after SetInstreamAds, and from then on it follows
			// playback through the media events.
			const string __id = "play.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='registerOverlays' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;android.view.View&gt;']]"
		[Register ("registerOverlays", "(Ljava/util/List;)V", "")]
		public unsafe void RegisterOverlays (global::System.Collections.Generic.IList<global::Android.Views.View> p0)
		{
			const string __id = "registerOverlays.(Ljava/util/List;)V";
			// Converts the managed list into a local JNI list reference for the call. The finally
			// block deletes that reference and keeps p0 alive until the call has returned.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Android.Views.View>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='removeInstreamMediaChangeListener' and count(parameter)=0]"
		[Register ("removeInstreamMediaChangeListener", "()V", "")]
		public unsafe void RemoveInstreamMediaChangeListener ()
		{
			// Calls Java's remove method directly with no listener argument. It does not go
			// through the InstreamMediaChange event accessors.
			const string __id = "removeInstreamMediaChangeListener.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='removeInstreamMediaStateListener' and count(parameter)=0]"
		[Register ("removeInstreamMediaStateListener", "()V", "")]
		public unsafe void RemoveInstreamMediaStateListener ()
		{
			// A direct no-argument Java call, like RemoveInstreamMediaChangeListener. It does not
			// use the accessors of the six state events.
			const string __id = "removeInstreamMediaStateListener.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='removeMediaMuteListener' and count(parameter)=0]"
		[Register ("removeMediaMuteListener", "()V", "")]
		public unsafe void RemoveMediaMuteListener ()
		{
			// A direct no-argument Java call for the mute listener set through
			// SetMediaMuteListener.
			const string __id = "removeMediaMuteListener.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='setInstreamAds' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galvorio.torrelio.ads.instreamad.InstreamAd&gt;']]"
		[Register ("setInstreamAds", "(Ljava/util/List;)V", "")]
		public unsafe void SetInstreamAds (global::System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> p0)
		{
			const string __id = "setInstreamAds.(Ljava/util/List;)V";
			// Turns the ad list into a local Java list reference. The demo program passes the list
			// it received from AdLoaded.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local list reference is deleted whether or not the call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='setInstreamMediaChangeListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamMediaChangeListener']]"
		[Register ("setInstreamMediaChangeListener", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListener;)V", "")]
		public unsafe void SetInstreamMediaChangeListener (global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListener p0)
		{
			const string __id = "setInstreamMediaChangeListener.(Lcom/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casting to Java.Lang.Object reaches the listener's handle. Null is sent as a
				// null reference, which the InstreamMediaChange remove accessor relies on.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='setInstreamMediaStateListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamMediaStateListener']]"
		[Register ("setInstreamMediaStateListener", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamMediaStateListener;)V", "")]
		public unsafe void SetInstreamMediaStateListener (global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener p0)
		{
			const string __id = "setInstreamMediaStateListener.(Lcom/galvorio/torrelio/ads/instreamad/InstreamMediaStateListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// All six state events install their shared implementor through this setter, and
				// their remove accessors call it with null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='setMediaMuteListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.MediaMuteListener']]"
		[Register ("setMediaMuteListener", "(Lcom/galvorio/torrelio/ads/MediaMuteListener;)V", "")]
		public unsafe void SetMediaMuteListener (global::Galvorio.Torrelio.Ads.IMediaMuteListener p0)
		{
			const string __id = "setMediaMuteListener.(Lcom/galvorio/torrelio/ads/MediaMuteListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Takes an IMediaMuteListener directly. If it is a managed implementation, Java
				// reaches its OnMute and OnUnmute through that interface's registered callbacks.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='setOnInstreamAdClickListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamView.OnInstreamAdClickListener']]"
		[Register ("setOnInstreamAdClickListener", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamView$OnInstreamAdClickListener;)V", "")]
		public unsafe void SetOnInstreamAdClickListener (global::Galvorio.Torrelio.Ads.Instreamad.InstreamView.IOnInstreamAdClickListener p0)
		{
			const string __id = "setOnInstreamAdClickListener.(Lcom/galvorio/torrelio/ads/instreamad/InstreamView$OnInstreamAdClickListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Takes an IOnInstreamAdClickListener. An object wrapped by
				// IOnInstreamAdClickListenerInvoker passes its own Java handle here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			const string __id = "stop.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamView']/method[@name='unmute' and count(parameter)=0]"
		[Register ("unmute", "()V", "")]
		public unsafe void Unmute ()
		{
			// Counterpart of Mute and the same kind of plain no-argument call.
			const string __id = "unmute.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}


#region "Event implementation for Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener"

		/// <summary>
		/// Factory that EventHelper calls when no live state implementor exists. The new
		/// implementor is given this view.
		/// </summary>
		global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor __CreateIInstreamMediaStateListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the one implementor shared by all six state events, so handlers on
		/// several of them still install a single Java state listener.
		/// </summary>
		WeakReference weak_implementor_SetInstreamMediaStateListener;

		/// <summary>
		/// The first add on any state event creates the implementor, passes it to
		/// SetInstreamMediaStateListener and records it in the weak reference. Later adds on any
		/// state event reuse it. The setter is passed as a method group because it returns void,
		/// unlike the builder's setter in InstreamAdLoader.
		/// </summary>
		public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.MediaCompletionEventArgs> MediaCompletion {
			add {
				// EventHelper takes the weak field by ref so it can both read and replace the
				// stored implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						__CreateIInstreamMediaStateListenerImplementor,
						SetInstreamMediaStateListener,
						__h => __h.OnMediaCompletionHandler += value);
			}
			// The Java state listener is cleared with null only when the implementor reports that
			// no handler of any state event remains. Removing the MediaCompletion handler alone
			// leaves the other state events working.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor.__IsEmpty,
						__v => SetInstreamMediaStateListener (null),
						__h => __h.OnMediaCompletionHandler -= value);
			}
		}

		/// <summary>
		/// Adds to the same implementor as MediaCompletion but to its own handler list, so
		/// MediaError arguments reach only MediaError handlers.
		/// </summary>
		public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.MediaErrorEventArgs> MediaError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						__CreateIInstreamMediaStateListenerImplementor,
						SetInstreamMediaStateListener,
						__h => __h.OnMediaErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor.__IsEmpty,
						__v => SetInstreamMediaStateListener (null),
						__h => __h.OnMediaErrorHandler -= value);
			}
		}

		/// <summary>
		/// Shares the state implementor. Its handlers still count toward the emptiness check that
		/// every state remove accessor makes.
		/// </summary>
		public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.MediaPauseEventArgs> MediaPause {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						__CreateIInstreamMediaStateListenerImplementor,
						SetInstreamMediaStateListener,
						__h => __h.OnMediaPauseHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor.__IsEmpty,
						__v => SetInstreamMediaStateListener (null),
						__h => __h.OnMediaPauseHandler -= value);
			}
		}

		/// <summary>
		/// Another handler on the shared state implementor. Subscribing after MediaStart, as the
		/// demo program does, reuses the listener already installed on Java.
		/// </summary>
		public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.MediaProgressEventArgs> MediaProgress {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						__CreateIInstreamMediaStateListenerImplementor,
						SetInstreamMediaStateListener,
						__h => __h.OnMediaProgressHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor.__IsEmpty,
						__v => SetInstreamMediaStateListener (null),
						__h => __h.OnMediaProgressHandler -= value);
			}
		}

		/// <summary>
		/// If this is the first state event to get a handler, this add is the one that calls
		/// SetInstreamMediaStateListener.
		/// </summary>
		public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.MediaStartEventArgs> MediaStart {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						__CreateIInstreamMediaStateListenerImplementor,
						SetInstreamMediaStateListener,
						__h => __h.OnMediaStartHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor.__IsEmpty,
						__v => SetInstreamMediaStateListener (null),
						__h => __h.OnMediaStartHandler -= value);
			}
		}

		/// <summary>
		/// Same pattern as the other state events: the implementor is installed on first use and
		/// reused afterwards.
		/// </summary>
		public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.MediaStopEventArgs> MediaStop {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						__CreateIInstreamMediaStateListenerImplementor,
						SetInstreamMediaStateListener,
						__h => __h.OnMediaStopHandler += value);
			}
			// Every state remove accessor passes the same __IsEmpty check, which looks at the
			// whole implementor rather than only this event.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor>(
						ref weak_implementor_SetInstreamMediaStateListener,
						global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerImplementor.__IsEmpty,
						__v => SetInstreamMediaStateListener (null),
						__h => __h.OnMediaStopHandler -= value);
			}
		}

#endregion

#region "Event implementation for Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListener"

		/// <summary>
		/// Separate implementor for media-change callbacks, held by its own weak reference and
		/// installed through SetInstreamMediaChangeListener.
		/// </summary>
		global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListenerImplementor __CreateIInstreamMediaChangeListenerImplementor ()
		{
			return new global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListenerImplementor (this);
		}

		/// <summary>
		/// Independent of the state implementor's weak reference, so adding or removing change
		/// handlers never affects the state events.
		/// </summary>
		WeakReference weak_implementor_SetInstreamMediaChangeListener;

		/// <summary>
		/// The change implementor has a single handler list, Handler, because this listener raises
		/// one event. The first add installs the implementor on Java.
		/// </summary>
		public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.InstreamMediaChangeEventArgs> InstreamMediaChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListenerImplementor>(
						ref weak_implementor_SetInstreamMediaChangeListener,
						__CreateIInstreamMediaChangeListenerImplementor,
						SetInstreamMediaChangeListener,
						__h => __h.Handler += value);
			}
			// Once the last InstreamMediaChange handler is gone, the Java change listener is set
			// to null and the weak reference is released.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListenerImplementor>(
						ref weak_implementor_SetInstreamMediaChangeListener,
						global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListenerImplementor.__IsEmpty,
						__v => SetInstreamMediaChangeListener (null),
						__h => __h.Handler -= value);
			}
		}

#endregion
	}
}
