/*
 * Wraps a Java object of class com/galvorio/torrelio/ads/eu as a managed peer so C# code can
 * obtain one. The static _members table supplies the Java class handle for class_ref and
 * ThresholdClass, the managed type for ThresholdType, and the static call made by Code().
 * Instances are never built from C#: the runtime uses the protected constructor to wrap references
 * that come back from Java.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Java.Interop;
namespace Galvorio.Torrelio.Ads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='eu']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/eu", DoNotGenerateAcw=true)]
	public class AdCodeProvider : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class "com/galvorio/torrelio/ads/eu", resolved through _members.
		/// DoNotGenerateAcw means no Java-side class is generated for this type, so it only wraps
		/// objects created in Java.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Mirroring Java API naming conventions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands base-class code the shared member table, so method and field lookups made
			// through the peer resolve against eu.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Mirroring Java API naming conventions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Mirroring Java API naming conventions.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference; transfer tells the base class
		/// whether to take over, copy or leave the passed handle.
		/// </summary>
		protected AdCodeProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/class[@name='eu']/method[@name='Code' and count(parameter)=0]"
		[Register ("Code", "()Lcom/galvorio/torrelio/ads/eu;", "")]
		public static unsafe global::Galvorio.Torrelio.Ads.AdCodeProvider Code ()
		{
			// Calls the static Java method Code with descriptor ()Lcom/galvorio/torrelio/ads/eu;
			// and wraps the result. TransferLocalRef hands the returned local reference to
			// GetObject, which frees it once the peer holds its own reference, so callers must not
			// delete it. A null Java result gives a null wrapper.
			return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.AdCodeProvider> (_members.StaticMethods.InvokeObjectMethod ("Code.()Lcom/galvorio/torrelio/ads/eu;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Set when the type is initialized; class_ref, the threshold properties and Code all read
		/// it, and its class name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/galvorio/torrelio/ads/eu", typeof (AdCodeProvider));

	}
}
