/*
 * Maps Java class names in three packages to managed .NET types for the Android runtime's type
 * manager. RegisterPackages gives the type manager the package prefixes and a parallel array of
 * lookup delegates. Each delegate builds its package's "javaName:managedName" table on first use
 * and resolves names through Lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {
		static string[] package_com_ralvato_sdk_core_ad_mappings;
		static string[] package_com_ralvato_sdk_core_analytics_mappings;
		static string[] package_com_ralvato_sdk_core_resourceloader_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays pair by position, so prefix i is served by delegate i; reordering one
			// without the other misroutes lookups.
			TypeManager.RegisterPackages (
					new string[] {
						"com/ralvato/sdk/core/ad",
						"com/ralvato/sdk/core/analytics",
						"com/ralvato/sdk/core/resourceloader",
					},
					new Converter<string, Type>[] {
						lookup_com_ralvato_sdk_core_ad_package,
						lookup_com_ralvato_sdk_core_analytics_package,
						lookup_com_ralvato_sdk_core_resourceloader_package,
					});
		}

		/// <summary>
		/// Returns null when the table has no entry for javaType; otherwise Type.GetType resolves
		/// the managed type name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_com_ralvato_sdk_core_ad_package (string klass)
		{
			// The table is built once and then reused; concurrent first calls may each build an
			// identical array.
			if (package_com_ralvato_sdk_core_ad_mappings == null) {
				package_com_ralvato_sdk_core_ad_mappings = new string[]{
					"com/ralvato/sdk/core/ad/AdPresenterBuilder$Error:Com.Ralvato.Sdk.Core.AD.AdPresenterBuilderError",
				};
			}
			return Lookup (package_com_ralvato_sdk_core_ad_mappings, klass);
		}

		static Type lookup_com_ralvato_sdk_core_analytics_package (string klass)
		{
			if (package_com_ralvato_sdk_core_analytics_mappings == null) {
				package_com_ralvato_sdk_core_analytics_mappings = new string[]{
					"com/ralvato/sdk/core/analytics/VideoViewabilityTracker$VideoProps:Com.Ralvato.Sdk.Core.Analytics.VideoViewabilityTrackerVideoProps",
				};
			}
			return Lookup (package_com_ralvato_sdk_core_analytics_mappings, klass);
		}

		static Type lookup_com_ralvato_sdk_core_resourceloader_package (string klass)
		{
			if (package_com_ralvato_sdk_core_resourceloader_mappings == null) {
				package_com_ralvato_sdk_core_resourceloader_mappings = new string[]{
					"com/ralvato/sdk/core/resourceloader/PersistingStrategy$Error:Com.Ralvato.Sdk.Core.Resourceloader.PersistingStrategyError",
				};
			}
			return Lookup (package_com_ralvato_sdk_core_resourceloader_mappings, klass);
		}
	}
}
