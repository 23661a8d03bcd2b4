/*
 * Wraps a Java ad loader and its nested builder. The builder is created from a context and an ad
 * id, AdFailed and AdLoaded handlers are attached to it, Build returns the loader, and LoadAd
 * starts the request on the Java side. Both events share one listener implementor, which is
 * created when the first handler is added and handed to Java through SetInstreamAdLoadListener.
 * LoadAd returns nothing, so results come back through those events.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamAdLoader']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/instreamad/InstreamAdLoader", DoNotGenerateAcw=true)]
	public sealed partial class InstreamAdLoader : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamAdLoader.Builder']"
		[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/instreamad/InstreamAdLoader$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Cache for the nested Java class. The $ in the name is how JNI spells a nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamAdLoader$Builder", typeof (Builder));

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
			/// Private constructor that the runtime uses to wrap a builder reference coming from
			/// Java that has no managed peer yet, for example the result of
			/// SetInstreamAdLoadListener.
			/// </summary>
			Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamAdLoader.Builder']/constructor[@name='InstreamAdLoader.Builder' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
			[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
			public unsafe Builder (global::Android.Content.Context context, string adId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// JNI signature of the two-argument constructor. It selects the Java overload and
				// is the key for the cached constructor lookup.
				const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";

				// A handle that is already set means this managed object is being attached to an
				// existing Java instance, so no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				// The ad id becomes a local Java string reference. The finally block deletes it
				// even if construction throws.
				IntPtr native_adId = JNIEnv.NewString (adId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null context is passed to Java as a null reference instead of failing
					// here.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
					__args [1] = new JniArgumentValue (native_adId);
					// StartCreateInstance creates the Java object, SetHandle binds this managed
					// object to it, and only then does FinishCreateInstance run. This order keeps
					// the managed peer bound to the new instance before FinishCreateInstance runs.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_adId);
					// Keeps the context reachable until the JNI call that used its raw handle has
					// returned, so a collection cannot release it in the middle of the call.
					global::System.GC.KeepAlive (context);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamAdLoader.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/galvorio/torrelio/ads/instreamad/InstreamAdLoader;", "")]
			public unsafe global::Galvorio.Torrelio.Ads.Instreamad.InstreamAdLoader Build ()
			{
				// Method name plus JNI signature, used as the cache key for the method ID.
				const string __id = "build.()Lcom/galvorio/torrelio/ads/instreamad/InstreamAdLoader;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over and release the returned local
				// reference. GetObject returns an already registered managed peer when there is
				// one, and null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAdLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamAdLoader.Builder']/method[@name='setInstreamAdLoadListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamAdLoadListener']]"
			[Register ("setInstreamAdLoadListener", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamAdLoadListener;)Lcom/galvorio/torrelio/ads/instreamad/InstreamAdLoader$Builder;", "")]
			public unsafe global::Galvorio.Torrelio.Ads.Instreamad.InstreamAdLoader.Builder SetInstreamAdLoadListener (global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener p0)
			{
				const string __id = "setInstreamAdLoadListener.(Lcom/galvorio/torrelio/ads/instreamad/InstreamAdLoadListener;)Lcom/galvorio/torrelio/ads/instreamad/InstreamAdLoader$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The listener is cast to Java.Lang.Object to reach its handle. A null
					// listener is sent as a null reference, which the remove accessors below rely
					// on.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAdLoader.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener object alive until the Java call that received its handle
					// has returned.
					global::System.GC.KeepAlive (p0);
				}
			}

#region "Event implementation for Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener"

			/// <summary>
			/// Factory that EventHelper calls when no live implementor exists. The new implementor
			/// is given this builder.
			/// </summary>
			global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor __CreateIInstreamAdLoadListenerImplementor ()
			{
				return new global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor (this);
			}

			/// <summary>
			/// Weak reference to the single implementor shared by AdFailed and AdLoaded. Because it
			/// is weak, this field alone does not keep the implementor alive.
			/// </summary>
			WeakReference weak_implementor_SetInstreamAdLoadListener;

			/// <summary>
			/// Adding a handler creates the implementor only when the weak reference has no live
			/// target, passes it to Java once, and then adds the handler. A handler on the other
			/// event reuses that same implementor. The lambda around SetInstreamAdLoadListener
			/// discards its Builder result so it fits the void setter that EventHelper expects.
			/// </summary>
			public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.AdFailedEventArgs> AdFailed {
				add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor>(
							ref weak_implementor_SetInstreamAdLoadListener,
							__CreateIInstreamAdLoadListenerImplementor,
							__v => SetInstreamAdLoadListener (__v),
							__h => __h.OnAdFailedHandler += value);
				}
				// After the handler is removed, the Java listener is set to null only if the
				// implementor reports that no handler of either event remains.
				remove {
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor>(
							ref weak_implementor_SetInstreamAdLoadListener,
							global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor.__IsEmpty,
							__v => SetInstreamAdLoadListener (null),
							__h => __h.OnAdFailedHandler -= value);
				}
			}

			/// <summary>
			/// Uses the same implementor and weak reference as AdFailed, so a builder with handlers
			/// on both events still installs only one Java listener.
			/// </summary>
			public event EventHandler<global::Galvorio.Torrelio.Ads.Instreamad.AdLoadedEventArgs> AdLoaded {
				add {
					global::Java.Interop.EventHelper.AddEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor>(
							ref weak_implementor_SetInstreamAdLoadListener,
							__CreateIInstreamAdLoadListenerImplementor,
							__v => SetInstreamAdLoadListener (__v),
							__h => __h.OnAdLoadedHandler += value);
				}
				remove {
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListener, global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor>(
							ref weak_implementor_SetInstreamAdLoadListener,
							global::Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerImplementor.__IsEmpty,
							__v => SetInstreamAdLoadListener (null),
							__h => __h.OnAdLoadedHandler -= value);
				}
			}

#endregion
		}

		/// <summary>
		/// Cache for the outer loader class, kept apart from the builder's cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamAdLoader", typeof (InstreamAdLoader));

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
		/// Private wrapping constructor. It is how the reference returned by Build becomes a
		/// managed loader.
		/// </summary>
		InstreamAdLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/class[@name='InstreamAdLoader']/method[@name='loadAd' and count(parameter)=0]"
		[Register ("loadAd", "()V", "")]
		public unsafe void LoadAd ()
		{
			// A single virtual call with no arguments. Success or failure is reported later
			// through the builder's AdLoaded and AdFailed handlers.
			const string __id = "loadAd.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
