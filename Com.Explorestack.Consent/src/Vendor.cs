/*
 * Wraps the Java vendor class and adds a public constructor that creates a new Java vendor object
 * from two strings. The constructor converts both strings to Java strings, allocates the Java
 * object, binds its handle to this peer, then runs the Java constructor. It frees the temporary
 * string references whether or not creation succeeds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Explorestack.Consent
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='Vendor']"
	[global::Android.Runtime.Register ("com/explorestack/consent/Vendor", DoNotGenerateAcw=true)]
	public sealed class Vendor : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Its own members table, whose InstanceMethods drives the constructor below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/Vendor", typeof (Vendor));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java vendor object that already exists.
		/// </summary>
		internal Vendor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.explorestack.consent']/class[@name='Vendor']/constructor[@name='Vendor' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe Vendor (string p0, string p1)
			: base (
				IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached, the constructor returns early, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString returns a local reference that must be freed, which the finally block
			// does.
			var p0_ptr = JNIEnv.NewString (p0);
			var p1_ptr = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0_ptr);
				__args [1] = new JniArgumentValue (p1_ptr);
				// Allocates the Java object for the managed runtime type before its Java
				// constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// The handle is set before FinishCreateInstance, so the peer is already bound
				// while the Java constructor executes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when creation throws, so neither string reference leaks.
				JNIEnv.DeleteLocalRef (p0_ptr);
				JNIEnv.DeleteLocalRef (p1_ptr);
			}
		}
	}
}
