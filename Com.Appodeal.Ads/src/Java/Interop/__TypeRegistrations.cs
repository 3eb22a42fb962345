/*
 * Registers a resolver with the TypeManager so that Java class names under com/appodeal/ads are
 * mapped to managed type names and loaded as Type objects when first requested.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new [] {
						"com/appodeal/ads",
					},
					new Converter<string, Type> [] {
						lookup_com_appodeal_ads_package,
					}
			);
		}

		/// <summary>
		/// Filled on the first lookup and reused afterward; each entry pairs a Java name with a
		/// managed name, separated by a colon.
		/// </summary>
		static  string[] package_com_appodeal_ads_mappings;
		static Type Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java name returns null instead of attempting a type load.
			if (managedType == null) return null;
			return Type.GetType (managedType);
		}

		static Type lookup_com_appodeal_ads_package (string klass)
		{
			if (package_com_appodeal_ads_mappings == null) {
				package_com_appodeal_ads_mappings = new string[]{
					"com/appodeal/ads/UserSettings$Gender:Com.Appodeal.Ads.UserSettingsGender",
				};
			}
			return Lookup (package_com_appodeal_ads_mappings, klass);
		}
	}
}
