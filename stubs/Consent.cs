// Plain stand-in for the consent SDK behind Com.Explorestack.Consent (com/explorestack/consent),
// its consent server and its form screen: the zone comes from the device's region (the LANG
// setting), the status from the person's answer, given through ConsentScreen.Answer as a tap on the
// form would give it.
using System;
using System.Linq;

namespace com.explorestack.consent {

	interface ConsentInfoUpdateListener {
	}

	interface ConsentFormListener {
	}

	class Consent : java.lang.Object {
		internal Status status = Status.UNKNOWN;
		internal Zone zone = Zone.UNKNOWN;

		public override string toString () => $"Consent{{status={status.name ()}, zone={zone.name ()}}}";

		internal class Status : java.lang.Enum {
			internal static readonly Status UNKNOWN = new (), NON_PERSONALIZED = new (), PERSONALIZED = new ();
		}

		internal class Zone : java.lang.Enum {
			internal static readonly Zone UNKNOWN = new (), NONE = new (), GDPR = new (), CCPA = new ();
		}

		internal class HasConsent : java.lang.Enum {
			internal static readonly HasConsent UNKNOWN = new (), TRUE = new (), FALSE = new ();
		}

		internal class ShouldShow : java.lang.Enum {
			internal static readonly ShouldShow UNKNOWN = new (), TRUE = new (), FALSE = new ();
		}
	}

	class Vendor : java.lang.Object {
		internal string? name, bundle;

		[Java ("(Ljava/lang/String;Ljava/lang/String;)V", "<init>")]
		void init (string? name, string? bundle)
		{
			this.name = name;
			this.bundle = bundle;
		}

		public override string toString () => $"Vendor{{name={name}, bundle={bundle}}}";
	}

	class ConsentManager : java.lang.Object {
		const string OnConsentInfoUpdated = "(Lcom/explorestack/consent/Consent;)V";

		// The EU and EEA countries, and GB.
		static readonly string[] gdpr = "AT BE BG CY CZ DE DK EE ES FI FR GB GR HR HU IE IS IT LI LT LU LV MT NL NO PL PT RO SE SI SK".Split (' ');
		static readonly ConsentManager instance = new ();

		Consent consent = new ();
		Vendor? vendor;
		Storage storage = Storage.NONE;

		[Java ("(Landroid/content/Context;)Lcom/explorestack/consent/ConsentManager;")]
		static ConsentManager getInstance (java.lang.Object? context) => instance;

		[Java ("(Ljava/lang/String;Lcom/explorestack/consent/ConsentInfoUpdateListener;)V")]
		void requestConsentInfoUpdate (string? appKey, java.lang.Object listener) => requestConsentInfoUpdate (appKey, null, listener);

		// The region is the country of the LANG setting, as in "de_DE.UTF-8".
		[Java ("(Ljava/lang/String;Ljava/lang/String;Lcom/explorestack/consent/ConsentInfoUpdateListener;)V")]
		void requestConsentInfoUpdate (string? appKey, string? publisherId, java.lang.Object listener)
		{
			// The app key and publisher id go unused and no server is asked: the zone is set and
			// onConsentInfoUpdated is called before this method returns, where the SDK answers
			// only after its server request, and no failure is ever reported here.
			var region = (Environment.GetEnvironmentVariable ("LANG") ?? "").Split ('.', '@') [0].Split ('_').Skip (1).FirstOrDefault ();
			consent.zone = region == "US" ? Consent.Zone.CCPA : gdpr.Contains (region) ? Consent.Zone.GDPR : Consent.Zone.NONE;
			listener.Call ("onConsentInfoUpdated", OnConsentInfoUpdated, getConsent ());
		}

		[Java ("()Lcom/explorestack/consent/Consent;")]
		Consent getConsent () => new Consent { status = consent.status, zone = consent.zone };

		[Java ("()Lcom/explorestack/consent/Consent$Status;")]
		Consent.Status getConsentStatus () => consent.status;

		[Java ("()Lcom/explorestack/consent/Consent$Zone;")]
		Consent.Zone getConsentZone () => consent.zone;

		[Java ("()Lcom/explorestack/consent/Consent$ShouldShow;")]
		Consent.ShouldShow shouldShowConsentDialog ()
		{
			if (consent.zone == Consent.Zone.UNKNOWN)
				return Consent.ShouldShow.UNKNOWN;
			var asks = consent.zone == Consent.Zone.GDPR || consent.zone == Consent.Zone.CCPA;
			return asks && consent.status == Consent.Status.UNKNOWN ? Consent.ShouldShow.TRUE : Consent.ShouldShow.FALSE;
		}

		[Java ("(Ljava/lang/String;)Lcom/explorestack/consent/Consent$HasConsent;")]
		Consent.HasConsent hasConsentForVendor (string? bundle)
		{
			if (consent.status == Consent.Status.UNKNOWN || vendor == null || vendor.bundle != bundle)
				return Consent.HasConsent.UNKNOWN;
			return consent.status == Consent.Status.PERSONALIZED ? Consent.HasConsent.TRUE : Consent.HasConsent.FALSE;
		}

		[Java ("()Ljava/lang/String;")]
		string getUSPrivacyString ()
		{
			if (consent.zone != Consent.Zone.CCPA)
				return "1---";
			var answered = consent.status != Consent.Status.UNKNOWN;
			return "1" + (answered ? "Y" : "N") + (consent.status == Consent.Status.NON_PERSONALIZED ? "Y" : "N") + "N";
		}

		// The TCF encoder is not rebuilt: a text of the stand-in's own, of the answer and the vendor.
		[Java ("()Ljava/lang/String;")]
		string getIabConsentString ()
		{
			if (consent.zone != Consent.Zone.GDPR || consent.status == Consent.Status.UNKNOWN)
				return "";
			return "stand-in:" + consent.status.name () + ":" + vendor?.bundle;
		}

		[Java ("(Lcom/explorestack/consent/Vendor;)V")]
		void setCustomVendor (Vendor? vendor) => this.vendor = vendor;

		[Java ("(Ljava/lang/String;)Lcom/explorestack/consent/Vendor;")]
		Vendor? getCustomVendor (string? bundle) => vendor != null && vendor.bundle == bundle ? vendor : null;

		[Java ("(Lcom/explorestack/consent/ConsentManager$Storage;)V")]
		void setStorage (Storage storage) => this.storage = storage;

		[Java ("()Lcom/explorestack/consent/ConsentManager$Storage;")]
		Storage getStorage () => storage;

		[Java ("()V")]
		void reset ()
		{
			consent = new Consent ();
			vendor = null;
		}

		internal static Consent Answer (bool accepted)
		{
			instance.consent.status = accepted ? Consent.Status.PERSONALIZED : Consent.Status.NON_PERSONALIZED;
			return instance.getConsent ();
		}

		internal class Storage : java.lang.Enum {
			internal static readonly Storage NONE = new (), SHARED_PREFERENCE = new ();

			[Java ("()[Lcom/explorestack/consent/ConsentManager$Storage;")]
			static object[] values () => Values (typeof (Storage));

			[Java ("(Ljava/lang/String;)Lcom/explorestack/consent/ConsentManager$Storage;")]
			static object valueOf (string? name) => ValueOf (typeof (Storage), name);
		}
	}

	class ConsentForm : java.lang.Object {
		internal static ConsentForm? showing;
		java.lang.Object? listener;
		bool loaded;

		[Java ("()V")]
		void load ()
		{
			// The form is marked loaded and onConsentFormLoaded is called at once, with nothing
			// fetched, where the SDK loads the form's page first and can report an error instead.
			loaded = true;
			listener?.Call ("onConsentFormLoaded", "()V");
		}

		[Java ("()Z")]
		bool isLoaded () => loaded;

		[Java ("()Z")]
		bool isShowing () => showing == this;

		// A form that is not loaded is not shown.
		[Java ("()V")]
		void showAsDialog ()
		{
			if (!loaded)
				return;
			showing = this;
			listener?.Call ("onConsentFormOpened", "()V");
		}

		/// <summary>
		/// Opens no activity: it does just what showAsDialog does.
		/// </summary>
		[Java ("()V")]
		void showAsActivity () => showAsDialog ();

		internal void Close (bool accepted)
		{
			showing = null;
			listener?.Call ("onConsentFormClosed", "(Lcom/explorestack/consent/Consent;)V", ConsentManager.Answer (accepted));
		}

		internal class Builder : java.lang.Object {
			java.lang.Object? listener;

			[Java ("(Landroid/content/Context;)V", "<init>")]
			void init (java.lang.Object? context) {}

			[Java ("(Lcom/explorestack/consent/ConsentFormListener;)Lcom/explorestack/consent/ConsentForm$Builder;")]
			Builder withListener (java.lang.Object? listener)
			{
				this.listener = listener;
				return this;
			}

			[Java ("()Lcom/explorestack/consent/ConsentForm;")]
			ConsentForm build () => new ConsentForm { listener = listener };
		}
	}

	// The form's screen: the person's answer to the form that is showing, as a tap gives it.
	public static class ConsentScreen {
		public static void Answer (bool accept)
			=> (ConsentForm.showing ?? throw new InvalidOperationException ("No consent form is showing.")).Close (accept);
	}
}
