namespace DralaVan.Shared.Manager
{
    // App-wide helpers MauiProgram registers as singletons; no caller uses a member of them yet.

    public interface IBreadcrumbsHelper { }
    public class BreadcrumbsHelper : IBreadcrumbsHelper { }

    public interface IFeatureFlagHelper { }
    public class FeatureFlagHelper : IFeatureFlagHelper { }

    public interface IMerchantSettingsHelper { }
    public class MerchantSettingsHelper : IMerchantSettingsHelper { }

    public interface IClockHelper { }
    public class ClockHelper : IClockHelper { }
}
