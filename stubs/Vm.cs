// Stand-in for the device's Java VM: an in-process Java object model. Handles are local or global
// references to Java objects (java.lang.Object and its subclasses, strings, object arrays, classes);
// a Java class is found by its JNI name, its methods and static fields by "name.signature". The Java
// classes of the libraries behind the bindings are the C# classes of this assembly's lower-case
// (Java) namespaces. A C# peer's own Java class is made from the Register attributes of its Java
// interfaces, whose connectors lead the Java side's calls back into C#.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;

// Marks a Java method or constructor ("<init>") of the stand-in's Java classes, with its JNI signature.
[AttributeUsage (AttributeTargets.Method)]
sealed class JavaAttribute : Attribute {
	public JavaAttribute (string signature, string? name = null)
	{
		Signature = signature;
		Name = name;
	}

	public string Signature { get; }
	public string? Name { get; }
}

sealed class JavaClass {
	public readonly string Name;
	public readonly JavaClass? Super;
	public readonly Dictionary<string, Func<java.lang.Object?, object?[], object?>> Methods = new ();
	public readonly Dictionary<string, FieldInfo> Fields = new ();
	readonly Type type;
	readonly string[] interfaces;

	public JavaClass (string name, Type type, JavaClass? super, string[] interfaces)
	{
		Name = name;
		Super = super;
		this.type = type;
		this.interfaces = interfaces;
	}

	public java.lang.Object Allocate ()
	{
		var instance = (java.lang.Object) Activator.CreateInstance (type, true)!;
		instance.Class = this;
		return instance;
	}

	public Func<java.lang.Object?, object?[], object?>? Find (string member)
	{
		for (var c = this; c != null; c = c.Super)
			if (c.Methods.TryGetValue (member, out var method))
				return method;
		return null;
	}

	public bool Is (JavaClass other)
	{
		for (var c = this; c != null; c = c.Super)
			if (c.Name == other.Name || c.interfaces.Contains (other.Name))
				return true;
		return false;
	}
}

static class Vm {
	static readonly ConcurrentDictionary<IntPtr, object> refs = new ();
	static readonly ConcurrentDictionary<string, JavaClass> classes = new ();
	static readonly ConcurrentDictionary<string, IntPtr> methodIds = new ();
	static readonly ConcurrentDictionary<IntPtr, string> members = new ();
	static long last;

	// The app's assemblies, as its package holds them: those beside it that are built on this runtime.
	internal static readonly Assembly[] AppAssemblies = Directory.GetFiles (AppContext.BaseDirectory, "*.dll")
		.Select (LoadAssembly).OfType<Assembly> ()
		.Where (a => a.GetReferencedAssemblies ().Any (r => r.Name == typeof (Vm).Assembly.GetName ().Name))
		.ToArray ();

	static Assembly? LoadAssembly (string path)
	{
		try {
			return Assembly.Load (AssemblyName.GetAssemblyName (path));
		} catch (SystemException) {
			return null;
		}
	}

	public static IntPtr NewRef (object? target)
	{
		if (target == null)
			return IntPtr.Zero;
		var handle = (IntPtr) Interlocked.Increment (ref last);
		refs [handle] = target;
		return handle;
	}

	public static object? Deref (IntPtr handle)
	{
		if (handle == IntPtr.Zero)
			return null;
		return refs.TryGetValue (handle, out var target) ? target : throw new ArgumentException ($"Invalid JNI reference 0x{handle:x}.");
	}

	public static void DeleteRef (IntPtr handle) => refs.TryRemove (handle, out _);

	public static IntPtr MethodId (string member) => methodIds.GetOrAdd (member, m => {
		var id = (IntPtr) Interlocked.Increment (ref last);
		members [id] = m;
		return id;
	});

	public static string Member (IntPtr methodId) => members [methodId];

	public static JavaClass ClassOf (object target) => target switch {
		java.lang.Object o => o.Class,
		string => FindClass ("java/lang/String"),
		_ => FindClass ("java/lang/Object"),
	};

	public static string NameOf (Type type) => type.FullName!.Replace ('.', '/').Replace ('+', '$');

	public static JavaClass FindClass (string name) => classes.GetOrAdd (name, LoadClass);

	// The Java class of a C# peer type (a caller's adapter or listener, or a registered implementor).
	public static JavaClass Acw (Type type) => classes.GetOrAdd (type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? NameOf (type), name => DefineAcw (name, type));

	static JavaClass LoadClass (string name)
	{
		var type = typeof (Vm).Assembly.GetType (name.Replace ('/', '.').Replace ('$', '+'));
		if (type != null && (type.IsInterface || typeof (java.lang.Object).IsAssignableFrom (type)))
			return Define (name, type);
		var peer = AppAssemblies.SelectMany (a => a.GetTypes ())
			.FirstOrDefault (t => !t.IsInterface && t.GetCustomAttribute<RegisterAttribute> (false) is { DoNotGenerateAcw: false } r && r.Name == name);
		return peer != null ? DefineAcw (name, peer) : throw new Java.Lang.Throwable ("java.lang.NoClassDefFoundError: " + name);
	}

	static JavaClass Define (string name, Type type)
	{
		const BindingFlags declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
		var super = type.BaseType != null && typeof (java.lang.Object).IsAssignableFrom (type.BaseType) ? FindClass (NameOf (type.BaseType)) : null;
		var cls = new JavaClass (name, type, super, []);
		foreach (var method in type.GetMethods (declared))
			if (method.GetCustomAttribute<JavaAttribute> () is { } java)
				cls.Methods [(java.Name ?? method.Name) + "." + java.Signature] = (self, args) => method.Invoke (self, BindingFlags.DoNotWrapExceptions, null, args, null);
		foreach (var field in type.GetFields (declared))
			if (field.IsStatic && typeof (java.lang.Object).IsAssignableFrom (field.FieldType))
				cls.Fields [field.Name + ".L" + NameOf (field.FieldType) + ";"] = field;
		return cls;
	}

	static JavaClass DefineAcw (string name, Type type)
	{
		var javaInterfaces = type.GetInterfaces ().Where (i => i.GetCustomAttribute<RegisterAttribute> () != null).ToArray ();
		var cls = new JavaClass (name, typeof (java.lang.Object), FindClass ("java/lang/Object"),
				javaInterfaces.Select (i => i.GetCustomAttribute<RegisterAttribute> ()!.Name).ToArray ());
		foreach (var r in javaInterfaces.SelectMany (i => i.GetMethods ()).Select (m => m.GetCustomAttribute<RegisterAttribute> ()).OfType<RegisterAttribute> ())
			cls.Methods [r.Name + "." + r.Signature] = Connector (r.Connector!);
		return cls;
	}

	// Resolves "Handler:Type, Assembly" to the handler's delegate and calls it with JNI arguments:
	// the environment, a reference to the Java object, ints and booleans as they are, and references.
	static Func<java.lang.Object?, object?[], object?> Connector (string connector)
	{
		var handler = new Lazy<Delegate> (() => {
			int colon = connector.IndexOf (':');
			return (Delegate) Type.GetType (connector.Substring (colon + 1), true)!
				.GetMethod (connector.Substring (0, colon), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!
				.Invoke (null, null)!;
		});
		return (self, args) => {
			var jni = new object? [args.Length + 2];
			jni [0] = IntPtr.Zero;
			jni [1] = NewRef (self);
			for (int i = 0; i < args.Length; i++)
				jni [i + 2] = args [i] is int or bool ? args [i] : NewRef (args [i]);
			try {
				var result = handler.Value.Method.Invoke (handler.Value.Target, BindingFlags.DoNotWrapExceptions, null, jni, null);
				if (result is not IntPtr returned)
					return result;
				var target = Deref (returned);
				DeleteRef (returned);
				return target;
			} finally {
				for (int i = 1; i < jni.Length; i++)
					if (jni [i] is IntPtr local)
						DeleteRef (local);
			}
		};
	}

	// A call from C# with JNI arguments; an object result comes back as a new local reference.
	public static unsafe object? Call (object? self, JavaClass cls, string member, long* args)
	{
		var signature = member.Substring (member.IndexOf ('.') + 1);
		var types = Parameters (signature);
		var values = new object? [types.Count];
		for (int i = 0; i < values.Length; i++)
			values [i] = types [i] switch {
				"I" => (int) args [i],
				"Z" => args [i] != 0,
				_ => Deref ((IntPtr) args [i]),
			};
		var result = Invoke (self as java.lang.Object, cls, member, values);
		return signature.Substring (signature.IndexOf (')') + 1) is "V" or "I" or "Z" ? result : NewRef (result);
	}

	public static object? Invoke (java.lang.Object? self, JavaClass cls, string member, object?[] args)
		=> (cls.Find (member) ?? throw new Java.Lang.Throwable ("java.lang.NoSuchMethodError: " + member)) (self, args);

	static List<string> Parameters (string signature)
	{
		var types = new List<string> ();
		for (int i = 1; signature [i] != ')';) {
			int start = i;
			while (signature [i] == '[')
				i++;
			i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
			types.Add (signature.Substring (start, i - start));
		}
		return types;
	}
}

namespace java.lang {

	// The root of the stand-in's Java classes.
	class Object {
		JavaClass? javaClass;

		internal JavaClass Class {
			get => javaClass ??= Vm.FindClass (Vm.NameOf (GetType ()));
			set => javaClass = value;
		}

		// The live C# peer of this Java object, if it has one.
		internal global::Java.Lang.Object? Peer;

		[Java ("()V", "<init>")]
		void init () {}

		[Java ("()Ljava/lang/String;")]
		public virtual string toString () => Class.Name.Replace ('/', '.') + "@" + GetHashCode ().ToString ("x");

		// A virtual Java call, as Java code makes it on any object, a C# peer's included.
		internal object? Call (string name, string signature, params object?[] args) => Vm.Invoke (this, Class, name + "." + signature, args);
	}

	class String : Object {
	}

	class Enum : Object {
		const System.Reflection.BindingFlags constants = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;

		internal string name () => GetType ().GetFields (constants).First (f => f.GetValue (null) == this).Name;

		public override string toString () => name ();

		internal static object[] Values (System.Type type) => type.GetFields (constants).Select (f => f.GetValue (null)!).ToArray ();

		internal static object ValueOf (System.Type type, string? name)
			=> type.GetFields (constants).FirstOrDefault (f => f.Name == name)?.GetValue (null)
				?? throw new global::Java.Lang.Throwable ($"No enum constant {type.FullName!.Replace ('+', '.')}.{name}");
	}
}

namespace android.content {
	class Context : java.lang.Object {
	}
}

namespace android.view {
	class View : java.lang.Object {
	}
}
