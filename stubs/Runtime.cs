// Stand-in for the Android runtime (Mono.Android): the Android.Runtime, Java.Lang and Android
// members that the binding parts call, over the in-process Java object model in Vm.cs in place of
// a device's VM.
using System;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.All)]
	public sealed class RegisterAttribute : Attribute {

		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		// For a method, "Handler:Type, Assembly" of its Java-to-C# delegate; for an interface, its invoker type.
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// Lacks Mono.Android's TransferGlobalRef value; only these two are defined here.
	/// </summary>
	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// Only int and IntPtr values can be built here, where Mono.Android's JValue also takes bool,
	/// long, float, double and the other primitives.
	/// </summary>
	public struct JValue {
		internal readonly long value;

		public JValue (int value) => this.value = value;
		public JValue (IntPtr value) => this.value = (long) value;
	}

	public static unsafe class JNIEnv {

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] constructorParameters)
		{
			return Vm.NewRef (Vm.FindClass (jniClassName).Allocate ());
		}

		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] constructorParameters)
		{
			var self = Vm.Deref (instance);
			fixed (JValue* args = constructorParameters)
				Vm.Call (self, Vm.ClassOf (self!), "<init>." + signature, (long*) args);
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => Vm.ClassOf (Vm.Deref (obj)!).Is ((JavaClass) Vm.Deref (clazz)!);

		public static string GetClassNameFromInstance (IntPtr obj) => Vm.ClassOf (Vm.Deref (obj)!).Name.Replace ('/', '.');

		public static IntPtr GetObjectClass (IntPtr obj) => Vm.NewRef (Vm.ClassOf (Vm.Deref (obj)!));

		public static IntPtr NewGlobalRef (IntPtr jobject) => Vm.NewRef (Vm.Deref (jobject));

		public static void DeleteGlobalRef (IntPtr jobject) => Vm.DeleteRef (jobject);

		public static void DeleteLocalRef (IntPtr jobject) => Vm.DeleteRef (jobject);

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			var member = name + "." + signature;
			// A missing method raises the plain Throwable below with the Java error's name in its
			// message, where Mono.Android raises Java.Lang.NoSuchMethodError.
			if (((JavaClass) Vm.Deref (kls)!).Find (member) == null)
				throw new Java.Lang.Throwable ("java.lang.NoSuchMethodError: " + member);
			return Vm.MethodId (member);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => (int) CallVirtual (jobject, jmethod, parms)!;

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => (IntPtr) CallVirtual (jobject, jmethod, parms)!;

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => CallVirtual (jobject, jmethod, parms);

		static object? CallVirtual (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var self = Vm.Deref (jobject);
			return Vm.Call (self, Vm.ClassOf (self!), Vm.Member (jmethod), (long*) parms);
		}

		public static IntPtr NewString (string? text) => Vm.NewRef (text);

		public static string? GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string?) Vm.Deref (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return text;
		}

		public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var items = (object?[]?) Vm.Deref (array_ptr);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (array_ptr);
			if (items == null)
				return null;
			var result = Array.CreateInstance (element_type, items.Length);
			for (int i = 0; i < items.Length; i++)
				result.SetValue (Java.Lang.Object.GetObject (Vm.NewRef (items [i]), JniHandleOwnership.TransferLocalRef, element_type), i);
			return result;
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Hands back the delegate as given, where Mono.Android wraps it so that a C# exception
		/// thrown in the handler is caught and passed on to Java instead of crossing into it.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class EventHelper {

		// The first handler creates the implementor and hands it to the Java side.
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference? implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		// Once the last handler is gone, the Java side's listener is cleared.
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference? implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl)
				return;
			remove (impl);
			if (!empty (impl))
				return;
			unsetListener (impl);
			implementor = null;
			impl.Dispose ();
		}
	}
}

namespace Java.Lang {
	using Android.Runtime;

	public class Object : IJavaObject, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public IntPtr Handle { get; private set; }

		// A C# subclass (a caller's adapter or listener) gets a Java peer of its own class.
		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (Vm.Acw (GetType ()).Name, "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			if (Vm.Deref (Handle) is java.lang.Object peer)
				peer.Peer = this;
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T?) GetObject (handle, transfer, typeof (T));

		// The live peer; else the type registered for the Java class, the requested type, or its invoker.
		internal static object? GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			var target = Vm.Deref (handle);
			if (target is java.lang.Object { Peer: { } peer }) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return peer;
			}
			if (target == null)
				return null;
			var registered = TypeManager.GetJavaToManagedType (Vm.ClassOf (target).Name);
			if (registered == null || !type.IsAssignableFrom (registered))
				registered = type.IsInterface ? type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ()!.Connector!, true)! : type;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
			return Activator.CreateInstance (registered, flags, null, new object [] { handle, transfer }, null);
		}

		public override string? ToString () => (Vm.Deref (Handle) as java.lang.Object)?.toString ();

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			if (Vm.Deref (Handle) is java.lang.Object peer && peer.Peer == this)
				peer.Peer = null;
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}
	}

	public class Enum : Object {
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// A Java exception, reaching the C# caller with its message.
	public class Throwable : Exception {
		/// <summary>
		/// Derives from Exception alone, with no Java peer or Handle, unlike Mono.Android's
		/// Throwable, which is also a Java object.
		/// </summary>
		public Throwable (string message) : base (message) {}
	}
}

namespace Android.Content {
	public class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.App {
	public static class Application {
		// The app's context, as the runtime hands it to the app.
		public static Android.Content.Context Context { get; } = Java.Lang.Object.GetObject<Android.Content.Context> (
				Vm.NewRef (new android.content.Context ()), Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
	}
}

namespace Android.Views {
	public class View : Java.Lang.Object {
		protected View (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.Util {
	public interface IAttributeSet : Android.Runtime.IJavaObject {
	}
}
