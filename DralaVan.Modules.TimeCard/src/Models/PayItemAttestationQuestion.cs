/*
 * Pairs question text and an earning code with an Amount string whose generated property raises
 * change notifications when it is edited.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Models
{
    public partial class PayItemAttestationQuestion : ObservableObject
    {
        public string QuestionText { get; set; }
        public string EarningCodeUid { get; set; }
        [ObservableProperty]
        private string _amount;
    }
}
