/*
 * Declares the value-change listener contract and IOnValueChangeListenerInvoker, which wraps a
 * listener object that lives in Java. Calls cross in both directions. When Java calls
 * onValueChange on a managed listener, it enters through the static n_ method returned by the
 * handler lookup, which rebuilds managed objects from raw JNI handles. When managed code calls
 * OnValueChange on a Java-backed listener, the invoker looks up the Java method ID once and calls
 * it through JNIEnv. The interface and the invoker both name the same Java interface in their
 * Register attributes.
 */
namespace SyveVan.Lib
{
    using System;
    using Android.Runtime;
    using Java.Interop;

    [global::Android.Runtime.Register("com/syvevan/wheel_picker/OnValueChangeListener", "", "SyveVan.Lib.IOnValueChangeListenerInvoker")]
    public interface IOnValueChangeListener : IJavaObject, IDisposable
    {

        /// <summary>
        /// The third Register argument names the static method, with its type and assembly, that
        /// supplies the native callback. The JNI signature takes a WheelPicker and two Strings and
        /// returns void.
        /// </summary>
        [global::Android.Runtime.Register("onValueChange", "(Lcom/syvevan/wheel_picker/WheelPicker;Ljava/lang/String;Ljava/lang/String;)V", "GetOnValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_Handler:SyveVan.Lib.IOnValueChangeListenerInvoker, NumberPicker")]
        void OnValueChange(global::SyveVan.Lib.WheelPicker picker, string? oldVal, string? newVal);
    }

    [global::Android.Runtime.Register("com/syvevan/wheel_picker/OnValueChangeListener", DoNotGenerateAcw=true)]
    internal class IOnValueChangeListenerInvoker : global::Java.Lang.Object, IOnValueChangeListener
    {
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/syvevan/wheel_picker/OnValueChangeListener", typeof (IOnValueChangeListenerInvoker));

        public static new global::SyveVan.Lib.IOnValueChangeListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::SyveVan.Lib.IOnValueChangeListener> (handle, transfer);
        }

        /// <summary>
        /// Validate is evaluated as the base constructor's argument, before the handle is adopted.
        /// A handle whose object does not implement the Java interface therefore fails with
        /// InvalidCastException naming both types, instead of yielding a mismatched wrapper.
        /// </summary>
        static new IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.syvevan.wheel_picker.OnValueChangeListener"));
            return handle;
        }

        /// <summary>
        /// Frees the global class reference made in the constructor; zeroing the field makes a
        /// repeated Dispose skip the delete.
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
        /// A local class reference stays valid only until the current native call returns. A global
        /// copy is kept in class_ref for method-ID lookups and ThresholdClass, and the local one is
        /// released at once.
        /// </summary>
        public IOnValueChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
            this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate? cb_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// The callback delegate is built on the first request and cached in the static field, so
        /// later requests return the same wrapper.
        /// </summary>
        static Delegate GetOnValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_);
            return cb_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_;
        }

        static void n_OnValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_picker, IntPtr native_oldVal, IntPtr native_newVal)
        {
            // DoNotTransfer is used because the Java caller still owns these handles; the wrappers
            // must not release them.
            global::SyveVan.Lib.IOnValueChangeListener __this = global::Java.Lang.Object.GetObject<global::SyveVan.Lib.IOnValueChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var picker = global::Java.Lang.Object.GetObject<global::SyveVan.Lib.WheelPicker> (native_picker, JniHandleOwnership.DoNotTransfer);
            string? oldVal = JNIEnv.GetString (native_oldVal, JniHandleOwnership.DoNotTransfer);
            string? newVal = JNIEnv.GetString (native_newVal, JniHandleOwnership.DoNotTransfer);
            __this.OnValueChange (picker!, oldVal, newVal);
        }

#pragma warning disable 0169
        IntPtr id_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_;
#pragma warning restore 0169
        public unsafe void OnValueChange (global::SyveVan.Lib.WheelPicker? picker, string? oldVal, string? newVal)
        {
            // The method ID is resolved on the first call against this object's own class and
            // cached per instance; zero means it has not been looked up yet.
            if (id_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onValueChange", "(Lcom/syvevan/wheel_picker/WheelPicker;Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_oldVal = JNIEnv.NewString (oldVal);
            IntPtr native_newVal = JNIEnv.NewString (newVal);
            // The stack array follows the Java parameter order: picker handle (zero for null), old
            // value, new value.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (picker == null ? IntPtr.Zero : ((global::Java.Lang.Object) picker).Handle);
            __args [1] = new JValue (native_oldVal);
            __args [2] = new JValue (native_newVal);
            JNIEnv.CallVoidMethod (Handle, id_onValueChange_Lcom_syvevan_wheel_picker_WheelPicker_Ljava_lang_String_Ljava_lang_String_, __args);
            // The string local references are deleted after the call, so repeated calls from
            // managed code do not pile up JNI local references.
            JNIEnv.DeleteLocalRef (native_oldVal);
            JNIEnv.DeleteLocalRef (native_newVal);
        }

    }
}
