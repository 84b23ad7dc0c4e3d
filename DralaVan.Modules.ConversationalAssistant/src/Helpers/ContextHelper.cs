/*
 * Chooses the assistant's opening content from the screen context. The PayStub and Pay modules get
 * pay-related suggestion chips and welcome text. Any other module, or a null context, gets general
 * ones. Each call builds a new collection of visible chips, with texts from TextHelper.GetText.
 */
using System.Collections.ObjectModel;
using DralaVan.Modules.ConversationalAssistant.Models;
using DralaVan.Shared.Models.ConversationalAssistant;

namespace DralaVan.Modules.ConversationalAssistant.Helpers;

public class ContextHelper
{
    public static ObservableCollection<SuggestionChip> GenerateSuggestionChips(ConversationalAssistantContext context)
    {
        var chips = new ObservableCollection<SuggestionChip>();

        // The null check comes first, so a missing context falls through to the default chips
        // instead of throwing.
        if (context != null && (context.Module == DralaVan.Shared.Models.ConversationalAssistant.Module.PayStub || context.Module == DralaVan.Shared.Models.ConversationalAssistant.Module.Pay))
        {
            chips.Add(new SuggestionChip { Description = TextHelper.GetText("WhyIsMyPaycheckDifferent"), IsVisible = true });
            chips.Add(new SuggestionChip { Description = TextHelper.GetText("EarningAndDeductionCodes"), IsVisible = true });
            chips.Add(new SuggestionChip { Description = TextHelper.GetText("TaxDeductionsChanges"), IsVisible = true });
            chips.Add(new SuggestionChip { Description = TextHelper.GetText("OvertimesImpactOnPaychecks"), IsVisible = true });
            // Returning early keeps the pay chips from being mixed with the defaults below.
            return chips;
        }

        chips.Add(new SuggestionChip { Description = TextHelper.GetText("Requesttimeoff"), IsVisible = true });
        chips.Add(new SuggestionChip { Description = TextHelper.GetText("GetPTO"), IsVisible = true });
        chips.Add(new SuggestionChip { Description = TextHelper.GetText("GoToPaystub"), IsVisible = true });

        return chips;
    }

    public static string GetWelcomingText(ConversationalAssistantContext context)
    {

        // This uses the same module test as GenerateSuggestionChips; keep the two in step so the
        // chips and the welcome text match.
        if (context != null && (context.Module == DralaVan.Shared.Models.ConversationalAssistant.Module.PayStub || context.Module == DralaVan.Shared.Models.ConversationalAssistant.Module.Pay))
        {
            return TextHelper.GetText("WelcomingTextPaystub");
        }

        return TextHelper.GetText("WelcomingText");
    }
}
