/*
 * Binds a Java listener with one callback that receives a Consent when a consent info update
 * finishes, and lets calls cross in both directions. Java calls reach managed code through the
 * static n_ method, which the runtime finds through the handler name in the Register attribute.
 * Managed calls to a Java implementation go through the invoker, which checks the object's type,
 * holds a global reference to its class and resolves the method id on first use. The structure
 * matches the form listener binding, but this type keeps its own members table and cached ids.
 */
namespace Com.Explorestack.Consent
{
    using System;
    using Android.Runtime;
    using Java.Interop;

    /// <summary>
    /// Called back by the consent manager once a consent info update has decided the zone.
    /// </summary>
    [global::Android.Runtime.Register("com/explorestack/consent/ConsentInfoUpdateListener", "", "Com.Explorestack.Consent.IConsentInfoUpdateListenerInvoker")]
    public interface IConsentInfoUpdateListener : IJavaObject, IDisposable
    {

        /// <summary>
        /// The signature takes one Consent and returns void; the third argument tells the runtime
        /// which handler and invoker serve this callback.
        /// </summary>
        [global::Android.Runtime.Register("onConsentInfoUpdated", "(Lcom/explorestack/consent/Consent;)V", "GetOnConsentInfoUpdated_Lcom_explorestack_consent_Consent_Handler:Com.Explorestack.Consent.IConsentInfoUpdateListenerInvoker, Com.Explorestack.Consent")]
        void OnConsentInfoUpdated(global::Com.Explorestack.Consent.Consent consent);
    }

    [global::Android.Runtime.Register("com/explorestack/consent/ConsentInfoUpdateListener", DoNotGenerateAcw=true)]
    internal class IConsentInfoUpdateListenerInvoker : global::Java.Lang.Object, IConsentInfoUpdateListener
    {
        /// <summary>
        /// Bound to this interface's JNI name; Validate uses its class handle for the instance
        /// check.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/explorestack/consent/ConsentInfoUpdateListener", typeof (IConsentInfoUpdateListenerInvoker));

        public static new global::Com.Explorestack.Consent.IConsentInfoUpdateListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            // Leaves to Java.Lang.Object.GetObject the choice or creation of the managed object
            // for the handle.
            return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.IConsentInfoUpdateListener> (handle, transfer);
        }

        /// <summary>
        /// A Java object that does not implement the listener throws InvalidCastException and is
        /// never wrapped.
        /// </summary>
        static new IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.explorestack.consent.ConsentInfoUpdateListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Deletes the global class reference once; zeroing the field makes a repeated Dispose
            // a no-op for it before the base cleanup runs.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Holds the object's concrete class as a global reference, used for the method id lookup.
        /// </summary>
        IntPtr class_ref;
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {return _members;}
        }

        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Validate throws before the base constructor stores a handle of the wrong type.
        /// </summary>
        public IConsentInfoUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference is promoted to a global one and then freed, so it outlives
            // this JNI frame.
            IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
            this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_;
        static Delegate GetOnConsentInfoUpdated_Lcom_explorestack_consent_Consent_Handler ()
        {
            // Creates the delegate on the first request and keeps it in a static field, so it
            // stays reachable.
            if (cb_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_ == null)
                cb_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConsentInfoUpdated_Lcom_explorestack_consent_Consent_);
            return cb_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_;
        }

        static void n_OnConsentInfoUpdated_Lcom_explorestack_consent_Consent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consent)
        {
            // Both references belong to the JNI call frame, so neither is transferred.
            global::Com.Explorestack.Consent.IConsentInfoUpdateListener __this = global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.IConsentInfoUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A zero consent handle yields null here.
            var consent = global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent> (native_consent, JniHandleOwnership.DoNotTransfer);
            __this.OnConsentInfoUpdated (consent!);
        }

#pragma warning disable 0169
        IntPtr id_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_;
#pragma warning restore 0169
        public unsafe void OnConsentInfoUpdated (global::Com.Explorestack.Consent.Consent consent)
        {
            // Looks the method id up on the first call only, against the concrete class held in
            // class_ref.
            if (id_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_ == IntPtr.Zero)
                id_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_ = JNIEnv.GetMethodID (class_ref, "onConsentInfoUpdated", "(Lcom/explorestack/consent/Consent;)V");
            JValue* __args = stackalloc JValue [1];
            // Passes a null consent to Java as a zero handle.
            __args [0] = new JValue (consent == null ? IntPtr.Zero : ((global::Java.Lang.Object) consent).Handle);
            JNIEnv.CallVoidMethod (Handle, id_onConsentInfoUpdated_Lcom_explorestack_consent_Consent_, __args);
        }

    }
}
