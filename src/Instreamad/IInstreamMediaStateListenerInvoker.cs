/*
 * Wraps an existing Java object that implements the listener interface, so C# code can call it,
 * and also carries the entry points Java uses to call managed implementations. The constructor
 * first checks the handle against the interface. It then keeps a global reference to the object's
 * concrete class, which Dispose releases. Each public method looks up its JNI method ID on first
 * use and caches it per instance. It then packs its ints into a stack-allocated JValue array and
 * calls the Java void method. The static n_ methods run when Java invokes a managed
 * implementation. Their delegates are created once by the Get…Handler methods and shared by all
 * instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Instreamad {
    [global::Android.Runtime.Register ("com/galvorio/torrelio/ads/instreamad/InstreamMediaStateListener", DoNotGenerateAcw=true)]
    internal class IInstreamMediaStateListenerInvoker : global::Java.Lang.Object, IInstreamMediaStateListener {
        
        /// <summary>
        /// Global reference to the runtime class of the wrapped object. It is used for method ID
        /// lookups and as ThresholdClass, and it is zero after Dispose.
        /// </summary>
        IntPtr class_ref;
    
        /// <summary>
        /// Class of the interface itself, taken from _members. Validate uses it, unlike class_ref,
        /// which is the object's concrete class.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
    
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return class_ref; }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            get { return _members.ManagedPeerType; }
        }
    
        /// <summary>
        /// Returns the managed peer registered for the handle, or creates one, following the given
        /// ownership transfer.
        /// </summary>
        public static global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener> (handle, transfer);
        }
    
        /// <summary>
        /// Runs inside the base constructor call, so a handle that does not implement the Java
        /// interface throws InvalidCastException, naming both classes, before the peer is
        /// initialized.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format (@"Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.instreamad.InstreamMediaStateListener"));
            return handle;
        }
    
        /// <summary>
        /// Frees the global class reference before base disposal. Zeroing it makes a repeated
        /// Dispose skip the delete.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }
    
        public IInstreamMediaStateListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference. It is promoted to a global reference so it
            // outlives the current JNI frame, and then the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }
    
        /// <summary>
        /// The delegate is static and shared by every instance. The method ID is per instance
        /// because it is looked up against that instance's own class_ref.
        /// </summary>
        static Delegate cb_onMediaCompletion_I;
        private IntPtr id_onMediaCompletion_I;
        
        /// <summary>
        /// Builds the JNI-callable delegate on first request and returns the cached one afterwards.
        /// </summary>
        private static Delegate GetOnMediaCompletion_IHandler ()
        {
            if (cb_onMediaCompletion_I == null)
                cb_onMediaCompletion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMediaCompletion_I);
            return cb_onMediaCompletion_I;
        }
        
        /// <summary>
        /// Called from Java with the JNI environment and the receiver handle. DoNotTransfer leaves
        /// the handle owned by the Java caller. The call goes to whatever managed object is
        /// registered for that handle.
        /// </summary>
        static void n_OnMediaCompletion_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnMediaCompletion (p0);
        }
        
        /// <summary>
        /// "(I)V" means one int parameter and a void return. The ID is fetched on the first call
        /// and reused after that.
        /// </summary>
        public unsafe void OnMediaCompletion (int p0)
        {
            if (id_onMediaCompletion_I == IntPtr.Zero)
                id_onMediaCompletion_I = JNIEnv.GetMethodID (class_ref, "onMediaCompletion", "(I)V");
            // One JValue for each Java parameter, filled in declaration order.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_onMediaCompletion_I, __args);
        }

        static Delegate cb_onMediaError_III;
        private IntPtr id_onMediaError_III;
        
        private static Delegate GetOnMediaError_IIIHandler ()
        {
            if (cb_onMediaError_III == null)
                cb_onMediaError_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_OnMediaError_III);
            return cb_onMediaError_III;
        }
        
        /// <summary>
        /// Same forwarding as n_OnMediaCompletion_I, with three ints passed in order.
        /// </summary>
        static void n_OnMediaError_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
        {
            global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnMediaError (p0, p1, p2);
        }
        
        public unsafe void OnMediaError (int p0, int p1, int p2)
        {
            // "(III)V" is three ints and a void return. For example, a call (1, 2, 3) arrives in
            // Java as the same three values in the same order.
            if (id_onMediaError_III == IntPtr.Zero)
                id_onMediaError_III = JNIEnv.GetMethodID (class_ref, "onMediaError", "(III)V");
            // The array length must match the three parameters in the signature.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod  (Handle, id_onMediaError_III, __args);
        }

        static Delegate cb_onMediaPause_I;
        private IntPtr id_onMediaPause_I;
        
        private static Delegate GetOnMediaPause_IHandler ()
        {
            if (cb_onMediaPause_I == null)
                cb_onMediaPause_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMediaPause_I);
            return cb_onMediaPause_I;
        }
        
        /// <summary>
        /// Forwards a Java onMediaPause call to the managed implementation.
        /// </summary>
        static void n_OnMediaPause_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnMediaPause (p0);
        }
        
        public unsafe void OnMediaPause (int p0)
        {
            // The cached ID is specific to this instance's class_ref.
            if (id_onMediaPause_I == IntPtr.Zero)
                id_onMediaPause_I = JNIEnv.GetMethodID (class_ref, "onMediaPause", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_onMediaPause_I, __args);
        }

        static Delegate cb_onMediaProgress_II;
        private IntPtr id_onMediaProgress_II;
        
        private static Delegate GetOnMediaProgress_IIHandler ()
        {
            if (cb_onMediaProgress_II == null)
                cb_onMediaProgress_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_OnMediaProgress_II);
            return cb_onMediaProgress_II;
        }
        
        /// <summary>
        /// Forwards both progress ints unchanged and in order.
        /// </summary>
        static void n_OnMediaProgress_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnMediaProgress (p0, p1);
        }
        
        public unsafe void OnMediaProgress (int p0, int p1)
        {
            // "(II)V" is two int parameters and a void return.
            if (id_onMediaProgress_II == IntPtr.Zero)
                id_onMediaProgress_II = JNIEnv.GetMethodID (class_ref, "onMediaProgress", "(II)V");
            // Two slots, p0 then p1, matching the Java parameter order.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (Handle, id_onMediaProgress_II, __args);
        }

        static Delegate cb_onMediaStart_I;
        private IntPtr id_onMediaStart_I;
        
        private static Delegate GetOnMediaStart_IHandler ()
        {
            if (cb_onMediaStart_I == null)
                cb_onMediaStart_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMediaStart_I);
            return cb_onMediaStart_I;
        }
        
        /// <summary>
        /// Forwards a Java onMediaStart call to the managed implementation.
        /// </summary>
        static void n_OnMediaStart_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnMediaStart (p0);
        }
        
        public unsafe void OnMediaStart (int p0)
        {
            // The ID is looked up once, then CallVoidMethod passes the single int.
            if (id_onMediaStart_I == IntPtr.Zero)
                id_onMediaStart_I = JNIEnv.GetMethodID (class_ref, "onMediaStart", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_onMediaStart_I, __args);
        }

        static Delegate cb_onMediaStop_I;
        private IntPtr id_onMediaStop_I;
        
        private static Delegate GetOnMediaStop_IHandler ()
        {
            if (cb_onMediaStop_I == null)
                cb_onMediaStop_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnMediaStop_I);
            return cb_onMediaStop_I;
        }
        
        /// <summary>
        /// Forwards a Java onMediaStop call to the managed implementation.
        /// </summary>
        static void n_OnMediaStop_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnMediaStop (p0);
        }
        
        public unsafe void OnMediaStop (int p0)
        {
            // The same one-int lookup and call pattern as the other single-argument methods.
            if (id_onMediaStop_I == IntPtr.Zero)
                id_onMediaStop_I = JNIEnv.GetMethodID (class_ref, "onMediaStop", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_onMediaStop_I, __args);
        }
        
        /// <summary>
        /// Peer metadata for the Java interface. It supplies java_class_ref, JniPeerMembers and
        /// ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/instreamad/InstreamMediaStateListener", typeof (IInstreamMediaStateListenerInvoker));
    }
}
