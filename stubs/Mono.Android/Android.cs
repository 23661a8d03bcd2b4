// Stand-in for the Android classes of Mono.Android that the bindings touch (not the real runtime):
// they wrap the Java stand-ins android.content.Context and android.view.View of stubs/java.
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Android.Content {

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.App {

	public class Application {
		static readonly Lazy<Context> context = new (() =>
				Java.Lang.Object.GetObject<Context> (JNIEnv.CreateInstance ("android/content/Context", "()V"), JniHandleOwnership.TransferLocalRef));

		/// <summary>The app's Context: one stand-in Java Context for the process.</summary>
		public static Context Context => context.Value;
	}
}

namespace Android.Views {

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/View", typeof (View));

		public override JniPeerMembers JniPeerMembers => _members;

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe View (Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			GC.KeepAlive (context);
		}

		public virtual unsafe bool PerformClick ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("performClick.()Z", this, null);
		}
	}
}

namespace Android.Widget {
	/// <summary>Placeholder: src/ only names this namespace in using directives.</summary>
	internal class NamespacePlaceholder {
	}
}

namespace Android.Graphics {
	/// <summary>Placeholder: src/ only names this namespace in using directives.</summary>
	internal class NamespacePlaceholder {
	}
}
