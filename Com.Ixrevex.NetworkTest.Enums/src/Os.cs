/*
 * Binds a Java enum as a managed peer with only the handle constructor and no constants declared.
 */
using System;
using Android.Runtime;

namespace Com.Ixrevex.NetworkTest.Enums
{
	[global::Android.Runtime.Register ("com/ixrevex/networkTest/enums/Os", DoNotGenerateAcw=true)]
	public sealed class Os : global::Java.Lang.Enum {
		internal Os (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
