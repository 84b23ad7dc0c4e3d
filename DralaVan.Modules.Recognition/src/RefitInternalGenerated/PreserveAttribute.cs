/*
 * Declares a marker attribute with two boolean flags. It may appear at most once per target and is
 * excluded from code coverage.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace DralaVan.Modules.Recognition.RefitInternalGenerated
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor| AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct, AllowMultiple = false)]
    [ExcludeFromCodeCoverage]
    sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// Being public fields, these can be set as named arguments, e.g. [Preserve(AllMembers =
        /// true)].
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
