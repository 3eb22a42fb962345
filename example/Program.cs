// An app's side of the bindings, on the runtime stand-in in stubs/.
using System;
using Android.App;
using Com.Explorestack.Consent;
using Java.Interop;
using SyveVan.Lib;

// The same application context goes to both the picker and the consent manager.
var context = Application.Context;

var picker = new WheelPicker (context);
picker.SetAdapter (new Weekdays ());
picker.ValueChange += (sender, e) => Console.WriteLine ($"picker: changed to {e.NewVal}");
picker.ScrollTo (2);
picker.SmoothScrollToValue ("Fri");
Console.WriteLine ($"picker: current item {picker.CurrentItem}");

var manager = ConsentManager.GetInstance (context);
manager.SetCustomVendor (new Vendor ("Example Ads", "com.example.ads"));
// One ConsentListener type serves both listener interfaces, but the update listener and the form
// listener are separate instances.
manager.RequestConsentInfoUpdate ("app-key", new ConsentListener ());
// Built through the nested builder, then loaded before it is shown.
var form = new ConsentForm.Builder (context).WithListener (new ConsentListener ()).Build ();
form.Load ();
form.ShowAsDialog ();
com.explorestack.consent.ConsentScreen.Answer (true);
Console.WriteLine ($"consent: status {manager.ConsentStatus}, zone {manager.ConsentZone}, should show dialog {manager.ShouldShowConsentDialog ()}");
Console.WriteLine ($"consent: vendor com.example.ads {manager.HasConsentForVendor ("com.example.ads")}, US privacy {manager.USPrivacyString}");

// Each JNI name matches a Register attribute in the bindings; the loop prints the managed type
// that the runtime maps each name to.
foreach (var name in new [] { "com/appodeal/ads/UserSettings$Gender", "com/ralvato/sdk/core/ad/AdPresenterBuilder$Error",
		"com/ralvato/sdk/core/analytics/VideoViewabilityTracker$VideoProps", "com/ralvato/sdk/core/resourceloader/PersistingStrategy$Error",
		"com/ixrevex/networkTest/enums/Os", "com/syvevan/wheel_picker/WheelPicker" })
	Console.WriteLine ($"registered: {name} -> {TypeManager.GetJavaToManagedType (name)}");

class Weekdays : Java.Lang.Object, IWheelAdapter {
	/// <summary>
	/// There are seven entries, so MaxIndex is 6; every name has three letters, so "Mon" is as long
	/// as any.
	/// </summary>
	static readonly string[] days = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };

	public int MinIndex => 0;
	public int MaxIndex => days.Length - 1;
	public string TextWithMaximumLength => "Mon";
	/// <summary>
	/// Array.IndexOf gives -1 for a value that is not listed, and gives 4 for "Fri".
	/// </summary>
	public int GetPosition (string value) => Array.IndexOf (days, value);
	/// <summary>
	/// A position outside 0 to 6 throws IndexOutOfRangeException.
	/// </summary>
	public string GetValue (int position) => days [position];
}

/// <summary>
/// Deriving from Java.Lang.Object gives the listener a Java peer, which lets it be passed to the
/// Java consent calls above.
/// </summary>
class ConsentListener : Java.Lang.Object, IConsentInfoUpdateListener, IConsentFormListener {
	public void OnConsentInfoUpdated (Consent consent) => Console.WriteLine ($"consent: info updated, {consent}");
	public void OnConsentFormLoaded () => Console.WriteLine ("consent: form loaded");
	public void OnConsentFormOpened () => Console.WriteLine ("consent: form opened");
	public void OnConsentFormClosed (Consent consent) => Console.WriteLine ($"consent: form closed, {consent}");
}
