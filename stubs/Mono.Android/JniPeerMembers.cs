// Stand-in for Java.Interop's peer members (not the real library): resolves the Java class of a
// binding and makes its calls into Java from encoded members such as "Code.(JI)V".
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {

	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	/// <summary>One JNI argument (a C jvalue union).</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value ? (byte) 1 : (byte) 0; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
	}

	public sealed class JniType {
		internal JniType (string jniName)
		{
			PeerReference = new JniObjectReference (JNIEnv.Class (jniName));
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {

		readonly string jniPeerTypeName;
		JniType jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			this.jniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
		}

		/// <summary>The Java class, looked up on first use.</summary>
		public JniType JniPeerType {
			get {
				if (jniPeerType == null)
					jniPeerType = new JniType (jniPeerTypeName);
				return jniPeerType;
			}
		}

		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		IntPtr Class => JniPeerType.PeerReference.Handle;

		/// <summary>Method ids by encoded member "name.(signature)R", looked up once.</summary>
		static IntPtr GetMethodId (ConcurrentDictionary<string, IntPtr> ids, string encodedMember, Func<string, string, IntPtr> lookup)
		{
			return ids.GetOrAdd (encodedMember, member => {
				int dot = member.IndexOf (".(", StringComparison.Ordinal);
				return lookup (member.Substring (0, dot), member.Substring (dot + 1));
			});
		}

		public sealed unsafe class JniInstanceMethods {
			readonly JniPeerMembers members;
			readonly ConcurrentDictionary<string, IntPtr> ids = new ();

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			IntPtr Id (string encodedMember) => GetMethodId (ids, encodedMember, (name, signature) => JNIEnv.GetMethodID (members.Class, name, signature));

			/// <summary>On a managed subclass the call is non-virtual, so that its override can call base.</summary>
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				if (TypeManager.IsBinding (self.GetType ()))
					JNIEnv.CallVoidMethod (self.PeerReference.Handle, Id (encodedMember), (JValue*) parameters);
				else
					JNIEnv.CallNonvirtualVoidMethod (self.PeerReference.Handle, members.Class, Id (encodedMember), parameters);
			}

			/// <summary>
			/// This stub always makes a virtual call here, as it does in InvokeVirtualObjectMethod
			/// below. Java.Interop's InvokeVirtual methods instead call non-virtually when the
			/// instance is a managed subclass, as InvokeVirtualVoidMethod above does with its
			/// IsBinding test.
			/// </summary>
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return JNIEnv.CallBooleanMethod (self.PeerReference.Handle, Id (encodedMember), parameters);
			}

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return new JniObjectReference (JNIEnv.CallObjectMethod (self.PeerReference.Handle, Id (encodedMember), parameters));
			}

			/// <summary>
			/// Allocates the Java object, of the callable wrapper's class for a managed subclass;
			/// FinishCreateInstance runs its constructor once the managed peer holds the handle.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				IntPtr klass = declaringType == members.ManagedPeerType ? members.Class : JNIEnv.GetCallableWrapper (declaringType, members.jniPeerTypeName, constructorSignature);
				return new JniObjectReference (JNIEnv.AllocObject (klass));
			}

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JNIEnv.CallNonvirtualVoidMethod (self.PeerReference.Handle, members.Class, Id ("<init>." + constructorSignature), parameters);
			}
		}

		public sealed unsafe class JniStaticMethods {
			readonly JniPeerMembers members;
			readonly ConcurrentDictionary<string, IntPtr> ids = new ();

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				IntPtr id = GetMethodId (ids, encodedMember, (name, signature) => JNIEnv.GetStaticMethodID (members.Class, name, signature));
				return new JniObjectReference (JNIEnv.CallStaticObjectMethod (members.Class, id, parameters));
			}
		}
	}
}

namespace Android.Runtime {

	public class XAPeerMembers : Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}
}
