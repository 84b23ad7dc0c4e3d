/*
 * Holds a user's paperless-consent data. Plain properties carry consent and content values, and
 * two fields become change-notifying properties through the toolkit's source generator.
 * ContentPropertyBag groups company and signature details.
 */
using System;

using CommunityToolkit.Mvvm.ComponentModel;

using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models {
    public partial class PaperLessOptionsModel : ObservableObject {
        public int UserTypeId { get; set; }
        public string employeeId { get; set; }

        public bool hasConsentedForCurrentYear { get; set; }

        public int ConsentId { get; set; }

        public string ConsentName { get; set; }

        public string ConsentMessage { get; set; }

        public int ContentVersionId { get; set; }

        public string ContentHeader { get; set; }

        public string ContentBody { get; set; }

        public string ContentFooter { get; set; }

        public int ShowConsent { get; set; }

        public ContentPropertyBag ContentPropertyBag { get; set; }

        /// <summary>
        /// The generator makes a HasConsented property that raises PropertyChanged when set; the
        /// plain properties above don't notify bindings.
        /// </summary>
        [ObservableProperty]
        private bool _hasConsented;

        [ObservableProperty]
        private string _paperlessStatus;
    }

    public class ContentPropertyBag {
        public string CompanyName { get; set; }
        public string Signature { get; set; }
        public DateTime SignatureDate { get; set; }

        /// <summary>
        /// Computed on each read from SignatureDate, not Signature; "/" uses the current culture's
        /// date separator.
        /// </summary>
        public string UserSignature => SignatureDate.ToString("MM/dd/yyyy");
    }
}
