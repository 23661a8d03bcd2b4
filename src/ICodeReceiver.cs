/*
 * Binds the Java interface com/galvorio/torrelio/ads/mx, whose six void methods each take one to
 * three ints, in both directions. C# calls go through ICodeReceiverInvoker, which looks up each
 * Java method ID once against the object's class reference and passes the ints in a
 * stack-allocated JValue array. Java calls into a C# implementation arrive at the static n_
 * methods, which the runtime finds through the Get…Handler names in the Register attributes; each
 * re-wraps the Java this reference and forwards to the managed method. Java names I, V and Z map
 * to SetIndex, SetValue and SetFlag, while Code is overloaded by arity.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Java.Interop;
namespace Galvorio.Torrelio.Ads {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']"
	[Register ("com/galvorio/torrelio/ads/mx", "", "Galvorio.Torrelio.Ads.ICodeReceiverInvoker")]
	public interface ICodeReceiver : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='I' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("I", "(I)V", "GetI_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetIndex (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='V' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("V", "(I)V", "GetV_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetValue (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Z' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("Z", "(I)V", "GetZ_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetFlag (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Code' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("Code", "(I)V", "GetCode_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
		void Code (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Code' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("Code", "(II)V", "GetCode_IIHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
		void Code (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Code' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("Code", "(III)V", "GetCode_IIIHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
		void Code (int p0, int p1, int p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/mx", DoNotGenerateAcw=true)]
	internal class ICodeReceiverInvoker : global::Java.Lang.Object, ICodeReceiver {
		/// <summary>
		/// Global reference to the wrapped object's concrete class; every GetMethodID call below
		/// resolves against it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Mirroring Java API naming conventions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Mirroring Java API naming conventions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Mirroring Java API naming conventions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new ICodeReceiver GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICodeReceiver> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor, so a handle that does not implement mx throws
			// InvalidCastException and no peer exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.mx"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Clearing after the delete lets Dispose run again without freeing the reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICodeReceiverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference from GetObjectClass is promoted to a global one, since the
			// method IDs are resolved later, outside the constructor's native frame.
			IntPtr class_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_ref);
			JNIEnv.DeleteLocalRef (class_ref);
		}

		/// <summary>
		/// Delegate for Java-to-C# calls of Code(I)V, shared by all instances and null until the
		/// runtime first asks for it.
		/// </summary>
		static Delegate cb_Code_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on ICodeReceiver.Code(int); CreateDelegate
		/// wraps n_Code_I so that a managed exception is handled at the JNI boundary instead of
		/// unwinding into Java.
		/// </summary>
		static Delegate GetCode_IHandler ()
		{
			if (cb_Code_I == null)
				cb_Code_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Code_I);
			return cb_Code_I;
		}

		static void n_Code_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer because native__this still belongs to the Java caller; the ! asserts
			// that GetObject returns a peer for it.
			global::Galvorio.Torrelio.Ads.ICodeReceiver __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.ICodeReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Code (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, zero until the first call; it is resolved against this object's
		/// class, so it is not shared between instances.
		/// </summary>
		IntPtr id_Code_I;
		public unsafe void Code (int p0)
		{
			if (id_Code_I == IntPtr.Zero)
				id_Code_I = JNIEnv.GetMethodID (class_ref, "Code", "(I)V");
			// The argument block lives on the stack for this call only, which is enough because
			// the Java call completes before the method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_Code_I, __args);
		}

		static Delegate cb_Code_II;
#pragma warning disable 0169
		static Delegate GetCode_IIHandler ()
		{
			if (cb_Code_II == null)
				cb_Code_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_Code_II);
			return cb_Code_II;
		}

		/// <summary>
		/// Same forwarding as n_Code_I, passing p0 and p1 in order to the two-argument Code.
		/// </summary>
		static void n_Code_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Galvorio.Torrelio.Ads.ICodeReceiver __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.ICodeReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Code (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_Code_II;
		public unsafe void Code (int p0, int p1)
		{
			// The descriptor (II)V picks the two-int method among the three Java methods named
			// Code; the name alone would be ambiguous.
			if (id_Code_II == IntPtr.Zero)
				id_Code_II = JNIEnv.GetMethodID (class_ref, "Code", "(II)V");
			// Slot order must follow Java parameter order: __args[0] is the first int, __args[1]
			// the second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_Code_II, __args);
		}

		static Delegate cb_Code_III;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_Code_III, following the same caching as the other handlers.
		/// </summary>
		static Delegate GetCode_IIIHandler ()
		{
			if (cb_Code_III == null)
				cb_Code_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_Code_III);
			return cb_Code_III;
		}

		static void n_Code_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Galvorio.Torrelio.Ads.ICodeReceiver __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.ICodeReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards all three ints unchanged, in the order Java passed them.
			__this.Code (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_Code_III;
		public unsafe void Code (int p0, int p1, int p2)
		{
			// Descriptor (III)V selects the three-int overload.
			if (id_Code_III == IntPtr.Zero)
				id_Code_III = JNIEnv.GetMethodID (class_ref, "Code", "(III)V");
			// Three slots for the three ints, in parameter order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_Code_III, __args);
		}

		static Delegate cb_I_I;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetIndex, so it must keep this exact name.
		/// </summary>
		static Delegate GetI_IHandler ()
		{
			if (cb_I_I == null)
				cb_I_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_I_I);
			return cb_I_I;
		}

		static void n_I_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galvorio.Torrelio.Ads.ICodeReceiver __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.ICodeReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java method is named I; this routes it to SetIndex on the managed
			// implementation.
			__this.SetIndex (p0);
		}
#pragma warning restore 0169

		IntPtr id_I_I;
		public unsafe void SetIndex (int p0)
		{
			if (id_I_I == IntPtr.Zero)
				id_I_I = JNIEnv.GetMethodID (class_ref, "I", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_I_I, __args);
		}

		static Delegate cb_V_I;
#pragma warning disable 0169
		static Delegate GetV_IHandler ()
		{
			if (cb_V_I == null)
				cb_V_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_V_I);
			return cb_V_I;
		}

		static void n_V_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galvorio.Torrelio.Ads.ICodeReceiver __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.ICodeReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java method V arrives here and goes to SetValue.
			__this.SetValue (p0);
		}
#pragma warning restore 0169

		IntPtr id_V_I;
		public unsafe void SetValue (int p0)
		{
			// Resolves Java name V with descriptor (I)V.
			if (id_V_I == IntPtr.Zero)
				id_V_I = JNIEnv.GetMethodID (class_ref, "V", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_V_I, __args);
		}

		static Delegate cb_Z_I;
#pragma warning disable 0169
		static Delegate GetZ_IHandler ()
		{
			if (cb_Z_I == null)
				cb_Z_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Z_I);
			return cb_Z_I;
		}

		static void n_Z_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galvorio.Torrelio.Ads.ICodeReceiver __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.ICodeReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java method Z arrives here and goes to SetFlag.
			__this.SetFlag (p0);
		}
#pragma warning restore 0169

		IntPtr id_Z_I;
		public unsafe void SetFlag (int p0)
		{
			// Descriptor (I)V, so SetFlag passes an int, not a boolean, to Java method Z.
			if (id_Z_I == IntPtr.Zero)
				id_Z_I = JNIEnv.GetMethodID (class_ref, "Z", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_Z_I, __args);
		}

		/// <summary>
		/// Its class name must match the Register attribute; java_class_ref and ThresholdType read
		/// it, and Validate uses it through java_class_ref.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/ads/mx", typeof (ICodeReceiverInvoker));
	}

}
