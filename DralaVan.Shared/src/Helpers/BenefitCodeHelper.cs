using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Helpers;

public class BenefitCodeHelper : IBenefitCodeHelper
{
    private readonly ILogger _logger;
    private readonly IAppUtil _appUtil;
    public BenefitCodeHelper(IAppUtil appUtil, ILogger logger)
    {
        _appUtil = appUtil;
        _logger = logger;
    }
    
    /// <summary>
    /// This method performs a lookup in the cache of time off balance to find the right benefit code. 
    /// </summary>
    /// <param name="benefitId">Benefit Id</param>
    /// <returns>Benefit code of the matching balance</returns>
    public string GetBenefitCode(string benefitId)
    {
        try
        {
            string code = null;
            var balances = _appUtil.TimeOffAccruals;
            if (balances != null && balances.Balances.Length > 0)
            {
                // Ordinal, case-sensitive id match; the first of several matching balances wins,
                // and no match gives null.
                code = balances.Balances.FirstOrDefault(b => b.BenefitId == benefitId)?.BenefitCode;
            }
            return code;
        }
        catch (Exception exception)
        {
            // Failures are logged, not thrown, so callers get the same null as for a missing
            // match.
            _logger.ReportException(exception);
            return null;
        }
    }
}
