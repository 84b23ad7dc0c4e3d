/*
 * Declares a marker attribute that the Xamarin.Android linker matches by name to keep the marked
 * code from being removed. It holds two flags and no logic.
 */
namespace DralaVan.Droid.RefitInternalGenerated
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage, global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// When set, the linker keeps every member of the marked type.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
