using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Galvorio.Openalliance.Ad.Inter.Data;
using Galvorio.Torrelio.Ads;
using Java.Interop;
using Xunit;

namespace Galvorio.Torrelio.AdsInstream.Tests {

	static class JavaObjects {
		/// <summary>A new object of a Java stand-in class, as a local reference.</summary>
		public static IntPtr Create (string jniClassName) => JNIEnv.CreateInstance (jniClassName, "()V");

		public const string Receiver = "com/galvorio/torrelio/ads/RecordingReceiver";

		/// <summary>A JNI call on the Java object of a managed peer, as the SDK makes it.</summary>
		public static unsafe void CallFromJava (Java.Lang.Object self, string name, string signature, params JniArgumentValue [] args)
		{
			// GetObjectClass returns a local reference, which is deleted after the call. The
			// method id comes from the object's own class, so a virtual call reaches the proxy or
			// callable wrapper that Java would reach.
			IntPtr klass = JNIEnv.GetObjectClass (self.Handle);
			// Pinning keeps the argument slots in place during the JNI call. An empty array, as
			// for "()V", pins to a null pointer, which a call that takes no arguments never reads.
			fixed (JniArgumentValue* values = args)
				JNIEnv.CallVoidMethod (self.Handle, JNIEnv.GetMethodID (klass, name, signature), (JValue*) values);
			JNIEnv.DeleteLocalRef (klass);
		}
	}

	public class AdCallbackBridgeTests {

		/// <summary>
		/// Has no Register attribute of its own, so IsBinding is false and the Java.Lang.Object
		/// constructor gives it a Java proxy as its peer.
		/// </summary>
		internal class RequestHandler : Java.Lang.Object, IAdRequestHandler {
		}

		/// <summary>
		/// xUnit builds a new test-class instance for each test, so every test starts with a fresh
		/// bridge and a fresh Java record.
		/// </summary>
		readonly AdCallbackBridge bridge = new AdCallbackBridge (Application.Context, new RequestHandler ());

		[Fact]
		public void ConstructorHandsJavaTheContextAndTheManagedHandler ()
		{
			var handler = new RequestHandler ();

			var built = new AdCallbackBridge (Application.Context, handler);

			// Both sides of the comparison use the managed ToString, which returns Java's toString
			// of the same Java objects. A match therefore shows that Java received these very
			// context and handler objects.
			Assert.Equal ($"iw({Application.Context},{handler})", built.ToString ());
		}

		[Fact]
		public void EachCodeOverloadAndDispatchReachJavaWithTheirArguments ()
		{
			// Create returns a local reference. TransferLocalRef hands it to GetObject, whose new
			// peer keeps a global reference and deletes the local one.
			var entry = Java.Lang.Object.GetObject<AdDataEntry> (JavaObjects.Create ("com/galvorio/openalliance/ad/inter/data/m"), JniHandleOwnership.TransferLocalRef);
			// Each pair is one call and the text Java's toString must show right after it. The
			// casts on null choose the overload. 1L << 40 is 1099511627776, which shows that the
			// long is not cut to 32 bits. The managed Dispatch method is bound to the Java method
			// V.
			var calls = new List<(Action Call, string Record)> {
				(() => bridge.Code (), "Code()"),
				(() => bridge.Code (true), "Code(true)"),
				(() => bridge.Code (entry), $"Code({entry})"),
				(() => bridge.Code ((AdDataEntry) null), "Code(null)"),
				(() => bridge.Code ("text"), "Code(\"text\")"),
				(() => bridge.Code ((string) null), "Code(null)"),
				(() => bridge.Code (1L << 40, -3), "Code(1099511627776,-3)"),
				(() => bridge.Code (7, 3, new Java.Lang.Integer (5)), "Code(7,3,5)"),
				(() => bridge.Code (7, 3, null), "Code(7,3,null)"),
				(() => bridge.Dispatch (), "V()"),
			};

			// Order matters, because the record shows only the most recent call.
			foreach (var (call, record) in calls) {
				call ();
				Assert.Equal (record, bridge.ToString ());
			}
		}
	}

	public class AdCallbackBridgeSubclassTests {

		/// <summary>
		/// A managed subclass of the binding. Java calls on its object are expected to come back to
		/// these overrides.
		/// </summary>
		class Bridge : AdCallbackBridge {
			public readonly List<object> Calls = new ();

			public Bridge () : base (Application.Context, new AdCallbackBridgeTests.RequestHandler ())
			{
			}

			public override void Code (long p0, int p1, Java.Lang.Integer p2)
			{
				Calls.Add ($"Code({p0},{p1},{p2})");
				// The base call must run the Java body: the test then reads "Code(7,3,5)" from
				// Java's toString.
				base.Code (p0, p1, p2);
			}

			public override void Code (string p0)
			{
				Calls.Add (p0);
				base.Code (p0);
			}

			public override void Code (AdDataEntry p0)
			{
				// Records the object itself, so the test can check identity with Assert.Same, or
				// check null.
				Calls.Add (p0);
				base.Code (p0);
			}

			public override void Dispatch ()
			{
				Calls.Add ("Dispatch");
				base.Dispatch ();
			}
		}

		readonly Bridge bridge = new Bridge ();

		[Fact]
		public void JavaCallsReachTheOverridesAndTheirBaseCallsReachTheJavaBody ()
		{
			var entry = Java.Lang.Object.GetObject<AdDataEntry> (JavaObjects.Create ("com/galvorio/openalliance/ad/inter/data/m"), JniHandleOwnership.TransferLocalRef);
			// Rows give the Java name, the JNI signature, the raw argument slots and the expected
			// record. IntPtr.Zero is a null string reference. Dispatch passes references on as
			// they came, so the override receives null and Calls [1] is null.
			var calls = new List<(string Name, string Signature, JniArgumentValue [] Args, string Record)> {
				("Code", "(JILjava/lang/Integer;)V", new [] { new JniArgumentValue (7L), new JniArgumentValue (3), new JniArgumentValue (new Java.Lang.Integer (5).Handle) }, "Code(7,3,5)"),
				("Code", "(Ljava/lang/String;)V", new [] { new JniArgumentValue (IntPtr.Zero) }, "Code(null)"),
				("Code", "(Lcom/galvorio/openalliance/ad/inter/data/m;)V", new [] { new JniArgumentValue (entry.Handle) }, $"Code({entry})"),
				("V", "()V", new JniArgumentValue [0], "V()"),
			};

			foreach (var (name, signature, args, record) in calls) {
				JavaObjects.CallFromJava (bridge, name, signature, args);
				Assert.Equal (record, bridge.ToString ());
			}

			// Exactly one entry per row. A base call that looped back into an override would add
			// more.
			Assert.Equal (4, bridge.Calls.Count);
			Assert.Equal ("Code(7,3,5)", bridge.Calls [0]);
			Assert.Null (bridge.Calls [1]);
			Assert.Same (entry, bridge.Calls [2]);
			Assert.Equal ("Dispatch", bridge.Calls [3]);
		}

		[Fact]
		public void OverloadThatIsNotOverriddenRunsTheJavaBody ()
		{
			// Bridge does not override Code(long, int), so only the Java body runs: Java records
			// "Code(5,6)" and Calls stays empty.
			JavaObjects.CallFromJava (bridge, "Code", "(JI)V", new JniArgumentValue (5L), new JniArgumentValue (6));

			Assert.Equal ("Code(5,6)", bridge.ToString ());
			Assert.Empty (bridge.Calls);
		}
	}

	public class CodeReceiverTests {

		/// <summary>
		/// Its managed names SetIndex, SetValue and SetFlag correspond to the Java methods I, V and
		/// Z, as the rows and records below show.
		/// </summary>
		class Receiver : Java.Lang.Object, ICodeReceiver {
			public readonly List<string> Calls = new ();
			public void SetIndex (int p0) => Calls.Add ($"SetIndex({p0})");
			public void SetValue (int p0) => Calls.Add ($"SetValue({p0})");
			public void SetFlag (int p0) => Calls.Add ($"SetFlag({p0})");
			public void Code (int p0) => Calls.Add ($"Code({p0})");
			public void Code (int p0, int p1) => Calls.Add ($"Code({p0},{p1})");
			public void Code (int p0, int p1, int p2) => Calls.Add ($"Code({p0},{p1},{p2})");
		}

		[Fact]
		public void JavaReceiverIsCalledThroughTheInvoker ()
		{
			// The interface cannot be built from a mapped class, so CreatePeer falls back to the
			// invoker named in the interface's Register connector. The test asserts this by
			// checking the type name.
			var receiver = Java.Lang.Object.GetObject<ICodeReceiver> (JavaObjects.Create (JavaObjects.Receiver), JniHandleOwnership.TransferLocalRef);

			receiver.SetIndex (1);
			receiver.SetValue (2);
			receiver.SetFlag (3);
			receiver.Code (4);
			receiver.Code (5, 6);
			receiver.Code (7, 8, 9);

			Assert.Equal ("ICodeReceiverInvoker", receiver.GetType ().Name);
			Assert.Equal ("I(1) V(2) Z(3) Code(4) Code(5,6) Code(7,8,9)", receiver.ToString ());
		}

		[Fact]
		public void ManagedReceiverIsCalledFromJavaThroughTheInvokerHandlers ()
		{
			// Not a binding, so its peer is a Java proxy, and the JNI calls below go through
			// Dispatch to the invoker's n_ handlers.
			var receiver = new Receiver ();
			var calls = new (string Name, string Signature, int [] Args) [] {
				("I", "(I)V", new [] { 1 }), ("V", "(I)V", new [] { 2 }), ("Z", "(I)V", new [] { 3 }),
				("Code", "(I)V", new [] { 4 }), ("Code", "(II)V", new [] { 5, 6 }), ("Code", "(III)V", new [] { 7, 8, 9 }),
			};

			foreach (var (name, signature, args) in calls)
				JavaObjects.CallFromJava (receiver, name, signature, Array.ConvertAll (args, arg => new JniArgumentValue (arg)));

			Assert.Equal (new [] { "SetIndex(1)", "SetValue(2)", "SetFlag(3)", "Code(4)", "Code(5,6)", "Code(7,8,9)" }, receiver.Calls);
		}

		[Fact]
		public void InvokerRefusesAnObjectThatIsNotAnMx ()
		{
			IntPtr holder = JavaObjects.Create ("com/galvorio/torrelio/ads/ix");

			// CreatePeer invokes the constructor with DoNotWrapExceptions, so the invoker's
			// InvalidCastException reaches the test as itself, not wrapped in a
			// TargetInvocationException.
			var e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<ICodeReceiver> (holder, JniHandleOwnership.DoNotTransfer));

			Assert.Contains ("'com.galvorio.torrelio.ads.ix' to type 'com.galvorio.torrelio.ads.mx'", e.Message);
			// DoNotTransfer left the local reference with the test, so the test deletes it.
			JNIEnv.DeleteLocalRef (holder);
		}
	}

	public class WrappedJavaObjectTests {

		[Fact]
		public void JavaObjectsComeBackAsTheirBindings ()
		{
			// Used twice. The DoNotTransfer call must come first, so the reference is still valid
			// when the TransferLocalRef call hands it over and it is deleted.
			IntPtr receiver = JavaObjects.Create (JavaObjects.Receiver);

			// Asking for Java.Lang.Object still yields the most specific binding. CreatePeer walks
			// up from the object's own class and takes the first mapped, non-abstract type that
			// the target accepts.
			var holder = Java.Lang.Object.GetObject<Java.Lang.Object> (JavaObjects.Create ("com/galvorio/torrelio/ads/ix"), JniHandleOwnership.TransferLocalRef);
			var entry = Java.Lang.Object.GetObject<Java.Lang.Object> (JavaObjects.Create ("com/galvorio/openalliance/ad/inter/data/m"), JniHandleOwnership.TransferLocalRef);
			var listener = Java.Lang.Object.GetObject<IAdEventListener> (receiver, JniHandleOwnership.DoNotTransfer);
			var handler = Java.Lang.Object.GetObject<IAdRequestHandler> (receiver, JniHandleOwnership.TransferLocalRef);

			Assert.IsType<AdHolder> (holder);
			Assert.IsType<AdDataEntry> (entry);
			// One Java object gives two different invokers, because PeekPeer returns a registered
			// peer only when it is an instance of the requested type.
			Assert.Equal ("IAdEventListenerInvoker", listener.GetType ().Name);
			Assert.Equal ("IAdRequestHandlerInvoker", handler.GetType ().Name);
		}
	}
}
