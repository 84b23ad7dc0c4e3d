/*
 * Declares an internal sealed marker attribute allowed on classes, constructors, delegates, enums,
 * events, fields, interfaces, methods, properties and structs; it has no behavior beyond two
 * public boolean fields.
 */
namespace DralaVan.Modules.ManageEmployees.RefitInternalGenerated
{
    /// <summary>
    /// Excluding the type from coverage keeps this logic-free attribute out of test coverage
    /// figures.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        public bool AllMembers;

        public bool Conditional;
    }
}
