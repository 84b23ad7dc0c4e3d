/*
 * Describes a reason category for a client: an effective start date, an end date typed as object,
 * an admin-only flag, a type id, a deletable flag and the linked time card exception.
 */
using System;

namespace DralaVan.Shared.Models.TimeSheet
{
    public class ReasonCategory
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int ClientId { get; set; }

        public DateTime EffectiveStartDate { get; set; }

        public object EffectiveEndDate { get; set; }

        public bool IsAdminOnly { get; set; }

        public int ReasonCategoryTypeId { get; set; }

        public bool IsDeletable { get; set; }

        public string TimeCardExceptionId { get; set; }

        public string TimeCardExceptionPolicyId { get; set; }

        public string ExceptionName { get; set; }
    }
}
