/*
 * Lets managed code use a wheel adapter implemented in Java, and lets Java call adapter members
 * implemented in managed code. There are five members: max index, min index, longest text,
 * position of a value, and value at a position. Each has a cached callback delegate whose n_
 * method converts JNI arguments and calls the managed implementation. Each also has a managed
 * member that looks up the Java method ID once on the object's class and calls it through JNIEnv.
 * The constructor's global class reference is shared by all five lookups and released in Dispose.
 */
namespace SyveVan.Lib
{
    using System;
    using Android.Runtime;
    using Java.Interop;

    [global::Android.Runtime.Register("com/syvevan/wheel_picker/WheelAdapter", DoNotGenerateAcw=true)]
    internal class IWheelAdapterInvoker : global::Java.Lang.Object, IWheelAdapter
    {
        /// <summary>
        /// Peer metadata keyed by the Java interface name; java_class_ref reads the interface's
        /// class reference from it for Validate.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/syvevan/wheel_picker/WheelAdapter", typeof (IWheelAdapterInvoker));

        public static new IWheelAdapter? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IWheelAdapter> (handle, transfer);
        }

        /// <summary>
        /// Validate runs as the base constructor's argument. A handle whose object is not an
        /// instance of the Java adapter interface throws InvalidCastException naming both types.
        /// </summary>
        static new IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.syvevan.wheel_picker.WheelAdapter"));
            return handle;
        }

        /// <summary>
        /// Deletes the global class reference from the constructor and zeroes it, so a second
        /// Dispose does not delete it again.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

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
        /// The object's runtime class is held as a global reference because the local one from
        /// GetObjectClass would not outlive this call. Every method-ID lookup below uses it.
        /// </summary>
        public IWheelAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
            this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_getMaxIndex;
        /// <summary>
        /// Each handler getter follows this pattern: build the JNI callback delegate on the first
        /// request, cache it in a static field, and return the cached one afterwards.
        /// </summary>
        static Delegate GetGetMaxIndexHandler ()
        {
            if (cb_getMaxIndex == null)
                cb_getMaxIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxIndex);
            return cb_getMaxIndex;
        }

        static int n_GetMaxIndex (IntPtr jnienv, IntPtr native__this)
        {
            global::SyveVan.Lib.IWheelAdapter __this = global::Java.Lang.Object.GetObject<global::SyveVan.Lib.IWheelAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // When Java calls getMaxIndex() on a managed adapter, the call lands here and returns
            // the managed MaxIndex as a JNI int.
            return __this.MaxIndex;
        }

#pragma warning disable 0169
        IntPtr id_getMaxIndex;
#pragma warning restore 0169
        public unsafe int MaxIndex {
            get {
                // Method IDs are resolved lazily against the object's own class and cached per
                // instance, so only the first read of each member pays for the lookup.
                if (id_getMaxIndex == IntPtr.Zero)
                    id_getMaxIndex = JNIEnv.GetMethodID (class_ref, "getMaxIndex", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getMaxIndex);
            }
        }

        static Delegate? cb_getMinIndex;
        static Delegate GetGetMinIndexHandler ()
        {
            if (cb_getMinIndex == null)
                cb_getMinIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinIndex);
            return cb_getMinIndex;
        }

        static int n_GetMinIndex (IntPtr jnienv, IntPtr native__this)
        {
            global::SyveVan.Lib.IWheelAdapter __this = global::Java.Lang.Object.GetObject<global::SyveVan.Lib.IWheelAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MinIndex;
        }

#pragma warning disable 0169
        IntPtr id_getMinIndex;
#pragma warning restore 0169
        public unsafe int MinIndex {
            get {
                if (id_getMinIndex == IntPtr.Zero)
                    id_getMinIndex = JNIEnv.GetMethodID (class_ref, "getMinIndex", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getMinIndex);
            }
        }

        static Delegate? cb_getTextWithMaximumLength;
        static Delegate GetGetTextWithMaximumLengthHandler ()
        {
            if (cb_getTextWithMaximumLength == null)
                cb_getTextWithMaximumLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextWithMaximumLength);
            return cb_getTextWithMaximumLength;
        }

        static IntPtr n_GetTextWithMaximumLength (IntPtr jnienv, IntPtr native__this)
        {
            global::SyveVan.Lib.IWheelAdapter __this = global::Java.Lang.Object.GetObject<global::SyveVan.Lib.IWheelAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed text goes back to Java as a newly created Java string reference.
            return JNIEnv.NewString (__this.TextWithMaximumLength);
        }

#pragma warning disable 0169
        IntPtr id_getTextWithMaximumLength;
#pragma warning restore 0169
        public unsafe string? TextWithMaximumLength {
            get {
                if (id_getTextWithMaximumLength == IntPtr.Zero)
                    id_getTextWithMaximumLength = JNIEnv.GetMethodID (class_ref, "getTextWithMaximumLength", "()Ljava/lang/String;");
                // TransferLocalRef lets GetString release the local reference returned by
                // CallObjectMethod once its text has been copied.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTextWithMaximumLength), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getPosition_Ljava_lang_String_;
        static Delegate GetGetPosition_Ljava_lang_String_Handler ()
        {
            if (cb_getPosition_Ljava_lang_String_ == null)
                cb_getPosition_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetPosition_Ljava_lang_String_);
            return cb_getPosition_Ljava_lang_String_;
        }

        static int n_GetPosition_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__value)
        {
            global::SyveVan.Lib.IWheelAdapter __this = global::Java.Lang.Object.GetObject<global::SyveVan.Lib.IWheelAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming string is read with DoNotTransfer because the Java caller keeps
            // ownership of that reference.
            string? value = JNIEnv.GetString (native__value, JniHandleOwnership.DoNotTransfer);
            return __this.GetPosition (value);
        }

#pragma warning disable 0169
        IntPtr id_getPosition_Ljava_lang_String_;
#pragma warning restore 0169
        public unsafe int GetPosition (string? value)
        {
            if (id_getPosition_Ljava_lang_String_ == IntPtr.Zero)
                id_getPosition_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPosition", "(Ljava/lang/String;)I");
            // The managed string becomes a JNI local reference that must live until the Java call
            // has returned.
            IntPtr native_value = JNIEnv.NewString (value);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_value);
            int __ret = JNIEnv.CallIntMethod (Handle, id_getPosition_Ljava_lang_String_, __args);
            // The result is stored before the string reference is deleted, so the reference stays
            // alive for the whole Java call.
            JNIEnv.DeleteLocalRef (native_value);
            return __ret;
        }

        static Delegate? cb_getValue_I;
        static Delegate GetGetValue_IHandler ()
        {
            if (cb_getValue_I == null)
                cb_getValue_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetValue_I);
            return cb_getValue_I;
        }

        static IntPtr n_GetValue_I (IntPtr jnienv, IntPtr native__this, int position)
        {
            global::SyveVan.Lib.IWheelAdapter __this = global::Java.Lang.Object.GetObject<global::SyveVan.Lib.IWheelAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Example: Java calling getValue(3) reaches the managed GetValue(3) with 3 unchanged.
            // No range check is made here, so out-of-range positions are left to the managed
            // adapter.
            return JNIEnv.NewString (__this.GetValue (position));
        }

#pragma warning disable 0169
        IntPtr id_getValue_I;
#pragma warning restore 0169
        public unsafe string? GetValue (int position)
        {
            if (id_getValue_I == IntPtr.Zero)
                id_getValue_I = JNIEnv.GetMethodID (class_ref, "getValue", "(I)Ljava/lang/String;");
            JValue* __args = stackalloc JValue [1];
            // position is sent to Java as a plain int argument.
            __args [0] = new JValue (position);
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getValue_I, __args), JniHandleOwnership.TransferLocalRef);
        }

    }

}
