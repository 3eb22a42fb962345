/*
 * Drives the consent binding through its flow: an update request takes the region from the LANG
 * environment variable and sets the zone, a form must be loaded before it shows, and
 * ConsentScreen.Answer closes it and settles the status. One Listener records every update and
 * form callback as text, so each test compares the whole call sequence in order.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Com.Explorestack.Consent;
using Xunit;

// The manager is one for the app, so its tests run one after another in this class, each after a reset.
public class ConsentTests {
	readonly ConsentManager manager = ConsentManager.GetInstance (Application.Context);
	/// <summary>
	/// xUnit builds a fresh class instance for each test, so every test starts with an empty Calls
	/// list.
	/// </summary>
	readonly Listener listener = new ();

	/// <summary>
	/// Implements both listener interfaces so update and form callbacks land in one list in arrival
	/// order; a consent is recorded by its text, such as Consent{status=UNKNOWN, zone=GDPR}.
	/// </summary>
	class Listener : Java.Lang.Object, IConsentInfoUpdateListener, IConsentFormListener {
		public readonly List<string> Calls = new ();
		public void OnConsentInfoUpdated (Consent consent) => Calls.Add ("updated " + consent);
		public void OnConsentFormLoaded () => Calls.Add ("loaded");
		public void OnConsentFormOpened () => Calls.Add ("opened");
		public void OnConsentFormClosed (Consent consent) => Calls.Add ("closed " + consent);
	}

	public ConsentTests () => manager.Reset ();

	void Update (string lang)
	{
		// The zone follows the region in LANG: the tests expect fr_FR and de_DE to give GDPR,
		// ja_JP no zone, and en_US a dialog that should show.
		Environment.SetEnvironmentVariable ("LANG", lang);
		manager.RequestConsentInfoUpdate ("app-key", listener);
	}

	ConsentForm LoadedForm ()
	{
		var form = new ConsentForm.Builder (Application.Context).WithListener (listener).Build ();
		form.Load ();
		return form;
	}

	void Answer (bool accept)
	{
		LoadedForm ().ShowAsDialog ();
		// Answering from the shown screen closes the form; true gives PERSONALIZED, as the form
		// test checks.
		com.explorestack.consent.ConsentScreen.Answer (accept);
	}

	[Fact]
	public void GetInstanceGivesTheSameManager ()
	{
		Assert.Same (manager, ConsentManager.GetInstance (Application.Context));
	}

	[Fact]
	public void UpdateUnderGdprRegionCallsTheListener ()
	{
		Update ("fr_FR.UTF-8");
		Assert.Equal (new [] { "updated Consent{status=UNKNOWN, zone=GDPR}" }, listener.Calls);
		Assert.Same (Consent.Zone.Gdpr, manager.ConsentZone);
		Assert.Equal ("", manager.IabConsentString);
	}

	[Fact]
	public void UpdateUnderRegionOfNoZoneCallsTheListener ()
	{
		Environment.SetEnvironmentVariable ("LANG", "ja_JP.UTF-8");
		// This overload also takes a publisher; the listener still sees a single update.
		manager.RequestConsentInfoUpdate ("app-key", "publisher", listener);
		Assert.Equal (new [] { "updated Consent{status=UNKNOWN, zone=NONE}" }, listener.Calls);
		Assert.Same (Consent.ShouldShow.False, manager.ShouldShowConsentDialog ());
		// The US privacy string moves with the state: 1--- here with no zone, 1NNN after a US
		// update, and 1YYN once the answer is given.
		Assert.Equal ("1---", manager.USPrivacyString);
	}

	[Fact]
	public void ShouldShowConsentDialogUntilAnswered ()
	{
		Assert.Same (Consent.ShouldShow.Unknown, manager.ShouldShowConsentDialog ());
		Update ("en_US.UTF-8");
		Assert.Same (Consent.ShouldShow.True, manager.ShouldShowConsentDialog ());
		Assert.Equal ("1NNN", manager.USPrivacyString);
		Answer (false);
		Assert.Same (Consent.ShouldShow.False, manager.ShouldShowConsentDialog ());
		Assert.Equal ("1YYN", manager.USPrivacyString);
	}

	[Fact]
	public void FormIsLoadedShownAndClosedByTheAnswer ()
	{
		Update ("de_DE.UTF-8");
		var form = LoadedForm ();
		Assert.True (form.IsLoaded);
		form.ShowAsActivity ();
		Assert.True (form.IsShowing);
		com.explorestack.consent.ConsentScreen.Answer (true);

		Assert.False (form.IsShowing);
		// The update comes first, then the form's loaded, opened and closed callbacks, and only
		// the closed one carries the settled consent.
		Assert.Equal (new [] { "updated Consent{status=UNKNOWN, zone=GDPR}", "loaded", "opened", "closed Consent{status=PERSONALIZED, zone=GDPR}" }, listener.Calls);
		Assert.Same (Consent.Status.Personalized, manager.ConsentStatus);
		Assert.Equal ("Consent{status=PERSONALIZED, zone=GDPR}", manager.Consent.ToString ());
	}

	[Fact]
	public void FormThatIsNotLoadedIsNotShown ()
	{
		var form = new ConsentForm.Builder (Application.Context).WithListener (listener).Build ();
		// Showing a form that was never loaded does nothing and raises no callback.
		form.ShowAsDialog ();
		Assert.False (form.IsLoaded);
		Assert.False (form.IsShowing);
		Assert.Empty (listener.Calls);
	}

	[Fact]
	public void CustomVendorHasConsentFromTheAnswer ()
	{
		manager.SetCustomVendor (new Vendor ("Example Ads", "com.example.ads"));
		Assert.Equal ("Vendor{name=Example Ads, bundle=com.example.ads}", manager.GetCustomVendor ("com.example.ads").ToString ());
		// Vendors are looked up by bundle, and an unknown bundle gives null.
		Assert.Null (manager.GetCustomVendor ("com.other"));
		Assert.Same (Consent.HasConsent.Unknown, manager.HasConsentForVendor ("com.example.ads"));

		Update ("it_IT.UTF-8");
		Answer (true);
		Assert.Same (Consent.HasConsent.True, manager.HasConsentForVendor ("com.example.ads"));
		Assert.Same (Consent.HasConsent.Unknown, manager.HasConsentForVendor ("com.other"));
		// After acceptance the IAB string carries the status and the custom vendor's bundle.
		Assert.Equal ("stand-in:PERSONALIZED:com.example.ads", manager.IabConsentString);
		// A second answer replaces the first for the vendor.
		Answer (false);
		Assert.Same (Consent.HasConsent.False, manager.HasConsentForVendor ("com.example.ads"));
	}

	[Fact]
	public void StorageValuesAndSetting ()
	{
		// Storage acts as a Java enum: ValueOf takes the constant name, Values keeps declaration
		// order, and an unknown name throws a Java exception naming the enum's full class.
		Assert.Same (ConsentManager.Storage.None, ConsentManager.Storage.ValueOf ("NONE"));
		Assert.Equal (new [] { ConsentManager.Storage.None, ConsentManager.Storage.SharedPreference }, ConsentManager.Storage.Values ());
		manager.SetStorage (ConsentManager.Storage.SharedPreference);
		Assert.Same (ConsentManager.Storage.SharedPreference, manager.GetStorage ());
		var e = Assert.Throws<Java.Lang.Throwable> (() => ConsentManager.Storage.ValueOf ("CLOUD"));
		Assert.Equal ("No enum constant com.explorestack.consent.ConsentManager.Storage.CLOUD", e.Message);
	}

	[Fact]
	public void ResetForgetsAnswerZoneAndVendor ()
	{
		manager.SetCustomVendor (new Vendor ("Example Ads", "com.example.ads"));
		Update ("nl_NL.UTF-8");
		Answer (true);
		// Reset puts every query checked below back to its state before any update.
		manager.Reset ();

		Assert.Same (Consent.Status.Unknown, manager.ConsentStatus);
		Assert.Same (Consent.Zone.Unknown, manager.ConsentZone);
		Assert.Null (manager.GetCustomVendor ("com.example.ads"));
		Assert.Same (Consent.ShouldShow.Unknown, manager.ShouldShowConsentDialog ());
	}
}
