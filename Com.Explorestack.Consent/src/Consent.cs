/*
 * Wraps a Java consent object and four Java enums nested in it (Status, Zone, HasConsent and
 * ShouldShow) as managed peers. Each type keeps its own static JniPeerMembers table, bound to its
 * JNI class name. Override properties hand that table, its class handle and the managed type to
 * the Java.Lang.Object base, which uses them for its JNI calls. Enum constants are not copied into
 * managed code: each getter reads the matching static field of the Java enum on every access and
 * wraps the returned reference. Every constructor takes an existing Java handle, so a peer here
 * always wraps an object that already exists on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Explorestack.Consent
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='Consent']"
	[global::Android.Runtime.Register ("com/explorestack/consent/Consent", DoNotGenerateAcw=true)]
	public sealed class Consent : global::Java.Lang.Object {
		/// <summary>
		/// Hides the inherited class_ref with this type's own JNI class handle, read through
		/// _members each time it is used.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Holds one table for the type, keyed by the JNI class name in slash form. The name must
		/// match the Register attribute above; otherwise field and method lookups on this type
		/// target a different or missing Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/Consent", typeof (Consent));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class this table, so its generic field and method helpers act on the
			// consent class rather than on java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Works together with ThresholdType: the base compares the runtime managed type with
			// ThresholdType to choose between a normal virtual call and a non-virtual call on this
			// JNI class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Equals typeof (Consent), the managed type passed to _members when it was built.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when a Java consent reference needs a managed wrapper. The
		/// transfer argument says whether the peer takes over the given reference or leaves it with
		/// the caller.
		/// </summary>
		internal Consent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='Consent.Status']"
		[global::Android.Runtime.Register ("com/explorestack/consent/Consent$Status", DoNotGenerateAcw=true)]
		public sealed class Status : global::Java.Lang.Enum {

			/// <summary>
			/// Each constant getter builds its id as the field name, a dot, then the JNI descriptor
			/// of the enum type; the static field table looks fields up by that form.
			/// </summary>
			[Register ("UNKNOWN")]
			public static global::Com.Explorestack.Consent.Consent.Status Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/explorestack/consent/Consent$Status;";
					// GetObjectValue returns a JNI local reference to the Java enum constant;
					// nothing is cached, so every read crosses JNI again.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef hands the local reference to the wrapper, which takes
					// ownership of it, so repeated reads do not pile up local references.
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Uses the same read-and-wrap steps as Unknown, here for the NON_PERSONALIZED field.
			/// </summary>
			[Register ("NON_PERSONALIZED")]
			public static global::Com.Explorestack.Consent.Consent.Status NonPersonalized {
				get {
					const string __id = "NON_PERSONALIZED.Lcom/explorestack/consent/Consent$Status;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Uses the same read-and-wrap steps, here for the PERSONALIZED field.
			/// </summary>
			[Register ("PERSONALIZED")]
			public static global::Com.Explorestack.Consent.Consent.Status Personalized {
				get {
					const string __id = "PERSONALIZED.Lcom/explorestack/consent/Consent$Status;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Status> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Shadows the outer Consent.class_ref. Inside Status, both this name and _members
			/// resolve to Status's own members, not to the outer class's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Binds to the nested JNI name, which uses the $ separator that Java uses for inner
			/// classes; the managed nesting alone would not find the class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/Consent$Status", typeof (Status));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the Status table, so base helpers act on the nested enum class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the class handle of the nested enum, not of the outer consent class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor wraps an existing Java constant; managed code cannot create new
			/// Status values.
			/// </summary>
			internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='Consent.Zone']"
		[global::Android.Runtime.Register ("com/explorestack/consent/Consent$Zone", DoNotGenerateAcw=true)]
		public sealed class Zone : global::Java.Lang.Enum {

			/// <summary>
			/// Zone constants are read the same way as Status constants; UNKNOWN, NONE, GDPR and
			/// CCPA are the four Java fields bound here.
			/// </summary>
			[Register ("UNKNOWN")]
			public static global::Com.Explorestack.Consent.Consent.Zone Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/explorestack/consent/Consent$Zone;";
					// Resolves against Zone's own _members, so the id is looked up on the Zone
					// class.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Zone> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("NONE")]
			public static global::Com.Explorestack.Consent.Consent.Zone None {
				get {
					const string __id = "NONE.Lcom/explorestack/consent/Consent$Zone;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Zone> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("GDPR")]
			public static global::Com.Explorestack.Consent.Consent.Zone Gdpr {
				get {
					const string __id = "GDPR.Lcom/explorestack/consent/Consent$Zone;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Zone> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CCPA")]
			public static global::Com.Explorestack.Consent.Consent.Zone Ccpa {
				get {
					const string __id = "CCPA.Lcom/explorestack/consent/Consent$Zone;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.Zone> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Zone keeps its own table, separate from Status and the outer class, so its field ids
			/// resolve against the right Java enum.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/Consent$Zone", typeof (Zone));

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
			/// Wraps an existing Java Zone constant; managed code creates none itself.
			/// </summary>
			internal Zone (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='Consent.HasConsent']"
		[global::Android.Runtime.Register ("com/explorestack/consent/Consent$HasConsent", DoNotGenerateAcw=true)]
		public sealed class HasConsent : global::Java.Lang.Enum {

			/// <summary>
			/// TRUE and FALSE here are Java enum objects, not booleans, and UNKNOWN is a third
			/// state, so a caller cannot map this type onto bool without handling UNKNOWN.
			/// </summary>
			[Register ("UNKNOWN")]
			public static global::Com.Explorestack.Consent.Consent.HasConsent Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/explorestack/consent/Consent$HasConsent;";
					// Reads the static field through HasConsent's table; no value is cached
					// between calls.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.HasConsent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TRUE")]
			public static global::Com.Explorestack.Consent.Consent.HasConsent True {
				get {
					const string __id = "TRUE.Lcom/explorestack/consent/Consent$HasConsent;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.HasConsent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FALSE")]
			public static global::Com.Explorestack.Consent.Consent.HasConsent False {
				get {
					const string __id = "FALSE.Lcom/explorestack/consent/Consent$HasConsent;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.HasConsent> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Holds HasConsent's table, bound to its $-separated nested JNI name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/Consent$HasConsent", typeof (HasConsent));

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
			/// Wraps an existing Java HasConsent constant.
			/// </summary>
			internal HasConsent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.explorestack.consent']/class[@name='Consent.ShouldShow']"
		[global::Android.Runtime.Register ("com/explorestack/consent/Consent$ShouldShow", DoNotGenerateAcw=true)]
		public sealed class ShouldShow : global::Java.Lang.Enum {

			/// <summary>
			/// Has the same three-state shape as HasConsent: TRUE, FALSE and an UNKNOWN that is
			/// neither.
			/// </summary>
			[Register ("UNKNOWN")]
			public static global::Com.Explorestack.Consent.Consent.ShouldShow Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/explorestack/consent/Consent$ShouldShow;";
					// Reads the field afresh from Java on each access, the same as every other
					// constant getter in this class.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.ShouldShow> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TRUE")]
			public static global::Com.Explorestack.Consent.Consent.ShouldShow True {
				get {
					const string __id = "TRUE.Lcom/explorestack/consent/Consent$ShouldShow;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.ShouldShow> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FALSE")]
			public static global::Com.Explorestack.Consent.Consent.ShouldShow False {
				get {
					const string __id = "FALSE.Lcom/explorestack/consent/Consent$ShouldShow;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent.ShouldShow> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Holds ShouldShow's table; inside this nested type, every member lookup goes through
			/// it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/explorestack/consent/Consent$ShouldShow", typeof (ShouldShow));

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
			/// Wraps an existing Java ShouldShow constant.
			/// </summary>
			internal ShouldShow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
