// Stand-in for Android.Runtime.JavaList<T> of Mono.Android (not the real runtime): a java.util.List
// comes to managed code as a snapshot of its elements, and a managed list goes to Java as a new
// java.util.ArrayList.
using System;
using System.Collections.Generic;

namespace Android.Runtime {

	public static unsafe class JavaList<T> {

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var items = new List<T> ();
			int size = JNIEnv.CallIntMethod (handle, JNIEnv.Method ("java/util/List", "size", "()I").Id);
			IntPtr get = JNIEnv.Method ("java/util/List", "get", "(I)Ljava/lang/Object;").Id;
			for (int i = 0; i < size; i++) {
				IntPtr item = JNIEnv.CallObjectMethod (handle, get, &i);
				items.Add ((T) Java.Lang.Object.GetObject (item, JniHandleOwnership.TransferLocalRef, typeof (T)));
			}
			JNIEnv.DeleteRef (handle, transfer);
			return items;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			var ctor = JNIEnv.Method ("java/util/ArrayList", "<init>", "()V");
			IntPtr add = JNIEnv.Method ("java/util/ArrayList", "add", "(Ljava/lang/Object;)Z").Id;
			IntPtr list = JNIEnv.NewObject (ctor.Class, ctor.Id, null);
			foreach (T item in items) {
				IntPtr handle = ((IJavaObject) item)?.Handle ?? IntPtr.Zero;
				JNIEnv.CallBooleanMethod (list, add, &handle);
			}
			return list;
		}
	}
}
