/*
 * Binds a Java listener interface whose three callbacks report a consent form being loaded, opened
 * and closed; the close callback carries a Consent. Java-to-managed calls enter through the static
 * n_ methods, which the runtime finds through the handler names in the Register attributes; each
 * one looks up the managed implementer and forwards the call. Managed-to-Java calls go through the
 * invoker, which wraps a Java object implementing the interface, keeps a global reference to that
 * object's class and looks each method id up on first use. The invoker owns that global reference
 * and frees it in Dispose.
 */
namespace Com.Explorestack.Consent
{
    using System;
    using Android.Runtime;
    using Java.Interop;

    /// <summary>
    /// Called back by a consent form as it is loaded, opened and closed with the person's answer.
    /// </summary>
    [global::Android.Runtime.Register("com/explorestack/consent/ConsentFormListener", "", "Com.Explorestack.Consent.IConsentFormListenerInvoker")]
    public interface IConsentFormListener : IJavaObject, IDisposable
    {

        /// <summary>
        /// The second Register argument is the JNI signature, where ()V means no arguments and no
        /// result. The third names the handler method and the invoker type that the runtime uses to
        /// connect Java calls to this member.
        /// </summary>
        [global::Android.Runtime.Register("onConsentFormLoaded", "()V", "GetOnConsentFormLoadedHandler:Com.Explorestack.Consent.IConsentFormListenerInvoker, Com.Explorestack.Consent")]
        void OnConsentFormLoaded();

        [global::Android.Runtime.Register("onConsentFormOpened", "()V", "GetOnConsentFormOpenedHandler:Com.Explorestack.Consent.IConsentFormListenerInvoker, Com.Explorestack.Consent")]
        void OnConsentFormOpened();

        /// <summary>
        /// The signature takes one Consent and returns void; the handler name spells out the
        /// parameter type.
        /// </summary>
        [global::Android.Runtime.Register("onConsentFormClosed", "(Lcom/explorestack/consent/Consent;)V", "GetOnConsentFormClosed_Lcom_explorestack_consent_Consent_Handler:Com.Explorestack.Consent.IConsentFormListenerInvoker, Com.Explorestack.Consent")]
        void OnConsentFormClosed(global::Com.Explorestack.Consent.Consent consent);
    }

    /// <summary>
    /// No Java callable wrapper is generated for this type, since it only wraps objects that
    /// already exist on the Java side.
    /// </summary>
    [global::Android.Runtime.Register("com/explorestack/consent/ConsentFormListener", DoNotGenerateAcw=true)]
    internal class IConsentFormListenerInvoker : global::Java.Lang.Object, IConsentFormListener
    {
        /// <summary>
        /// Bound to the interface name; java_class_ref reads its class handle for the instance
        /// check in Validate.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/explorestack/consent/ConsentFormListener", typeof (IConsentFormListenerInvoker));

        public static new global::Com.Explorestack.Consent.IConsentFormListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            // Leaves to Java.Lang.Object.GetObject the choice or creation of the managed object
            // for the handle; transfer means the same as in the constructor.
            return global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.IConsentFormListener> (handle, transfer);
        }

        /// <summary>
        /// A Java object that does not implement the listener throws InvalidCastException and is
        /// never wrapped.
        /// </summary>
        static new IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.explorestack.consent.ConsentFormListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Frees the global class reference before the base releases the object handle.
            // Resetting to zero makes a second Dispose skip the delete.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Global reference to the runtime class of the wrapped object, not of the interface, so
        /// method ids resolve against the actual implementation; it is zero after Dispose.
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
            // Gives the base the object's own class rather than the interface class.
            get { return this.class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Validate runs as the base constructor argument, so an object that does not implement the
        /// interface throws before any peer is set up.
        /// </summary>
        public IConsentFormListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. It is promoted to a global one for the invoker's lifetime, and the local one
            // is freed at once.
            IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
            this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_onConsentFormLoaded;
        static Delegate GetOnConsentFormLoadedHandler ()
        {
            // Builds the native-callable delegate on the first request and caches it in a static
            // field, so all registrations share one delegate that stays reachable.
            if (cb_onConsentFormLoaded == null)
                cb_onConsentFormLoaded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnConsentFormLoaded);
            return cb_onConsentFormLoaded;
        }

        static void n_OnConsentFormLoaded (IntPtr jnienv, IntPtr native__this)
        {
            // native__this belongs to the JNI call frame, so DoNotTransfer leaves its ownership
            // there while the managed implementer is found.
            global::Com.Explorestack.Consent.IConsentFormListener __this = global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.IConsentFormListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConsentFormLoaded ();
        }

#pragma warning disable 0169
        IntPtr id_onConsentFormLoaded;
#pragma warning restore 0169
        public unsafe void OnConsentFormLoaded ()
        {
            // Caches the method id per invoker: the first call on an instance does one GetMethodID
            // lookup, and later calls reuse it.
            if (id_onConsentFormLoaded == IntPtr.Zero)
                id_onConsentFormLoaded = JNIEnv.GetMethodID (class_ref, "onConsentFormLoaded", "()V");
            JNIEnv.CallVoidMethod (Handle, id_onConsentFormLoaded);
        }

        static Delegate? cb_onConsentFormOpened;
        static Delegate GetOnConsentFormOpenedHandler ()
        {
            // Caches the delegate once, in the same way as the loaded handler.
            if (cb_onConsentFormOpened == null)
                cb_onConsentFormOpened = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnConsentFormOpened);
            return cb_onConsentFormOpened;
        }

        static void n_OnConsentFormOpened (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed implementer without taking the frame's reference.
            global::Com.Explorestack.Consent.IConsentFormListener __this = global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.IConsentFormListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConsentFormOpened ();
        }

#pragma warning disable 0169
        IntPtr id_onConsentFormOpened;
#pragma warning restore 0169
        public unsafe void OnConsentFormOpened ()
        {
            // Caches the method id lazily on this instance, the same way as OnConsentFormLoaded.
            if (id_onConsentFormOpened == IntPtr.Zero)
                id_onConsentFormOpened = JNIEnv.GetMethodID (class_ref, "onConsentFormOpened", "()V");
            JNIEnv.CallVoidMethod (Handle, id_onConsentFormOpened);
        }

        static Delegate? cb_onConsentFormClosed_Lcom_explorestack_consent_Consent_;
        static Delegate GetOnConsentFormClosed_Lcom_explorestack_consent_Consent_Handler ()
        {
            if (cb_onConsentFormClosed_Lcom_explorestack_consent_Consent_ == null)
                cb_onConsentFormClosed_Lcom_explorestack_consent_Consent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConsentFormClosed_Lcom_explorestack_consent_Consent_);
            return cb_onConsentFormClosed_Lcom_explorestack_consent_Consent_;
        }

        static void n_OnConsentFormClosed_Lcom_explorestack_consent_Consent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consent)
        {
            global::Com.Explorestack.Consent.IConsentFormListener __this = global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.IConsentFormListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A zero consent handle makes GetObject return null, so a Java null reaches the
            // implementer as null.
            var consent = global::Java.Lang.Object.GetObject<global::Com.Explorestack.Consent.Consent> (native_consent, JniHandleOwnership.DoNotTransfer);
            __this.OnConsentFormClosed (consent!);
        }

#pragma warning disable 0169
        IntPtr id_onConsentFormClosed_Lcom_explorestack_consent_Consent_;
#pragma warning restore 0169
        public unsafe void OnConsentFormClosed (global::Com.Explorestack.Consent.Consent consent)
        {
            if (id_onConsentFormClosed_Lcom_explorestack_consent_Consent_ == IntPtr.Zero)
                id_onConsentFormClosed_Lcom_explorestack_consent_Consent_ = JNIEnv.GetMethodID (class_ref, "onConsentFormClosed", "(Lcom/explorestack/consent/Consent;)V");
            // One stack-allocated JValue slot carries the single argument for CallVoidMethod.
            JValue* __args = stackalloc JValue [1];
            // A null consent becomes a zero handle, which Java receives as null.
            __args [0] = new JValue (consent == null ? IntPtr.Zero : ((global::Java.Lang.Object) consent).Handle);
            JNIEnv.CallVoidMethod (Handle, id_onConsentFormClosed_Lcom_explorestack_consent_Consent_, __args);
        }

    }
}
