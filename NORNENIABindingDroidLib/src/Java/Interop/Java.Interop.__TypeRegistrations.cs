/*
 * Passes empty package and resolver lists to the type manager, so no Java packages are registered
 * from here.
 */
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
			                new string[]{},
			                new System.Converter<string, System.Type>[]{}
			);

		}

		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static System.Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null mapping gives null; otherwise the name is resolved with Type.GetType.
			return type == null ? null : System.Type.GetType (type);
		}

	}

}
