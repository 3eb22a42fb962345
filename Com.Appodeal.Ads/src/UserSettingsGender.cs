/*
 * Exposes a Java enum to managed code as a peer type that has only the handle constructor and
 * declares no constants.
 */
using System;
using Android.Runtime;

namespace Com.Appodeal.Ads
{
	[global::Android.Runtime.Register ("com/appodeal/ads/UserSettings$Gender", DoNotGenerateAcw=true)]
	public sealed class UserSettingsGender : global::Java.Lang.Enum {
		internal UserSettingsGender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
