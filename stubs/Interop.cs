// Stand-in for the Java.Interop members that the binding parts call: the package registrations and
// the peer member tables, whose "name.signature" ids are resolved by the object model in Vm.cs.
using System;
using System.Collections.Concurrent;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {

	public static class TypeManager {
		static readonly ConcurrentDictionary<string, Converter<string, Type>> packages = new ();

		// The runtime's start: each app assembly registers the Java packages that it maps.
		static TypeManager ()
		{
			foreach (var assembly in Vm.AppAssemblies)
				assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
		}

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			for (int i = 0; i < packages.Length; i++)
				TypeManager.packages [packages [i]] = lookups [i];
		}

		public static string? LookupTypeMapping (string[] mappings, string javaType)
			=> mappings.FirstOrDefault (m => m.StartsWith (javaType + ":", StringComparison.Ordinal))?.Substring (javaType.Length + 1);

		// The managed type that the converter registered for the class's package gives, or null.
		public static Type? GetJavaToManagedType (string jniClassName)
		{
			int slash = jniClassName.LastIndexOf ('/');
			return slash > 0 && packages.TryGetValue (jniClassName.Substring (0, slash), out var lookup) ? lookup (jniClassName) : null;
		}
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle) => Handle = handle;
		public IntPtr Handle { get; }
	}

	/// <summary>
	/// Only int, bool and IntPtr arguments can be built here, where Java.Interop's struct also
	/// takes the other primitive types and object references.
	/// </summary>
	public struct JniArgumentValue {
		internal readonly long value;

		public JniArgumentValue (int value) => this.value = value;
		public JniArgumentValue (bool value) => this.value = value ? 1 : 0;
		public JniArgumentValue (IntPtr value) => this.value = (long) value;
	}

	public sealed class JniType {
		readonly Lazy<JniObjectReference> peer;

		/// <summary>
		/// The class is looked up on the first use of PeerReference, so a missing class surfaces
		/// there and not when the JniType is built, as it does in Java.Interop.
		/// </summary>
		internal JniType (string name) => peer = new (() => new JniObjectReference (Vm.NewRef (Vm.FindClass (name))));

		// A global reference to the Java class, found on first use.
		public JniObjectReference PeerReference => peer.Value;

		internal JavaClass Class => (JavaClass) Vm.Deref (PeerReference.Handle)!;
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (JniPeerType);
			StaticMethods = new JniStaticMethods (JniPeerType);
			StaticFields = new JniStaticFields (JniPeerType);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniType type;

		internal JniInstanceMethods (JniType type) => this.type = type;

		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new (Vm.NewRef (type.Class.Allocate ()));

		public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
			=> Call ("<init>." + constructorSignature, self, parameters);

		public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> Call (encodedMember, self, parameters);

		public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> (bool) Call (encodedMember, self, parameters)!;

		public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> new ((IntPtr) Call (encodedMember, self, parameters)!);

		object? Call (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> Vm.Call (Vm.Deref (self.Handle), type.Class, encodedMember, (long*) parameters);
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniType type;

		internal JniStaticMethods (JniType type) => this.type = type;

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			=> new ((IntPtr) Vm.Call (null, type.Class, encodedMember, (long*) parameters)!);
	}

	public sealed class JniStaticFields {
		readonly JniType type;

		internal JniStaticFields (JniType type) => this.type = type;

		public JniObjectReference GetObjectValue (string encodedMember)
			=> new (Vm.NewRef (type.Class.Fields.TryGetValue (encodedMember, out var field) ? field.GetValue (null)
					: throw new Java.Lang.Throwable ("java.lang.NoSuchFieldError: " + encodedMember)));
	}
}
