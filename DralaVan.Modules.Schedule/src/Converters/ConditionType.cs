#nullable disable
namespace DralaVan.Modules.Schedule.Converters
{
    /// <summary>
    /// Any is 0, so it is also the default value of an unset field.
    /// </summary>
    public enum ConditionType
    {
        /// <summary>
        /// One, some or all parameters conditions must be true.
        /// </summary>
        Any = 0,
        /// <summary>
        /// All parameters conditions must be true.
        /// </summary>
        All = 1,
    }
}
