// Stand-in for Mono.Android's Java.Lang types (not the real runtime): a managed peer holds a global
// reference to its Java object and is kept in a peer table, so that the same Java object always
// comes back as the same managed object.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable {

		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>Peers by System.identityHashCode of their Java object; Java's threads reach it too.</summary>
		static readonly Dictionary<int, List<Object>> peers = new ();

		int identity;

		/// <summary>
		/// A managed implementation of Java interfaces (a type that is not a binding) gets a Java
		/// proxy as its peer. A binding creates its own Java object.
		/// </summary>
		public Object ()
		{
			if (!TypeManager.IsBinding (GetType ()))
				SetHandle (JNIEnv.CreateProxy (GetType ()), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>Takes the reference as transfer says, keeps a global ref and registers the peer.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			identity = JNIEnv.IdentityHashCode (Handle);
			lock (peers) {
				if (!peers.TryGetValue (identity, out var list))
					peers [identity] = list = new List<Object> ();
				list.Add (this);
			}
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			lock (peers)
				peers [identity].Remove (this);
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public override string ToString () => JNIEnv.ToJavaString (Handle);

		/// <summary>The registered peer of the Java object that is a <paramref name="type"/>, if any.</summary>
		internal static Object PeekPeer (IntPtr handle, Type type)
		{
			int key = JNIEnv.IdentityHashCode (handle);
			lock (peers) {
				if (peers.TryGetValue (key, out var list))
					foreach (Object peer in list)
						if (type.IsInstanceOfType (peer) && JNIEnv.IsSameObject (peer.Handle, handle))
							return peer;
			}
			return null;
		}

		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			Object peer = PeekPeer (handle, type);
			if (peer == null)
				return TypeManager.CreatePeer (handle, transfer, type);
			JNIEnv.DeleteRef (handle, transfer);
			return peer;
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Integer", typeof (Integer));

		public override JniPeerMembers JniPeerMembers => _members;

		Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe Integer (int value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}
	}

	/// <summary>A Java exception that reached managed code; the message is Java's toString().</summary>
	public class Throwable : Exception {
		public Throwable (string message) : base (message)
		{
		}
	}
}
