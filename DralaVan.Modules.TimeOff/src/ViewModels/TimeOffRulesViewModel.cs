using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.TimeOff.Helpers;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeOff.ViewModels;

/// <summary>
/// The rules of the time off policy a benefit follows, as sentences.
/// </summary>
[QueryProperty(nameof(TimeOffRuleId), nameof(TimeOffRuleId))]
[QueryProperty(nameof(BenefitCode), nameof(BenefitCode))]
public partial class TimeOffRulesViewModel : ViewModelBase
{
    private readonly ITimeOff _timeOff;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;

    [ObservableProperty] private string _timeOffRuleId;
    [ObservableProperty] private string _benefitCode;
    [ObservableProperty] private ObservableCollection<string> _rules = new();

    public TimeOffRulesViewModel(IAuthenticatedApimClient authenticatedApimClient, IAppUtil appUtil, ILogger logger)
    {
        _timeOff = authenticatedApimClient.CreateService<ITimeOff>();
        _appUtil = appUtil;
        _logger = logger;
    }

    public async Task LoadRulesAsync()
    {
        var lines = new List<string>();
        try
        {
            var cached = _appUtil.ViewTimeOffRuleList?.FirstOrDefault(r => r.TimeOffRuleID == TimeOffRuleId);
            if (cached is not null)
            {
                lines = cached.TimeOffRuleList;
            }
            else if (!string.IsNullOrEmpty(TimeOffRuleId))
            {
                var response = await _timeOff.GetTimeOffRulesById(_appUtil.SelectedClient.CompanyId, new List<string> { TimeOffRuleId });
                var rules = response.IsSuccessStatusCode
                    ? await ServiceHelper<List<TimeOffRule>>.ReadResponse(response)
                    : null;
                foreach (var rule in rules ?? new List<TimeOffRule>())
                {
                    lines.AddRange(DescribeRule(rule));
                }

                _appUtil.ViewTimeOffRuleList ??= new List<ViewTimeOffRuleModel>();
                _appUtil.ViewTimeOffRuleList.Add(new ViewTimeOffRuleModel { TimeOffRuleID = TimeOffRuleId, TimeOffRuleList = lines });
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }

        if (!lines.Any())
        {
            lines.Add(TextHelper.GetText("ViewTimeOffRuleNoRuleMessage"));
        }

        Rules = new ObservableCollection<string>(lines);
    }

    private static IEnumerable<string> DescribeRule(TimeOffRule rule)
    {
        var balanceMax = rule.BalanceRestrictions?.BalanceMax;
        if (balanceMax?.MaxLimit == true && balanceMax.MoreThan.HasValue)
        {
            yield return TextHelper.GetText("ViewTimeOffRuleBAlMaxStartMessage") + $"{balanceMax.MoreThan:#0.##}" + TextHelper.GetText("ViewTimeOffRuleBAlMaxEndMessage");
        }

        var balanceMin = rule.BalanceRestrictions?.BalanceMin;
        if (balanceMin?.MinLimit == true && balanceMin.BalanceToGoHours.HasValue)
        {
            yield return TextHelper.GetText("ViewTimeOffRuleBAlMinStartMessage") + $"{balanceMin.BalanceToGoHours:#0.##}" + TextHelper.GetText("ViewTimeOffRuleBAlMinEndMessage");
        }
    }
}
