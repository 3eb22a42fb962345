/*
 * Exposes a nested Java class as a managed object peer with only the internal handle constructor,
 * so managed code cannot create instances.
 */
using System;
using Android.Runtime;

namespace Com.Ralvato.Sdk.Core.Analytics
{
	[global::Android.Runtime.Register ("com/ralvato/sdk/core/analytics/VideoViewabilityTracker$VideoProps", DoNotGenerateAcw=true)]
	public sealed class VideoViewabilityTrackerVideoProps : global::Java.Lang.Object {
		internal VideoViewabilityTrackerVideoProps (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
