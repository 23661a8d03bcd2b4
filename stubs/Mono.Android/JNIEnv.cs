// Stand-in for Mono.Android's Android.Runtime.JNIEnv (not the real runtime): it starts a desktop
// JVM (libjvm.so) in this process through the JNI invocation API and makes the raw JNI calls that
// the bindings and the rest of this stand-in need. The process must run with
// DOTNET_EnableAlternateStackCheck=1, or the first NullReferenceException after the JVM starts
// kills it.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime {

	public static unsafe class JNIEnv {

		const int Version = 0x00010008;
		const string ProxyClass = "mono/android/PeerProxy";

		static readonly IntPtr vm;
		[ThreadStatic] static IntPtr env;

		/// <summary>
		/// Mono.Android's JNIEnv works inside the runtime an Android app already runs and creates
		/// no VM. In this stub, the type initializer creates the JVM, binds PeerProxy.invoke to
		/// managed dispatch and passes every loaded and later-loaded assembly to
		/// TypeManager.AssemblyLoaded, so the first use of any member starts Java.
		/// </summary>
		static JNIEnv ()
		{
			IntPtr libjvm = NativeLibrary.Load (FindLibJvm ());
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, InitArgs*, int>) NativeLibrary.GetExport (libjvm, "JNI_CreateJavaVM");
			string classPath = typeof (JNIEnv).Assembly.GetCustomAttributes<AssemblyMetadataAttribute> ().First (a => a.Key == "JavaClassPath").Value;
			IntPtr* options = stackalloc IntPtr [4] {
				Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + classPath), IntPtr.Zero,
				Marshal.StringToCoTaskMemUTF8 ("-Xrs"), IntPtr.Zero,
			};
			var args = new InitArgs { Version = Version, OptionCount = 2, Options = options };
			IntPtr newVm, newEnv;
			int result = create (&newVm, &newEnv, &args);
			if (result != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed with " + result);
			vm = newVm;
			env = newEnv;

			// PeerProxy.invoke is how Java reaches managed implementations of Java interfaces.
			IntPtr proxy = FindClass (ProxyClass);
			IntPtr* method = stackalloc IntPtr [3] {
				Marshal.StringToCoTaskMemUTF8 ("invoke"),
				Marshal.StringToCoTaskMemUTF8 ("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;"),
				(IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Java.Interop.TypeManager.Dispatch,
			};
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Fn (215)) (env, proxy, method, 1);
			Check ();
			DeleteLocalRef (proxy);

			// As the host does at start-up: each assembly registers its Java packages.
			AppDomain.CurrentDomain.AssemblyLoad += (s, e) => Java.Interop.TypeManager.AssemblyLoaded (e.LoadedAssembly);
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
				Java.Interop.TypeManager.AssemblyLoaded (assembly);
		}

		struct InitArgs {
			public int Version;
			public int OptionCount;
			public IntPtr* Options;
			public byte IgnoreUnrecognized;
		}

		static string FindLibJvm ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')
					.Select (dir => Path.Combine (dir, "java")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("Neither JAVA_HOME nor java on PATH: install a JDK.");
				string real = File.ResolveLinkTarget (java, true)?.FullName ?? java;
				home = Path.GetDirectoryName (Path.GetDirectoryName (real));
			}
			return Path.Combine (home, "lib", "server", "libjvm.so");
		}

		/// <summary>The JNIEnv of this thread: a thread that the JVM does not know yet is attached.</summary>
		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					IntPtr* invoke = *(IntPtr**) vm;
					IntPtr e;
					if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>) invoke [6]) (vm, &e, Version) != 0 &&
							((delegate* unmanaged<IntPtr, IntPtr*, void*, int>) invoke [7]) (vm, &e, null) != 0)
						throw new InvalidOperationException ("Cannot attach this thread to the JVM.");
					env = e;
				}
				return env;
			}
		}

		static IntPtr Fn (int index) => (*(IntPtr**) Env) [index];

		/// <summary>Turns a pending Java exception into a managed one.</summary>
		static void Check ()
		{
			if (((delegate* unmanaged<IntPtr, byte>) Fn (228)) (Env) == 0)
				return;
			IntPtr throwable = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (15)) (Env);
			((delegate* unmanaged<IntPtr, void>) Fn (17)) (Env);
			// The pending Java exception is cleared and replaced by a plain Java.Lang.Throwable
			// that carries only its toString() text, so callers cannot catch it by its bound Java
			// type; Mono.Android instead raises the managed peer of the thrown Java object.
			string message = ToJavaString (throwable);
			DeleteLocalRef (throwable);
			throw new Java.Lang.Throwable (message);
		}

		static readonly ConcurrentDictionary<string, IntPtr> classes = new ();
		static readonly ConcurrentDictionary<string, IntPtr> methods = new ();

		/// <summary>A class that the stand-in itself uses, kept as a global ref.</summary>
		internal static IntPtr Class (string name)
		{
			return classes.GetOrAdd (name, _ => {
				IntPtr local = FindClass (name);
				IntPtr klass = NewGlobalRef (local);
				DeleteLocalRef (local);
				return klass;
			});
		}

		/// <summary>A method that the stand-in itself calls, with its class.</summary>
		internal static (IntPtr Class, IntPtr Id) Method (string className, string name, string signature, bool isStatic = false)
		{
			IntPtr klass = Class (className);
			return (klass, methods.GetOrAdd (className + "." + name + signature,
					_ => isStatic ? GetStaticMethodID (klass, name, signature) : GetMethodID (klass, name, signature)));
		}

		static byte[] Utf8 (string value) => Encoding.UTF8.GetBytes (value + "\0");

		internal static IntPtr FindClass (string name)
		{
			fixed (byte* n = Utf8 (name)) {
				IntPtr result = ((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn (6)) (Env, n);
				Check ();
				return result;
			}
		}

		internal static IntPtr GetSuperclass (IntPtr klass) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (10)) (Env, klass);

		internal static void ThrowNew (string className, string message)
		{
			IntPtr klass = FindClass (className);
			fixed (byte* m = Utf8 (message))
				((delegate* unmanaged<IntPtr, IntPtr, byte*, int>) Fn (14)) (Env, klass, m);
			DeleteLocalRef (klass);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (21)) (Env, jobject);

		public static void DeleteGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (22)) (Env, jobject);

		public static void DeleteLocalRef (IntPtr jobject)
		{
			if (jobject != IntPtr.Zero)
				((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (23)) (Env, jobject);
		}

		/// <summary>Frees a reference that a caller handed over with transfer.</summary>
		internal static void DeleteRef (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteGlobalRef (handle);
		}

		internal static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (24)) (Env, a, b) != 0;

		internal static IntPtr AllocObject (IntPtr klass)
		{
			IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (27)) (Env, klass);
			Check ();
			return result;
		}

		internal static IntPtr NewObject (IntPtr klass, IntPtr ctor, void* args)
		{
			IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, IntPtr>) Fn (30)) (Env, klass, ctor, args);
			Check ();
			return result;
		}

		/// <summary>A new Java object of the named class, built by its constructor with that signature.</summary>
		public static IntPtr CreateInstance (string jniClassName, string signature)
		{
			IntPtr klass = FindClass (jniClassName);
			try {
				// No argument values are passed, so this works only for a constructor whose
				// signature takes none, such as ()V; Mono.Android's CreateInstance also takes the
				// constructor arguments.
				return NewObject (klass, GetMethodID (klass, "<init>", signature), null);
			} finally {
				DeleteLocalRef (klass);
			}
		}

		public static IntPtr GetObjectClass (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (31)) (Env, jobject);

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (32)) (Env, jobject, jclass) != 0;

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature)) {
				IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn (33)) (Env, kls, n, s);
				Check ();
				return result;
			}
		}

		internal static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature)) {
				IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn (113)) (Env, kls, n, s);
				Check ();
				return result;
			}
		}

		internal static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, void* args)
		{
			IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, IntPtr>) Fn (36)) (Env, jobject, jmethod, args);
			Check ();
			return result;
		}

		internal static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, void* args)
		{
			byte result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, byte>) Fn (39)) (Env, jobject, jmethod, args);
			Check ();
			return result != 0;
		}

		internal static int CallIntMethod (IntPtr jobject, IntPtr jmethod)
		{
			int result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, int>) Fn (51)) (Env, jobject, jmethod, null);
			Check ();
			return result;
		}

		internal static long CallLongMethod (IntPtr jobject, IntPtr jmethod)
		{
			long result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, long>) Fn (54)) (Env, jobject, jmethod, null);
			Check ();
			return result;
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, void>) Fn (63)) (Env, jobject, jmethod, parms);
			Check ();
		}

		internal static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, void* args)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void*, void>) Fn (93)) (Env, jobject, jclass, jmethod, args);
			Check ();
		}

		internal static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, void* args)
		{
			IntPtr result = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void*, IntPtr>) Fn (116)) (Env, jclass, jmethod, args);
			Check ();
			return result;
		}

		/// <summary>System.identityHashCode: the key of the peer table.</summary>
		internal static int IdentityHashCode (IntPtr jobject)
		{
			var m = Method ("java/lang/System", "identityHashCode", "(Ljava/lang/Object;)I", true);
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr*, int>) Fn (131)) (Env, m.Class, m.Id, &jobject);
		}

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text) {
				IntPtr result = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn (163)) (Env, chars, text.Length);
				Check ();
				return result;
			}
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			int length = ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (164)) (Env, value);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>) Fn (165)) (Env, value, null);
			string result = new string (chars, 0, length);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) Fn (166)) (Env, value, chars);
			DeleteRef (value, transfer);
			return result;
		}

		internal static IntPtr NewObjectArray (int length, IntPtr elementClass)
		{
			IntPtr result = ((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Fn (172)) (Env, length, elementClass, IntPtr.Zero);
			Check ();
			return result;
		}

		internal static IntPtr GetObjectArrayElement (IntPtr array, int index) => ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (173)) (Env, array, index);

		internal static void SetObjectArrayElement (IntPtr array, int index, IntPtr value) => ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Fn (174)) (Env, array, index, value);

		/// <summary>Java's toString() of an object, or null for a null reference.</summary>
		internal static string ToJavaString (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return null;
			return GetString (CallObjectMethod (jobject, Method ("java/lang/Object", "toString", "()Ljava/lang/String;").Id, null), JniHandleOwnership.TransferLocalRef);
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			IntPtr klass = GetObjectClass (jobject);
			try {
				return GetClassName (klass);
			} finally {
				DeleteLocalRef (klass);
			}
		}

		/// <summary>Class.getName(), such as com.galvorio.torrelio.ads.eu.</summary>
		internal static string GetClassName (IntPtr klass)
		{
			return GetString (CallObjectMethod (klass, Method ("java/lang/Class", "getName", "()Ljava/lang/String;").Id, null), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Java peer of a managed implementor named by its Register attribute: a Proxy over the Java
		/// interfaces of its managed interfaces.
		/// </summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature)
		{
			// The signature is ignored and no object of the class jniClassName is made: the result
			// is a proxy over the Java interfaces of the managed type registered under that name,
			// whereas Mono.Android creates an object of the named Java class itself.
			Type implementor = Java.Interop.TypeManager.GetRegisteredType (jniClassName)
				?? throw new NotSupportedException ("No managed type is registered as " + jniClassName);
			return CreateProxy (implementor);
		}

		/// <summary>A proxy has no Java constructor to run.</summary>
		public static void FinishCreateInstance (IntPtr instance, string signature)
		{
		}

		internal static IntPtr CreateProxy (Type type)
		{
			string[] interfaces = type.GetInterfaces ()
				.Select (i => i.GetCustomAttribute<RegisterAttribute> (false)?.Name)
				.Where (name => name != null)
				.ToArray ();
			var create = Method (ProxyClass, "create", "([Ljava/lang/String;)Ljava/lang/Object;", true);
			IntPtr names = NewStringArray (interfaces);
			try {
				return CallStaticObjectMethod (create.Class, create.Id, &names);
			} finally {
				DeleteLocalRef (names);
			}
		}

		static readonly ConcurrentDictionary<Type, IntPtr> callableWrappers = new ();

		/// <summary>
		/// The Java class of a managed subclass of the bound class baseClass, written once per type:
		/// it overrides the bound void methods that the type overrides, so Java's calls reach them.
		/// </summary>
		internal static IntPtr GetCallableWrapper (Type type, string baseClass, string constructorSignature)
		{
			return callableWrappers.GetOrAdd (type, _ => {
				// Only overrides whose JNI signature ends in )V go into the wrapper, so a Java
				// call to a non-void override still runs the bound Java method; the Java callable
				// wrappers that Mono.Android builds for an app also cover non-void overrides.
				string[] overrides = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where (m => !Java.Interop.TypeManager.IsBinding (m.DeclaringType))
					.Select (m => m.GetBaseDefinition ().GetCustomAttribute<RegisterAttribute> (false))
					.Where (r => r?.Signature != null && r.Signature.EndsWith (")V", StringComparison.Ordinal))
					.Select (r => r.Name + r.Signature)
					.ToArray ();
				string simpleName = type.FullName.Substring (type.Namespace == null ? 0 : type.Namespace.Length + 1).Replace ('+', '_');
				string javaName = type.Namespace == null ? simpleName : type.Namespace.ToLowerInvariant () + "." + simpleName;
				var define = Method ("mono/android/CallableWrappers", "define", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;)Ljava/lang/Class;", true);
				IntPtr* args = stackalloc IntPtr [4] { NewString (javaName), NewString (baseClass), NewString (constructorSignature), NewStringArray (overrides) };
				try {
					IntPtr klass = CallStaticObjectMethod (define.Class, define.Id, args);
					IntPtr global = NewGlobalRef (klass);
					DeleteLocalRef (klass);
					return global;
				} finally {
					for (int i = 0; i < 4; i++)
						DeleteLocalRef (args [i]);
				}
			});
		}

		static IntPtr NewStringArray (string[] values)
		{
			IntPtr array = NewObjectArray (values.Length, Class ("java/lang/String"));
			for (int i = 0; i < values.Length; i++) {
				IntPtr value = NewString (values [i]);
				SetObjectArrayElement (array, i, value);
				DeleteLocalRef (value);
			}
			return array;
		}
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	/// <summary>One JNI argument (a C jvalue union).</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] int i;
		[FieldOffset (0)] IntPtr l;

		/// <summary>
		/// This stub has constructors only for int and object references; Mono.Android's JValue
		/// also has constructors for bool, byte, char, short, long, float, double and IJavaObject.
		/// </summary>
		public JValue (int value) : this () { i = value; }
		public JValue (IntPtr value) : this () { l = value; }
	}

	/// <summary>
	/// CreateDelegate returns dlg unchanged here, while Mono.Android's returns a wrapping delegate
	/// of the same type that catches managed exceptions.
	/// </summary>
	public static class JNINativeWrapper {
		/// <summary>The stand-in's dispatch already hands exceptions back to Java.</summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}
}
