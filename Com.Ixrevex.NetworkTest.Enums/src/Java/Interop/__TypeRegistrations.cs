/*
 * Registers one Java package with TypeManager, whose converter maps a Java class name to a managed
 * type by searching a lazily built table of colon-separated Java and managed name pairs, then
 * loading the match by name.
 */
using System;

namespace Java.Interop {
internal class __TypeRegistrations {
	/// <summary>
	/// Stays null until the first lookup fills it.
	/// </summary>
	static string[] package_com_ixrevex_networkTest_enums_mappings;

	public static void RegisterPackages ()
	{
		TypeManager.RegisterPackages (
				new []{ "com/ixrevex/networkTest/enums" },
				new Converter<string, Type>[]{ new Converter <string, Type> (lookup_com_ixrevex_networkTest_enums_package)
			});
	}

	static Type Lookup (string[] mappings, string javaType)
	{
		var t = TypeManager.LookupTypeMapping (mappings, javaType);
		// Unmatched class names yield null rather than reaching Type.GetType.
		if (t == null) return null;
		return Type.GetType (t);
	}

	static Type lookup_com_ixrevex_networkTest_enums_package (string klass)
	{
		if (package_com_ixrevex_networkTest_enums_mappings == null) {
			package_com_ixrevex_networkTest_enums_mappings = new string[]{
				"com/ixrevex/networkTest/enums/Os:Com.Ixrevex.NetworkTest.Enums.Os"
			};
		}
		return Lookup (package_com_ixrevex_networkTest_enums_mappings, klass);
	}
}

}
