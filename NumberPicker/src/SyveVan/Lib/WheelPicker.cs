/*
 * Exposes a Java wheel picker view to managed code as an Android View subclass. Each public method
 * and the CurrentItem property forwards to the Java member of matching name through
 * InvokeNonvirtual calls on _members. Strings are converted to JNI local references and managed
 * peers are passed as their handles. The public constructors create the Java object unless a
 * handle already exists. The ValueChange event sits on SetOnValueChangeListener: one listener
 * implementor, reached through a weak reference, collects the handlers. When EventHelper finds
 * through __IsEmpty that none remain, it clears the Java listener.
 */
namespace SyveVan.Lib
{
    using System;
    using Android.Runtime;
    using Java.Interop;

    [global::Android.Runtime.Register("com/syvevan/wheel_picker/WheelPicker", DoNotGenerateAcw=true)]
    public sealed class WheelPicker : global::Android.Views.View
    {
        /// <summary>
        /// Peer metadata keyed by the Java class name. class_ref, ThresholdClass and JniPeerMembers
        /// all read from it, so every instance shares one class reference.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/syvevan/wheel_picker/WheelPicker", typeof (WheelPicker));
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {return _members;}
        }

        /// <summary>
        /// Unlike the invokers, ThresholdClass returns the static class reference of the declared
        /// Java class, not a per-object runtime class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a Java object; transfer tells the base
        /// whether this wrapper takes ownership of the reference.
        /// </summary>
        internal WheelPicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe WheelPicker (global::Android.Content.Context? context)
            : base (
                IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the base call left a handle in place, the Java object already exists and creating
            // a second one would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            var __args = stackalloc JniArgumentValue [1];
            // A null context is sent to Java as a zero handle.
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
            // SetHandle binds the newly created Java object to this wrapper between the start and
            // finish steps, taking ownership of the local reference.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
        }

        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe WheelPicker (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs)
            : base (
                IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
        }

        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe WheelPicker (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr)
            : base (
                IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
            // defStyleAttr is passed to Java unchanged as an int.
            __args [2] = new JniArgumentValue (defStyleAttr);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
        }


        public event global::System.EventHandler<global::SyveVan.Lib.ValueChangeEventArgs> ValueChange {
            // EventHelper reuses the implementor held by the weak reference if it is still alive.
            // Otherwise it makes one with __CreateIOnValueChangeListenerImplementor and installs
            // it through SetOnValueChangeListener. In both cases it then appends the new handler
            // to the implementor's Handler.
            add {
                EventHelper.AddEventHandler<global::SyveVan.Lib.IOnValueChangeListener, global::SyveVan.Lib.IOnValueChangeListenerImplementor> (
                        ref weak_implementor_SetOnValueChangeListener,
                        __CreateIOnValueChangeListenerImplementor,
                        SetOnValueChangeListener,
                        __h => __h.Handler += value);
            }
            // The handler is subtracted from the implementor. When __IsEmpty reports no handlers
            // left, the Java listener is cleared by passing null to SetOnValueChangeListener.
            remove {
                EventHelper.RemoveEventHandler<global::SyveVan.Lib.IOnValueChangeListener, global::SyveVan.Lib.IOnValueChangeListenerImplementor>(
                        ref weak_implementor_SetOnValueChangeListener,
                        global::SyveVan.Lib.IOnValueChangeListenerImplementor.__IsEmpty,
                        __v => SetOnValueChangeListener (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Held weakly, so this field alone does not keep the listener implementor alive.
        /// </summary>
        System.WeakReference? weak_implementor_SetOnValueChangeListener;

        global::SyveVan.Lib.IOnValueChangeListenerImplementor __CreateIOnValueChangeListenerImplementor ()
        {
            // The picker itself is the sender that every ValueChange handler receives.
            return new global::SyveVan.Lib.IOnValueChangeListenerImplementor (this);
        }

        public unsafe string? CurrentItem {
            [global::Android.Runtime.Register("getCurrentItem", "()Ljava/lang/String;", "GetGetCurrentItemHandler")]
            get {
                // The returned Java string reference is released after conversion because it is
                // read with TransferLocalRef; a null reference from Java yields null.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCurrentItem.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register("reset", "()V", "")]
        public unsafe void Reset ()
        {
            // null arguments because the Java method takes no parameters.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("reset.()V", this, null);
        }

        [global::Android.Runtime.Register("scrollTo", "(I)V", "")]
        public unsafe void ScrollTo (int position)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (position);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("scrollTo.(I)V", this, __args);
        }

        [global::Android.Runtime.Register("scrollToValue", "(Ljava/lang/String;)V", "")]
        public unsafe void ScrollToValue (string? value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            // try/finally ensures the string's local reference is deleted even when the Java call
            // throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("scrollToValue.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        [global::Android.Runtime.Register("setAdapter", "(Lcom/syvevan/wheel_picker/WheelAdapter;)V", "")]
        public unsafe void SetAdapter (global::SyveVan.Lib.IWheelAdapter? adapter)
        {
            var __args = stackalloc JniArgumentValue [1];
            // The explicit cast means an adapter that is not a Java.Lang.Object throws
            // InvalidCastException, while a null adapter is sent as a zero handle.
            __args [0] = new JniArgumentValue (adapter == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapter).Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAdapter.(Lcom/syvevan/wheel_picker/WheelAdapter;)V", this, __args);
        }

        [global::Android.Runtime.Register("setMax", "(I)V", "")]
        public unsafe void SetMax (int max)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (max);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMax.(I)V", this, __args);
        }

        [global::Android.Runtime.Register("setMin", "(I)V", "")]
        public unsafe void SetMin (int min)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (min);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMin.(I)V", this, __args);
        }

        [global::Android.Runtime.Register("setOnValueChangeListener", "(Lcom/syvevan/wheel_picker/OnValueChangeListener;)V", "")]
        public unsafe void SetOnValueChangeListener (global::SyveVan.Lib.IOnValueChangeListener? onValueChangeListener)
        {
            var __args = stackalloc JniArgumentValue [1];
            // Passing null sends a zero handle, which is how the ValueChange remove path detaches
            // the listener from the Java view.
            __args [0] = new JniArgumentValue (onValueChangeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onValueChangeListener).Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOnValueChangeListener.(Lcom/syvevan/wheel_picker/OnValueChangeListener;)V", this, __args);
        }

        [global::Android.Runtime.Register("setSelectedTextColor", "(I)V", "")]
        public unsafe void SetSelectedTextColor (int colorId)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (colorId);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSelectedTextColor.(I)V", this, __args);
        }

        [global::Android.Runtime.Register("setSelectorRoundedWrapPreferred", "(Z)V", "")]
        public unsafe void SetSelectorRoundedWrapPreferred (bool wrap)
        {
            var __args = stackalloc JniArgumentValue [1];
            // The bool is marshaled as a Java boolean argument.
            __args [0] = new JniArgumentValue (wrap);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSelectorRoundedWrapPreferred.(Z)V", this, __args);
        }

        [global::Android.Runtime.Register("setUnselectedTextColor", "(I)V", "")]
        public unsafe void SetUnselectedTextColor (int resourceId)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (resourceId);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUnselectedTextColor.(I)V", this, __args);
        }

        [global::Android.Runtime.Register("setWheelItemCount", "(I)V", "")]
        public unsafe void SetWheelItemCount (int count)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (count);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setWheelItemCount.(I)V", this, __args);
        }

        [global::Android.Runtime.Register("smoothScrollTo", "(I)V", "")]
        public unsafe void SmoothScrollTo (int position)
        {
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (position);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("smoothScrollTo.(I)V", this, __args);
        }

        [global::Android.Runtime.Register("smoothScrollToValue", "(Ljava/lang/String;)V", "")]
        public unsafe void SmoothScrollToValue (string? value)
        {
            // As in ScrollToValue, the string's local reference is released in finally whatever
            // the Java call does.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("smoothScrollToValue.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

    }
}
