/*
 * Carries a value change to managed event handlers: the picker, the previous string and the new
 * string, of which NewVal exposes the new one.
 */
namespace SyveVan.Lib
{
    using System;
    using Android.Runtime;


    public class ValueChangeEventArgs : global::System.EventArgs
    {

        public ValueChangeEventArgs(WheelPicker picker, string oldVal, string newVal)
        {
            this.picker = picker;
            this.oldVal = oldVal;
            this.newVal = newVal;
        }


        WheelPicker picker;

        string oldVal, newVal;
        public string NewVal { get { return this.newVal; } }


    }

}
