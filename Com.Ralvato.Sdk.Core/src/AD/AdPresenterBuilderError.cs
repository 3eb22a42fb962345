/*
 * Exposes a nested Java error enum as a managed peer that only wraps existing Java handles and
 * declares no constants.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Sdk.Core.AD
{
	[global::Android.Runtime.Register ("com/ralvato/sdk/core/ad/AdPresenterBuilder$Error", DoNotGenerateAcw=true)]
	public sealed class AdPresenterBuilderError : global::Java.Lang.Enum {
		internal AdPresenterBuilderError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
