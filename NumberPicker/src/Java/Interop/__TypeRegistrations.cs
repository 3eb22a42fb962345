/*
 * Maps Java class names in the wheel picker's Java package to managed types, so the Android
 * runtime can find the right managed type for a Java object. RegisterPackages gives TypeManager
 * the package prefix and a lookup callback. The callback builds the mapping table on its first
 * call and resolves each name through Lookup, which returns null for unmapped names.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		
		private static string[] package_com_syvevan_wheel_picker_mappings;
		
		public static void RegisterPackages() {
			TypeManager.RegisterPackages(new string[] {
					"com/syvevan/wheel_picker"
			},
			new System.Converter<string, System.Type>[] {
					lookup_com_syvevan_wheel_picker_package
			});
		}

		private static System.Type Lookup(string[] mappings, string javaType)
		{
			string  managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
			{
				return null;
			}
			return System.Type.GetType (managedType);
		}

		private static global::System.Type lookup_com_syvevan_wheel_picker_package (string klass)
		{
			if (package_com_syvevan_wheel_picker_mappings == null) {
				package_com_syvevan_wheel_picker_mappings = new string [] {
					"com/syvevan/wheel_picker/WheelPicker:SyveVan.Lib.WheelPicker",
					"com/syvevan/wheel_picker/WheelPicker$WhenMappings:SyveVan.Lib.WheelPicker/WhenMappings",
				}
				;
			}
			return Lookup (package_com_syvevan_wheel_picker_mappings, klass);
		}
	}
}
