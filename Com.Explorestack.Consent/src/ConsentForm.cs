/*
 * Wraps the Java consent form and its builder so managed code can use them. Each member forwards
 * over JNI to the matching Java method, found by name plus JNI signature in a static member table.
 * A form comes from creating a Builder with an Android context, optionally attaching a listener,
 * and calling Build. The returned form can then load, report whether it is loaded or showing, and
 * be shown as an activity or a dialog. Java results arrive as JNI local references, and the
 * managed wrapper takes ownership of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Explorestack.Consent
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm']"
	[global::Android.Runtime.Register("com/explorestack/consent/ConsentForm", DoNotGenerateAcw=true)]
	public sealed class ConsentForm : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, read from the shared member table. The new modifier hides the
		/// inherited class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// JNI lookup table for this Java class, keyed by its class name. Every property and method
		/// below resolves its Java member through it, so the class string must match the Java type
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/ConsentForm", typeof (ConsentForm));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from the same member table, so the Java
			// class and the managed type they report stay paired.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value tells the base whether that
		/// reference is adopted, copied or left alone.
		/// </summary>
		internal ConsentForm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm']/method[@name='isLoaded' and count(parameter)=0]"
		public unsafe bool IsLoaded {
			[Register ("isLoaded", "()Z", "")]
			get {
				const string __id = "isLoaded.()Z";
				// The key joins the Java method name and its JNI signature; ()Z means no arguments
				// and a boolean result. The call is made nonvirtually on this Java object.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm']/method[@name='isShowing' and count(parameter)=0]"
		public unsafe bool IsShowing {
			[Register ("isShowing", "()Z", "")]
			get {
				const string __id = "isShowing.()Z";
				// Read live from Java on every access, so nothing is cached on the managed side.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm']/method[@name='load' and count(parameter)=0]"
		[Register ("load", "()V", "")]
		public unsafe void Load ()
		{
			const string __id = "load.()V";
			// A call with no arguments passes a null argument pointer.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm']/method[@name='showAsActivity' and count(parameter)=0]"
		[Register ("showAsActivity", "()V", "")]
		public unsafe void ShowAsActivity ()
		{
			const string __id = "showAsActivity.()V";
			// ShowAsActivity and ShowAsDialog differ only in the Java method invoked. Neither
			// returns a value, so whether the form appeared has to be checked through IsShowing.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm']/method[@name='showAsDialog' and count(parameter)=0]"
		[Register ("showAsDialog", "()V", "")]
		public unsafe void ShowAsDialog ()
		{
			const string __id = "showAsDialog.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm$Builder']"
		[global::Android.Runtime.Register ("com/explorestack/consent/ConsentForm$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Separate member table for the nested Java class; its JNI name uses $ to mark the
			/// nesting.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/ConsentForm$Builder", typeof (Builder));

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

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context p0)
				: base (
					IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means a Java peer is already attached to this wrapper, so no
				// new Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null context is passed to Java as a null reference; otherwise the
					// context's own JNI handle is used.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// StartCreateInstance obtains the Java instance for this wrapper's runtime
					// type. SetHandle then binds the wrapper to it and takes over the local
					// reference. FinishCreateInstance completes construction with the same
					// signature and arguments, so the three calls must stay in this order.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
				} finally {
					// Only the context's raw handle crossed into Java, so this keeps the context
					// wrapper reachable until the call has finished.
					GC.KeepAlive (p0);
				}
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm$Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/explorestack/consent/ConsentForm;", "")]
			public unsafe global::Com.Explorestack.Consent.ConsentForm Build ()
			{
				const string __id = "build.()Lcom/explorestack/consent/ConsentForm;";
				// Build returns a new local reference. GetObject wraps it as a ConsentForm and
				// takes ownership of it, and a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.ConsentForm> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentForm$Builder']/method[@name='withListener' and count(parameter)=1 and parameter[1][@type='com.explorestack.consent.ConsentFormListener']]"
			[Register ("withListener", "(Lcom/explorestack/consent/ConsentFormListener;)Lcom/explorestack/consent/ConsentForm$Builder;", "")]
			public unsafe global::Com.Explorestack.Consent.ConsentForm.Builder WithListener (global::Com.Explorestack.Consent.IConsentFormListener p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The listener must be a Java-backed object, because the cast to
					// Java.Lang.Object throws otherwise. A null listener is passed as a Java null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					const string __id = "withListener.(Lcom/explorestack/consent/ConsentFormListener;)Lcom/explorestack/consent/ConsentForm$Builder;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The builder that Java returns is wrapped and handed back, which lets calls
					// be chained when Java returns this same builder.
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.ConsentForm.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener wrapper alive until the JNI call returns, since only its
					// handle was passed.
					GC.KeepAlive (p0);
				}
			}

		}
	}
}
