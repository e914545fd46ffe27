/*
 * Registers a lookup with the binding runtime so that Java class names under com/amap/api/col/tl
 * resolve to their managed wrapper types, with RegisterPackages supplying the package prefix and
 * the converter.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	/// <summary>Package-level type mappings for com.amap.api.col.tl</summary>
	class __TypeRegistrations {

		static string[] package_com_amap_api_col_tl_mappings;
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[] {"com/amap/api/col/tl"},
					new Converter<string, Type>[] {lookup_com_amap_api_col_tl_package}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type	= TypeManager.LookupTypeMapping (mappings, javaType);
			// Returns null when no mapping matches; otherwise the managed type is loaded by its
			// name.
			return type == null ? null : Type.GetType (type);
		}

		static Type lookup_com_amap_api_col_tl_package (string klass)
		{
			// The mapping table is built on the first lookup and reused after that.
			if (package_com_amap_api_col_tl_mappings == null) {
				package_com_amap_api_col_tl_mappings = new string[]{
					"com/amap/api/col/tl/ab:Com.Amap.Api.Col.TL.Ab",
					"com/amap/api/col/tl/ad:Com.Amap.Api.Col.TL.Ad",
					"com/amap/api/col/tl/ba:Com.Amap.Api.Col.TL.Ba",
					"com/amap/api/col/tl/cs:Com.Amap.Api.Col.TL.Cs",
				};
			}
			return Lookup (package_com_amap_api_col_tl_mappings, klass);
		}
	}
}
