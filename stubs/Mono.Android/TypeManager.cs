// Stand-in for Mono.Android's Java.Interop.TypeManager (not the real runtime): maps Java classes to
// managed types, builds managed peers for Java objects, and dispatches calls that Java makes on the
// proxies of managed implementations and on the callable wrappers of managed subclasses to the
// bindings' n_... handlers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {

	public static unsafe class TypeManager {

		static readonly List<(string[] Packages, Converter<string, Type>[] Lookups)> packages = new ();
		static Dictionary<string, Type> registeredTypes;
		static readonly ConcurrentDictionary<MethodInfo, Delegate> handlers = new ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				TypeManager.packages.Add ((packages, lookups));
		}

		/// <summary>
		/// The managed name in the "javaName:ManagedName" entry for javaType, or null. A '/' in the
		/// managed name marks a nested type.
		/// </summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			string entry = mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal));
			return entry?.Substring (prefix.Length).Replace ('/', '+');
		}

		/// <summary>What the host does for each assembly it loads: run its __TypeRegistrations.</summary>
		internal static void AssemblyLoaded (Assembly assembly)
		{
			registeredTypes = null;
			if (!assembly.IsDynamic)
				assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
		}

		static Type GetJavaToManagedType (string jniName)
		{
			int slash = jniName.LastIndexOf ('/');
			string package = slash < 0 ? "" : jniName.Substring (0, slash);
			lock (packages) {
				foreach (var (names, lookups) in packages)
					for (int i = 0; i < names.Length; i++)
						if (names [i] == package && lookups [i] (jniName) is Type type)
							return type;
			}
			return GetRegisteredType (jniName);
		}

		/// <summary>The class that a Register attribute names jniName, in the assemblies that use this runtime.</summary>
		internal static Type GetRegisteredType (string jniName)
		{
			var types = registeredTypes;
			if (types == null) {
				types = new Dictionary<string, Type> ();
				Assembly runtime = typeof (TypeManager).Assembly;
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
					if (assembly.IsDynamic || (assembly != runtime && !assembly.GetReferencedAssemblies ().Any (n => n.Name == runtime.GetName ().Name)))
						continue;
					foreach (Type type in assembly.GetTypes ())
						if (type.IsClass && type.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute register)
							types.TryAdd (register.Name, type);
				}
				registeredTypes = types;
			}
			return types.GetValueOrDefault (jniName);
		}

		/// <summary>A binding wraps a Java class and creates its own Java objects.</summary>
		internal static bool IsBinding (Type type)
		{
			return type.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;
		}

		/// <summary>
		/// A new managed peer of the Java object: the first class up its Java hierarchy that maps to
		/// a <paramref name="target"/>, else, for an interface, the invoker that it names.
		/// </summary>
		internal static object CreatePeer (IntPtr handle, JniHandleOwnership transfer, Type target)
		{
			Type type = null;
			IntPtr klass = JNIEnv.GetObjectClass (handle);
			while (klass != IntPtr.Zero && type == null) {
				Type mapped = GetJavaToManagedType (JNIEnv.GetClassName (klass).Replace ('.', '/'));
				if (mapped != null && !mapped.IsAbstract && target.IsAssignableFrom (mapped))
					type = mapped;
				IntPtr super = JNIEnv.GetSuperclass (klass);
				JNIEnv.DeleteLocalRef (klass);
				klass = super;
			}
			JNIEnv.DeleteLocalRef (klass);
			if (type == null && target.IsInterface && target.GetCustomAttribute<RegisterAttribute> (false)?.Connector is string invoker)
				type = target.Assembly.GetType (invoker.Replace ('/', '+'));
			if (type == null)
				throw new NotSupportedException ("No managed type for Java class " + JNIEnv.GetClassNameFromInstance (handle) + " as " + target);
			ConstructorInfo ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new [] { typeof (IntPtr), typeof (JniHandleOwnership) });
			return ctor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null);
		}

		/// <summary>
		/// PeerProxy.invoke: Java called a method of a managed implementation's proxy or of a managed
		/// subclass's callable wrapper. The interface or bound class method with that Register name
		/// and signature leads to its connector's n_... handler. Exceptions go back to Java.
		/// </summary>
		[UnmanagedCallersOnly]
		internal static IntPtr Dispatch (IntPtr jnienv, IntPtr klass, IntPtr self, IntPtr name, IntPtr signature, IntPtr args)
		{
			try {
				string method = JNIEnv.GetString (name, JniHandleOwnership.DoNotTransfer);
				string jniSignature = JNIEnv.GetString (signature, JniHandleOwnership.DoNotTransfer);
				Lang.Object peer = Lang.Object.PeekPeer (self, typeof (Lang.Object))
					?? throw new InvalidOperationException ("No managed peer for " + JNIEnv.GetClassNameFromInstance (self));
				MethodInfo declared = peer.GetType ().GetInterfaces ().SelectMany (i => i.GetMethods ())
					.Concat (peer.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Select (m => m.GetBaseDefinition ()))
					.FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> () is RegisterAttribute r && r.Name == method && r.Signature == jniSignature)
					?? throw new MissingMethodException (peer.GetType () + " implements no Java method " + method + jniSignature);
				Delegate handler = handlers.GetOrAdd (declared, GetHandler);
				handler.Method.Invoke (handler.Target, BindingFlags.DoNotWrapExceptions, null, Arguments (jnienv, self, jniSignature, args), null);
			} catch (Exception e) {
				JNIEnv.ThrowNew ("java/lang/RuntimeException", e.ToString ());
			}
			return IntPtr.Zero;
		}

		/// <summary>Calls "GetXHandler:Type, Assembly", or GetXHandler of the declaring type when no type is named.</summary>
		static Delegate GetHandler (MethodInfo method)
		{
			string connector = method.GetCustomAttribute<RegisterAttribute> ().Connector;
			int colon = connector.IndexOf (':');
			Type type = colon < 0 ? method.DeclaringType : Type.GetType (connector.Substring (colon + 1).Replace ('/', '+'), true);
			string getter = colon < 0 ? connector : connector.Substring (0, colon);
			return (Delegate) type.GetMethod (getter, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
		}

		/// <summary>(jnienv, self, arguments...): I, J and Z unboxed, references as they came.</summary>
		static object[] Arguments (IntPtr jnienv, IntPtr self, string signature, IntPtr args)
		{
			var values = new List<object> { jnienv, self };
			for (int i = 1, n = 0; signature [i] != ')'; i++, n++) {
				IntPtr arg = JNIEnv.GetObjectArrayElement (args, n);
				switch (signature [i]) {
				case 'I':
					values.Add (JNIEnv.CallIntMethod (arg, JNIEnv.Method ("java/lang/Number", "intValue", "()I").Id));
					break;
				case 'J':
					values.Add (JNIEnv.CallLongMethod (arg, JNIEnv.Method ("java/lang/Number", "longValue", "()J").Id));
					break;
				case 'Z':
					values.Add (JNIEnv.CallBooleanMethod (arg, JNIEnv.Method ("java/lang/Boolean", "booleanValue", "()Z").Id, null));
					break;
				default:
					while (signature [i] == '[')
						i++;
					if (signature [i] == 'L')
						i = signature.IndexOf (';', i);
					values.Add (arg);
					break;
				}
			}
			return values.ToArray ();
		}
	}
}
