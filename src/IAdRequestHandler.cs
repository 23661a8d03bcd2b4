/*
 * Exposes the Java interface com/galvorio/torrelio/ads/mr to C# as IAdRequestHandler, an interface
 * with no callable members. IAdRequestHandlerInvoker, named by the interface's Register attribute,
 * wraps Java objects that implement mr. Construction validates the handle and then pins the
 * object's concrete class with a global reference, and Dispose deletes that reference and zeroes
 * it before calling the base Dispose.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Java.Interop;
namespace Galvorio.Torrelio.Ads {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mr']"
	[Register ("com/galvorio/torrelio/ads/mr", "", "Galvorio.Torrelio.Ads.IAdRequestHandlerInvoker")]
	public partial interface IAdRequestHandler : IJavaObject, IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mr']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/mr", DoNotGenerateAcw=true)]
	internal class IAdRequestHandlerInvoker : global::Java.Lang.Object, IAdRequestHandler {
		/// <summary>
		/// Holds the object's own class as a global reference, read by ThresholdClass; this
		/// instance owns it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				// Resolved from _members, so it names the interface mr, unlike class_ref, which
				// names the implementing class.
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

		public static new IAdRequestHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns an existing managed peer for the handle if one is registered.
			return global::Java.Lang.Object.GetObject<IAdRequestHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate is evaluated before the base constructor runs, so an object that does not
			// implement mr fails with InvalidCastException and no peer is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galvorio.torrelio.ads.mr"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only a non-zero reference and then clearing it means repeated Dispose calls
			// free the class reference once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAdRequestHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass would become invalid after the current
			// native frame returns, hence the global copy before the local is released.
			IntPtr class_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_ref);
			JNIEnv.DeleteLocalRef (class_ref);
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/ads/mr", typeof (IAdRequestHandlerInvoker));

	}
}
