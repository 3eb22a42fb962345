/*
 * Exposes the Java consent manager to managed code. A static GetInstance call with an Android
 * context returns the manager, whose instance members forward over JNI. They read consent state
 * (the consent object, status, zone, IAB and US privacy strings, per-vendor answers and whether to
 * show a dialog), request a consent info update with a listener, register custom vendors, choose a
 * storage mode and reset. The nested Storage type mirrors a Java enum; its NONE and
 * SHARED_PREFERENCE constants and its valueOf and values methods are fetched from Java on each
 * use. Managed string arguments are turned into Java string local references, which are deleted
 * after each call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Explorestack.Consent
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']"
	[global::Android.Runtime.Register("com/explorestack/consent/ConsentManager", DoNotGenerateAcw=true)]
	public sealed class ConsentManager : global::Java.Lang.Object {
		/// <summary>
		/// Java class handle for the manager, read from the member table. It hides the inherited
		/// class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static JNI member table for the manager's Java class. Every getter and method below
		/// resolves its Java member here by name plus signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/ConsentManager", typeof (ConsentManager));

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
		/// Wraps a reference that Java already holds. No public constructor is declared, so callers
		/// obtain a manager through GetInstance.
		/// </summary>
		internal ConsentManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager$Storage']"
		[global::Android.Runtime.Register ("com/explorestack/consent/ConsentManager$Storage", DoNotGenerateAcw=true)]
		public sealed class Storage : global::Java.Lang.Enum {

			[Register ("NONE")]
			public static global::Com.Explorestack.Consent.ConsentManager.Storage None {
				get {
					// Each read fetches the NONE static field from Java again. The id names the
					// field and its type, and GetObject wraps the enum constant and takes
					// ownership of the local reference.
					const string __id = "NONE.Lcom/explorestack/consent/ConsentManager$Storage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.ConsentManager.Storage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SHARED_PREFERENCE")]
			public static global::Com.Explorestack.Consent.ConsentManager.Storage SharedPreference {
				get {
					// Same lookup as None, applied to the SHARED_PREFERENCE constant.
					const string __id = "SHARED_PREFERENCE.Lcom/explorestack/consent/ConsentManager$Storage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.ConsentManager.Storage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for the nested enum. Storage's static fields and methods resolve
			/// through it, not through the outer manager's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/ConsentManager$Storage", typeof (Storage));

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
			/// Wraps enum constants handed back by Java; no public constructor exists.
			/// </summary>
			internal Storage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager$Storage']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/explorestack/consent/ConsentManager$Storage;", "")]
			public static unsafe global::Com.Explorestack.Consent.ConsentManager.Storage ValueOf (string p0)
			{
				// Converts the name into a Java string local reference. The finally block deletes
				// it once valueOf returns, even if the call throws.
				var p0_ptr = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0_ptr);
					// Static call, so no instance is passed. Java's enum valueOf matches the name
					// against the constants and throws for an unknown name.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/explorestack/consent/ConsentManager$Storage;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.ConsentManager.Storage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (p0_ptr);
				}
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager$Storage']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/explorestack/consent/ConsentManager$Storage;", "")]
			public static unsafe global::Com.Explorestack.Consent.ConsentManager.Storage[] Values ()
			{
				const string __id = "values.()[Lcom/explorestack/consent/ConsentManager$Storage;";
				try {
					// Java returns a fresh array holding all the constants.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// JNIEnv.GetArray builds a managed Storage array from the Java array, wraps
					// each element and takes ownership of the array's local reference.
					return (global::Com.Explorestack.Consent.ConsentManager.Storage[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Explorestack.Consent.ConsentManager.Storage));
				} finally {
				}
			}

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getConsent' and count(parameter)=0]"
		public unsafe global::Com.Explorestack.Consent.Consent Consent {
			[Register ("getConsent", "()Lcom/explorestack/consent/Consent;", "")]
			get {
				// Wraps the Java consent object; a null Java result becomes null here.
				const string __id = "getConsent.()Lcom/explorestack/consent/Consent;";
				return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getConsentStatus' and count(parameter)=0]"
		public unsafe global::Com.Explorestack.Consent.Consent.Status ConsentStatus {
			[Register ("getConsentStatus", "()Lcom/explorestack/consent/Consent$Status;", "")]
			get {
				const string __id = "getConsentStatus.()Lcom/explorestack/consent/Consent$Status;";
				// Status, zone and the other getters below query Java on every access. Nothing is
				// cached, so two reads can differ if the Java state changed between them.
				return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Status> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getConsentZone' and count(parameter)=0]"
		public unsafe global::Com.Explorestack.Consent.Consent.Zone ConsentZone {
			[Register ("getConsentZone", "()Lcom/explorestack/consent/Consent$Zone;", "")]
			get {
				const string __id = "getConsentZone.()Lcom/explorestack/consent/Consent$Zone;";
				return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Zone> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getIabConsentString' and count(parameter)=0]"
		public unsafe string IabConsentString {
			[Register ("getIabConsentString", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getIabConsentString.()Ljava/lang/String;";
				// JNIEnv.GetString turns the returned Java string into a managed string and
				// releases the local reference; a null Java string gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getUSPrivacyString' and count(parameter)=0]"
		public unsafe string USPrivacyString {
			[Register ("getUSPrivacyString", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUSPrivacyString.()Ljava/lang/String;";
				// Same string conversion as IabConsentString.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getCustomVendor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getCustomVendor", "(Ljava/lang/String;)Lcom/explorestack/consent/Vendor;", "")]
		public unsafe global::Com.Explorestack.Consent.Vendor GetCustomVendor (string p0)
		{
			// The vendor key becomes a Java string local reference, which is freed in the finally
			// block after the call.
			var p0_ptr = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_ptr);
				const string __id = "getCustomVendor.(Ljava/lang/String;)Lcom/explorestack/consent/Vendor;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the Java Vendor result; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Vendor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (p0_ptr);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/explorestack/consent/ConsentManager;", "")]
		public static unsafe global::Com.Explorestack.Consent.ConsentManager GetInstance (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// GetInstance is static, and the context is its only argument. It is passed by its
				// handle, or as a Java null if the context is null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/explorestack/consent/ConsentManager;", __args);
				// GetObject may reuse a managed wrapper already registered for that Java object,
				// so repeated calls can yield the same wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.ConsentManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper alive until the JNI call returns, since only its raw
				// handle was passed.
				GC.KeepAlive (p0);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='getStorage' and count(parameter)=0]"
		[Register ("getStorage", "()Lcom/explorestack/consent/ConsentManager$Storage;", "")]
		public unsafe global::Com.Explorestack.Consent.ConsentManager.Storage GetStorage ()
		{
			const string __id = "getStorage.()Lcom/explorestack/consent/ConsentManager$Storage;";
			return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.ConsentManager.Storage> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='hasConsentForVendor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasConsentForVendor", "(Ljava/lang/String;)Lcom/explorestack/consent/Consent$HasConsent;", "")]
		public unsafe global::Com.Explorestack.Consent.Consent.HasConsent HasConsentForVendor (string p0)
		{
			// The vendor key follows the same string lifetime as in GetCustomVendor.
			var p0_ptr = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_ptr);
				const string __id = "hasConsentForVendor.(Ljava/lang/String;)Lcom/explorestack/consent/Consent$HasConsent;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The answer arrives as a Java HasConsent object and is wrapped in its managed
				// type.
				return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.HasConsent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (p0_ptr);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='requestConsentInfoUpdate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.explorestack.consent.ConsentInfoUpdateListener']]"
		[Register ("requestConsentInfoUpdate", "(Ljava/lang/String;Lcom/explorestack/consent/ConsentInfoUpdateListener;)V", "")]
		public unsafe void RequestConsentInfoUpdate (string p0, global::Com.Explorestack.Consent.IConsentInfoUpdateListener p1)
		{
			// Two-argument overload taking a string and a listener. Only the string needs a JNI
			// local reference of its own.
			var p0_ptr = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0_ptr);
				// The listener must be a Java-backed object, because the cast to Java.Lang.Object
				// throws otherwise. A null listener is sent as a Java null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				const string __id = "requestConsentInfoUpdate.(Ljava/lang/String;Lcom/explorestack/consent/ConsentInfoUpdateListener;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Both cleanup steps run even if the Java call throws: the Java string is deleted
				// first, then the listener is kept alive up to this point.
				JNIEnv.DeleteLocalRef (p0_ptr);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='requestConsentInfoUpdate' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.explorestack.consent.ConsentInfoUpdateListener']]"
		[Register ("requestConsentInfoUpdate", "(Ljava/lang/String;Ljava/lang/String;Lcom/explorestack/consent/ConsentInfoUpdateListener;)V", "")]
		public unsafe void RequestConsentInfoUpdate (string p0, string p1, global::Com.Explorestack.Consent.IConsentInfoUpdateListener p2)
		{
			// Three-argument overload taking two strings and a listener. Each string gets its own
			// local reference, and the finally block deletes them in the order they were created.
			var p0_ptr = JNIEnv.NewString (p0);
			var p1_ptr = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0_ptr);
				__args [1] = new JniArgumentValue (p1_ptr);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				const string __id = "requestConsentInfoUpdate.(Ljava/lang/String;Ljava/lang/String;Lcom/explorestack/consent/ConsentInfoUpdateListener;)V";
				// This method returns nothing, so any outcome has to reach the caller through the
				// listener.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (p0_ptr);
				JNIEnv.DeleteLocalRef (p1_ptr);
				GC.KeepAlive (p2);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public unsafe void Reset ()
		{
			const string __id = "reset.()V";
			// Takes no arguments and returns nothing; what it clears is decided on the Java side.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='setCustomVendor' and count(parameter)=1 and parameter[1][@type='com.explorestack.consent.Vendor']]"
		[Register ("setCustomVendor", "(Lcom/explorestack/consent/Vendor;)V", "")]
		public unsafe void SetCustomVendor (global::Com.Explorestack.Consent.Vendor p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The vendor wrapper's handle is passed to Java, and a null vendor becomes a Java
				// null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "setCustomVendor.(Lcom/explorestack/consent/Vendor;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the vendor wrapper alive until the call returns, since only its raw handle
				// crossed into Java.
				GC.KeepAlive (p0);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='setStorage' and count(parameter)=1 and parameter[1][@type='com.explorestack.consent.ConsentManager.Storage']]"
		[Register ("setStorage", "(Lcom/explorestack/consent/ConsentManager$Storage;)V", "")]
		public unsafe void SetStorage (global::Com.Explorestack.Consent.ConsentManager.Storage p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The enum constant's handle is passed, for example that of
				// Storage.SharedPreference. A null value is passed as a Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "setStorage.(Lcom/explorestack/consent/ConsentManager$Storage;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.explorestack.consent']/class[@name='ConsentManager']/method[@name='shouldShowConsentDialog' and count(parameter)=0]"
		[Register ("shouldShowConsentDialog", "()Lcom/explorestack/consent/Consent$ShouldShow;", "")]
		public unsafe global::Com.Explorestack.Consent.Consent.ShouldShow ShouldShowConsentDialog ()
		{
			const string __id = "shouldShowConsentDialog.()Lcom/explorestack/consent/Consent$ShouldShow;";
			// Wraps the Java ShouldShow answer, which is read fresh on each call; a null Java
			// result becomes null.
			return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.ShouldShow> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
