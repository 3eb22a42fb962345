/*
 * Turns Java onValueChange callbacks into a managed EventHandler call. The picker creates one
 * instance with itself as sender, and event subscriptions add to Handler. Each callback is
 * forwarded with ValueChangeEventArgs. __IsEmpty lets the picker's remove path see when no
 * handlers remain.
 */
namespace SyveVan.Lib
{
    using System;
    using Android.Runtime;


    using DelegateType = global::System.EventHandler<ValueChangeEventArgs>;


    [global::Android.Runtime.Register ("mono/com/syvevan/wheel_picker/OnValueChangeListenerImplementor")]
    internal sealed class IOnValueChangeListenerImplementor : global::Java.Lang.Object, IOnValueChangeListener {

		object sender;

		public IOnValueChangeListenerImplementor (object sender)
			: base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/syvevan/wheel_picker/OnValueChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnValueChange (global::SyveVan.Lib.WheelPicker picker, string? oldVal, string? newVal)
		{
			// Handler is copied to a local first, so a handler removed between the null check and
			// the call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ValueChangeEventArgs (picker, oldVal, newVal));
		}

		public DelegateType Handler;

		internal static bool __IsEmpty (IOnValueChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
