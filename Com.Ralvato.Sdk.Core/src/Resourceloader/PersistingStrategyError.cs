/*
 * Exposes a nested Java error enum as a managed peer, with only the handle constructor and no
 * bound constants.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Sdk.Core.Resourceloader
{
	[global::Android.Runtime.Register ("com/ralvato/sdk/core/resourceloader/PersistingStrategy$Error", DoNotGenerateAcw=true)]
	public sealed class PersistingStrategyError : global::Java.Lang.Enum {
		internal PersistingStrategyError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
