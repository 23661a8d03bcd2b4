/*
 * Managed peer for a Java class whose overloaded Code methods, its V method (exposed as Dispatch)
 * and its two-argument constructor are reached through JNI. Each method comes in three parts. A
 * virtual managed method packs its arguments and invokes the Java method by its name-and-signature
 * key through the shared _members. A static n_ method, which Java reaches, finds the managed peer
 * and calls that virtual method. A Get...Handler method, named in the Register attribute, builds
 * and caches the delegate for the n_ method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Content;
using Android.Runtime;
using Galvorio.Openalliance.Ad.Inter.Data;
using Java.Interop;

namespace Galvorio.Torrelio.Ads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']"
	[Register ("com/galvorio/torrelio/ads/iw", DoNotGenerateAcw=true)]
	public class AdCallbackBridge : global::Java.Lang.Object {

		/// <summary>
		/// Managed peer for the Java class com/galvorio/torrelio/ads/iw. DoNotGenerateAcw means no
		/// Java wrapper is generated for this type itself. Java tells the Code overloads apart only
		/// by their JNI signatures.
		/// </summary>
		static Delegate cb_Code;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshaling delegate for n_Code on first request and reuses it afterwards;
		/// this method's name must match the third Register argument on Code().
		/// </summary>
		static Delegate GetCodeHandler ()
		{
			if (cb_Code == null)
				cb_Code = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Code);
			return cb_Code;
		}

		/// <summary>
		/// Entry point from Java: it resolves the managed peer for native__this without taking
		/// ownership of the reference and calls the virtual Code(), so an override receives the
		/// call.
		/// </summary>
		static void n_Code (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Ads.AdCallbackBridge __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCallbackBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Code ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/method[@name='Code' and count(parameter)=0]"
		[Register ("Code", "()V", "GetCodeHandler")]
		public virtual unsafe void Code ()
		{
			// The key combines the Java method name and JNI signature; InvokeVirtualVoidMethod
			// uses it to find the method ID.
			const string __id = "Code.()V";

			// The argument pointer is null because the Java method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_Code_Z;
#pragma warning disable 0169
		static Delegate GetCode_ZHandler ()
		{
			if (cb_Code_Z == null)
				cb_Code_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Code_Z);
			return cb_Code_Z;
		}

		static void n_Code_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Galvorio.Torrelio.Ads.AdCallbackBridge __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCallbackBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Code (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/method[@name='Code' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("Code", "(Z)V", "GetCode_ZHandler")]
		public virtual unsafe void Code (bool p0)
		{
			const string __id = "Code.(Z)V";

			// One slot per Java parameter; stackalloc keeps the argument array on the stack for
			// the duration of the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_Code_Lcom_galvorio_openalliance_ad_inter_data_m_;
#pragma warning disable 0169
		static Delegate GetCode_Lcom_galvorio_openalliance_ad_inter_data_m_Handler ()
		{
			if (cb_Code_Lcom_galvorio_openalliance_ad_inter_data_m_ == null)
				cb_Code_Lcom_galvorio_openalliance_ad_inter_data_m_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Code_Lcom_galvorio_openalliance_ad_inter_data_m_);
			return cb_Code_Lcom_galvorio_openalliance_ad_inter_data_m_;
		}

		static void n_Code_Lcom_galvorio_openalliance_ad_inter_data_m_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Ads.AdCallbackBridge __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCallbackBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the argument to a managed AdDataEntry without taking ownership of the
			// caller's local reference.
			global::Galvorio.Openalliance.Ad.Inter.Data.AdDataEntry p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Openalliance.Ad.Inter.Data.AdDataEntry> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Code (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/method[@name='Code' and count(parameter)=1 and parameter[1][@type='com.galvorio.openalliance.ad.inter.data.m']]"
		[Register ("Code", "(Lcom/galvorio/openalliance/ad/inter/data/m;)V", "GetCode_Lcom_galvorio_openalliance_ad_inter_data_m_Handler")]
		public virtual unsafe void Code (global::Galvorio.Openalliance.Ad.Inter.Data.AdDataEntry p0)
		{
			const string __id = "Code.(Lcom/galvorio/openalliance/ad/inter/data/m;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent as a null Java reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the call returns, so its Java object cannot be released
				// while its raw handle is in use.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_Code_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCode_Ljava_lang_String_Handler ()
		{
			if (cb_Code_Ljava_lang_String_ == null)
				cb_Code_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Code_Ljava_lang_String_);
			return cb_Code_Ljava_lang_String_;
		}

		static void n_Code_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galvorio.Torrelio.Ads.AdCallbackBridge __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCallbackBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; the caller keeps ownership of
			// native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Code (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/method[@name='Code' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Code", "(Ljava/lang/String;)V", "GetCode_Ljava_lang_String_Handler")]
		public virtual unsafe void Code (string p0)
		{
			const string __id = "Code.(Ljava/lang/String;)V";

			// Creates a Java string as a local reference, which the finally block deletes even if
			// the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_Code_JI;
#pragma warning disable 0169
		static Delegate GetCode_JIHandler ()
		{
			if (cb_Code_JI == null)
				cb_Code_JI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJI_V) n_Code_JI);
			return cb_Code_JI;
		}

		/// <summary>
		/// JNI passes the Java long as a 64-bit long and the int unchanged, matching the (JI)V
		/// signature.
		/// </summary>
		static void n_Code_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			global::Galvorio.Torrelio.Ads.AdCallbackBridge __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCallbackBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Code (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/method[@name='Code' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		[Register ("Code", "(JI)V", "GetCode_JIHandler")]
		public virtual unsafe void Code (long p0, int p1)
		{
			const string __id = "Code.(JI)V";

			// Two slots for the long and the int, in the order of the (JI)V signature; swapping
			// them would mismatch the Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_Code_JILjava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetCode_JILjava_lang_Integer_Handler ()
		{
			if (cb_Code_JILjava_lang_Integer_ == null)
				cb_Code_JILjava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJIL_V) n_Code_JILjava_lang_Integer_);
			return cb_Code_JILjava_lang_Integer_;
		}

		static void n_Code_JILjava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, long p0, int p1, IntPtr native_p2)
		{
			global::Galvorio.Torrelio.Ads.AdCallbackBridge __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCallbackBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boxed Integer arrives as an object reference and is resolved to a
			// Java.Lang.Integer peer; it is not unboxed to an int.
			global::Java.Lang.Integer p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Code (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/method[@name='Code' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Integer']]"
		[Register ("Code", "(JILjava/lang/Integer;)V", "GetCode_JILjava_lang_Integer_Handler")]
		public virtual unsafe void Code (long p0, int p1, global::Java.Lang.Integer p2)
		{
			const string __id = "Code.(JILjava/lang/Integer;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// A null Integer is passed as a null Java reference, and p2 is kept alive in the
				// finally block while its handle is in use.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : p2.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p2);
			}
		}

		static Delegate cb_Dispatch;
#pragma warning disable 0169
		static Delegate GetDispatchHandler ()
		{
			if (cb_Dispatch == null)
				cb_Dispatch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispatch);
			return cb_Dispatch;
		}

		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Galvorio.Torrelio.Ads.AdCallbackBridge __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCallbackBridge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/method[@name='V' and count(parameter)=0]"
		[Register ("V", "()V", "GetDispatchHandler")]
		public virtual unsafe void Dispatch ()
		{
			// The key uses the Java name V, not Dispatch, because lookups go by the Java method
			// name and signature.
			const string __id = "V.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='iw']/constructor[@name='iw' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.galvorio.torrelio.ads.mr']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/galvorio/torrelio/ads/mr;)V", "")]
		public unsafe AdCallbackBridge (global::Android.Content.Context p0, global::Galvorio.Torrelio.Ads.IAdRequestHandler p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached to this peer, the constructor stops here so
			// that no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// The handler is cast to Java.Lang.Object to reach its Handle, so the
				// IAdRequestHandler passed in must be a Java-backed object.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// StartCreateInstance allocates the Java object for GetType(), so a subclass is
				// created as its own Java class. The handle is stored next, and
				// FinishCreateInstance then runs the Java constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/galvorio/torrelio/ads/mr;)V", GetType (), __args);
				// This peer takes ownership of the local reference returned by
				// StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/galvorio/torrelio/ads/mr;)V", this, __args);
			} finally {
				// Both arguments stay reachable until construction finishes, because only their
				// raw handles were placed in __args.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Shared lookup table for the Java class's methods; every instance method above resolves
		/// through it by its key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/iw", typeof (AdCallbackBridge));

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
		/// Used when a peer is made for an existing Java object: javaReference is taken according
		/// to transfer, and no new Java object is built.
		/// </summary>
		protected AdCallbackBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
