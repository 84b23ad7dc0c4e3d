/*
 * Holds one pending change read from JSON through Newtonsoft: the record's key, the old and new
 * values as strings, the property's friendly name and type name, friendly display values and a
 * mask flag. The two formatted getters read PropertyType and FriendlyName. When the type name is
 * System.Decimal in any letter case, they add a currency or percent sign to the raw value. Any
 * other type name returns the value unchanged.
 */
using Newtonsoft.Json;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using System;

namespace DralaVan.Modules.Pay.Models
{
    public class PendingDatum
    {
        [JsonProperty("PendingDataUid")]
        public Guid PendingDataUid { get; set; }
        [JsonProperty("PendingDataKeyType")]
        public long PendingDataKeyType { get; set; }
        [JsonProperty("PendingDataKeyValue")]
        public Guid PendingDataKeyValue { get; set; }

        [JsonProperty("OldValue")]
        public string OldValue { get; set; }
        /// <summary>
        /// PropertyType must be set before this is read, because ToLower is called on it directly;
        /// the same holds for NewValueFormatted.
        /// </summary>
        public string OldValueFormatted => (PropertyType.ToLower() == "system.decimal" ? FormattedOldValue(OldValue) : OldValue);

        private string FormattedOldValue(string OldValue)
        {
            // With FriendlyName "Percent", "5" becomes "5%"; with any other name, including null,
            // it becomes "$5"; a null value stays null either way.
            OldValue = ((OldValue != null && FriendlyName != "Percent") ? "$" + OldValue : ((OldValue != null && FriendlyName == "Percent") ? OldValue + "%" : OldValue));
            return OldValue;
        }

        [JsonProperty("NewValue")]
        public string NewValue { get; set; }
        public string NewValueFormatted => (PropertyType.ToLower() == "system.decimal" ? FormattedNewValue(NewValue) : NewValue);

        private string FormattedNewValue(string NewValue)
        {
            NewValue = ((NewValue != null && FriendlyName != "Percent") ? "$" + NewValue : ((NewValue != null && FriendlyName == "Percent") ? NewValue + "%" : NewValue));
            return NewValue;
        }

        [JsonProperty("FriendlyName")]
        public string FriendlyName { get; set; }
        [JsonProperty("PropertyName")]
        public string PropertyName { get; set; }
        [JsonProperty("PropertyType")]
        public string PropertyType { get; set; }
        [JsonProperty("FriendlyOldValue")]
        public object FriendlyOldValue { get; set; }
        [JsonProperty("FriendlyNewValue")]
        public object FriendlyNewValue { get; set; }
        [JsonProperty("IsMasked")]
        public bool IsMasked { get; set; }
    }
}
