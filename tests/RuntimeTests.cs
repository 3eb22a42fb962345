/*
 * Checks that the Android runtime finds the managed binding type for a Java class name, and wraps
 * a Java object that has no managed peer as that type.
 */
using System;
using Android.App;
using Android.Runtime;
using Java.Interop;
using SyveVan.Lib;
using Xunit;

public class RuntimeTests {

	/// <summary>
	/// Nested Java classes, written with $, map to one flattened managed name; an unknown class in
	/// a registered package gives null.
	/// </summary>
	[Theory]
	[InlineData ("com/appodeal/ads/UserSettings$Gender", typeof (Com.Appodeal.Ads.UserSettingsGender))]
	[InlineData ("com/ralvato/sdk/core/ad/AdPresenterBuilder$Error", typeof (Com.Ralvato.Sdk.Core.AD.AdPresenterBuilderError))]
	[InlineData ("com/ralvato/sdk/core/analytics/VideoViewabilityTracker$VideoProps", typeof (Com.Ralvato.Sdk.Core.Analytics.VideoViewabilityTrackerVideoProps))]
	[InlineData ("com/ralvato/sdk/core/resourceloader/PersistingStrategy$Error", typeof (Com.Ralvato.Sdk.Core.Resourceloader.PersistingStrategyError))]
	[InlineData ("com/ixrevex/networkTest/enums/Os", typeof (Com.Ixrevex.NetworkTest.Enums.Os))]
	[InlineData ("com/syvevan/wheel_picker/WheelPicker", typeof (WheelPicker))]
	[InlineData ("com/syvevan/wheel_picker/Unknown", null)]
	public void JavaClassResolvesThroughItsPackageRegistration (string jniName, Type? expected)
	{
		Assert.Equal (expected, TypeManager.GetJavaToManagedType (jniName));
	}

	[Fact]
	public void JavaObjectWithoutPeerIsWrappedAsItsRegisteredTypeOnce ()
	{
		var context = new JValue (Application.Context.Handle);
		// Creating the object through raw JNI leaves it without a managed peer until GetObject
		// makes one.
		var handle = JNIEnv.StartCreateInstance ("com/syvevan/wheel_picker/WheelPicker", "(Landroid/content/Context;)V", context);
		JNIEnv.FinishCreateInstance (handle, "(Landroid/content/Context;)V", context);

		var wrapper = Java.Lang.Object.GetObject<Java.Lang.Object> (handle, JniHandleOwnership.DoNotTransfer);

		Assert.IsType<WheelPicker> (wrapper);
		// A second lookup of the same handle must find the existing wrapper rather than build
		// another.
		Assert.Same (wrapper, Java.Lang.Object.GetObject<Java.Lang.Object> (handle, JniHandleOwnership.TransferLocalRef));
	}
}
