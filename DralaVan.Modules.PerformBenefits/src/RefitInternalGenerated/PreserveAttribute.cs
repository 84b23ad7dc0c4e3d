using DralaVan.Modules.PerformBenefits.Models;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using DralaVan.Modules.PerformBenefits.Services;
using DralaVan.Shared.Models;

#pragma warning disable
namespace DralaVan.Modules.PerformBenefits.RefitInternalGenerated
{
    /// <summary>
    /// Code coverage tools skip this type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [global::System.AttributeUsage (global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Event | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct, AllowMultiple = false, Inherited = true)]
    sealed class PreserveAttribute : global::System.Attribute
    {
        //
        // Summary:
        //     Whether to preserve the "all members" of an Assembly, Class, Struct, etc
        public bool AllMembers;
        //
        // Summary:
        //     Whether to preserve conditionally, only if referenced
        public bool Conditional;
    }
}
#pragma warning restore
