/*
 * Defines a marker attribute named Preserve that can be placed on most kinds of code element, with
 * compiler warnings suppressed for this block only.
 */
#pragma warning disable
namespace DralaVan.Modules.Expense.RefitInternalGenerated
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Diagnostics.CodeAnalysis;

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.AttributeUsage (global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// Public fields rather than properties, so usages set them as named arguments, e.g.
        /// [Preserve(AllMembers = true)].
        /// </summary>
        public bool AllMembers;

        public bool Conditional;
    }
}
#pragma warning restore
