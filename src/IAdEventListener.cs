/*
 * Exposes the Java interface com/galvorio/torrelio/ads/my to C# as IAdEventListener, which
 * declares no callable members. Its Register attribute names IAdEventListenerInvoker, the class
 * used to wrap Java objects that implement my. The invoker's constructor first checks the handle
 * with Validate, then keeps a global reference to the object's concrete Java class; Dispose
 * releases that reference before the base peer is torn down.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Java.Interop;
namespace Galvorio.Torrelio.Ads {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='my']"
	[Register ("com/galvorio/torrelio/ads/my", "", "Galvorio.Torrelio.Ads.IAdEventListenerInvoker")]
	public partial interface IAdEventListener : IJavaObject, IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='my']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/my", DoNotGenerateAcw=true)]
	internal class IAdEventListenerInvoker : global::Java.Lang.Object, IAdEventListener {
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, not to the interface; owned
		/// by this instance and zero after Dispose.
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

		/// <summary>
		/// Turns a raw handle into the managed interface, reusing a registered peer when there is
		/// one.
		/// </summary>
		public static new IAdEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAdEventListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor argument, so a handle that is not an instance of my
			// throws InvalidCastException before any peer is created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.my"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset make a second Dispose call skip the delete, so the global
			// reference is freed once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAdEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that lapses when the current JNI frame ends;
			// it is promoted to a global one and the local one freed right away.
			IntPtr class_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_ref);
			JNIEnv.DeleteLocalRef (class_ref);
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/ads/my", typeof (IAdEventListenerInvoker));
	}
}
