// Stand-in for Xamarin.Android's JavaList / JavaList<T>: converts between java.util.List and managed lists (as copies).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime {

	public class JavaList {
		internal static object FromJava (IntPtr item, Type type) =>
			type == typeof (string) ? JNIEnv.GetString (item, JniHandleOwnership.TransferLocalRef) : Peers.Get (item, JniHandleOwnership.TransferLocalRef, type);

		// A new java.util.ArrayList (local ref) holding the items (strings and Java objects).
		internal static IntPtr ToJava (IEnumerable<object> items)
		{
			var c = JNIEnv.Class ("java/util/ArrayList");
			var ctor = JNIEnv.Mid ("java/util/ArrayList", "<init>", "()V");
			var list = JNIEnv.StartCreateInstance (c, ctor);
			JNIEnv.FinishCreateInstance (list, c, ctor);
			foreach (var o in items) {
				// An item that is neither a string nor an IJavaObject goes into the list as a Java
				// null, whereas Xamarin.Android's JavaList converts boxed primitives to their
				// java.lang wrappers.
				var h = o is string s ? JNIEnv.NewString (s) : JNIEnv.ToLocalJniHandle (o as IJavaObject);
				JNIEnv.CallBooleanMethod (list, JNIEnv.Mid ("java/util/ArrayList", "add", "(Ljava/lang/Object;)Z"), new JValue (h));
				JNIEnv.DeleteLocalRef (h);
			}
			return list;
		}
	}

	public class JavaList<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var r = new List<T> ();
			int n = JNIEnv.CallIntMethod (handle, JNIEnv.Mid ("java/util/List", "size", "()I"));
			for (int i = 0; i < n; i++)
				r.Add ((T) JavaList.FromJava (JNIEnv.CallObjectMethod (handle, JNIEnv.Mid ("java/util/List", "get", "(I)Ljava/lang/Object;"), new JValue (i)), typeof (T)));
			JNIEnv.DeleteRef (handle, transfer);
			return r;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => items == null ? IntPtr.Zero : JavaList.ToJava (items.Cast<object> ());
	}
}
