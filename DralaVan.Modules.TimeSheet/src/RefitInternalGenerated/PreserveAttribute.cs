/*
 * Declares a sealed marker attribute with no behaviour that can be placed on types, members,
 * constructors and delegates, and is left out of code-coverage measurement.
 */
namespace DralaVan.Modules.TimeSheet.RefitInternalGenerated
{
    using global::System;

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct)]
    sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// Both flags are public fields, so they are set through named arguments where the
        /// attribute is applied.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
