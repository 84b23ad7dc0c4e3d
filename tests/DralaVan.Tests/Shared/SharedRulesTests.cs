using System.Globalization;
using DralaVan.Shared.Converters;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Utilities.Implementations;

namespace DralaVan.Tests.Shared;

/// <summary>
/// Rules of the shared helpers: tokens and encryption, dates and hours, converters, strings and chat data.
/// </summary>
public class SharedRulesTests
{
    [Fact]
    public void TokenRotation_AndPasswordEncryption_RoundTrip()
    {
        var tokens = new TokenHelper(null);
        var token = "0123456789abcdefXYZ";
        var stored = tokens.TokenEncrypt(token);
        Assert.NotEqual(token, stored);
        Assert.Equal(token, tokens.DecryptToken(stored));
        Assert.Equal("", tokens.TokenEncrypt("short"));

        var cipher = EncryptionHelper.Encrypt("p@ssw0rd");
        Assert.NotEqual("p@ssw0rd", cipher);
        Assert.Equal("p@ssw0rd", EncryptionHelper.Decrypt(cipher));
    }

    sealed class Tapped : ITapLock
    {
        public TapLockVars TapLockVars { get; set; }
    }

    [Fact]
    public void TapLock_LetsTheFirstTapThrough_AndBlocksARepeatUntilReleased()
    {
        var screen = new Tapped();
        Assert.True(screen.AcquireTapLock());
        Assert.False(screen.AcquireTapLock());
        screen.ReleaseTapLock();
        Assert.True(screen.AcquireTapLock());
    }

    [Fact]
    public void HoursBreaksAndWeeks_FollowTheirRules()
    {
        Assert.Equal("7h 30min", DateTimeHelper.GetHoursMinsFormatFromDecimal(7.5m));
        Assert.Equal("8h", DateTimeHelper.GetHoursMinsFormatFromDecimal(8m));
        Assert.Equal(TimeSpan.FromMinutes(45), DateTimeHelper.GetBreaksDuration("10:00", "10:15", "12:00", "12:30"));
        var rule = new BreakRule { MinimumHours = 6, BreakInMinutes = 30 };
        Assert.Equal(TimeSpan.Zero, DateTimeHelper.GetBreaksDurationForBreakRule(rule, new DateTime(2026, 1, 5, 9, 0, 0), new DateTime(2026, 1, 5, 14, 59, 0)));
        Assert.Equal(TimeSpan.FromMinutes(30), DateTimeHelper.GetBreaksDurationForBreakRule(rule, new DateTime(2026, 1, 5, 9, 0, 0), new DateTime(2026, 1, 5, 15, 0, 0)));
        Assert.Equal(TimeSpan.FromMinutes(30), DateTimeHelper.GetBreaksDurationForBreakRule(rule, new DateTime(2026, 1, 5, 22, 0, 0), new DateTime(2026, 1, 6, 6, 0, 0)));
        Assert.Equal(new DateTime(2026, 1, 4), new DateTime(2026, 1, 7, 13, 0, 0).WeekStartDate(DayOfWeek.Sunday));
        Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc), DateTimeHelper.FromUnixTime(1000));
        Assert.Equal(("2.67", "0.29"), (new AppUtil().TruncateToTwoDecimals(2.679), new AppUtil().TruncateToTwoDecimals(0.29)));
    }

    [Fact]
    public void SharedResourceConverters_Convert()
    {
        var c = CultureInfo.InvariantCulture;
        Assert.Equal(true, new IsNullOrEmptyToBoolConverter().Convert(" ", typeof(bool), null, c));
        Assert.Equal(true, new InverseIsNullOrEmptyToBoolConverter().Convert("a", typeof(bool), null, c));
        Assert.Equal(true, new IsEmptyListToBoolConverter().Convert(new List<int>(), typeof(bool), null, c));
        Assert.Equal(true, new InverseIsEmptyListToBoolConverter().Convert(new[] { 1 }, typeof(bool), null, c));
        Assert.Equal("Required", new FirstValidationErrorConverter().Convert(new List<string> { "Required", "Too long" }, typeof(string), null, c));
        Assert.Equal(true, new IsNullOrEmptyGuidToBoolConverter().Convert(Guid.Empty.ToString(), typeof(bool), null, c));
        Assert.Equal(true, new InverseIsNullOrEmptyGuidToBoolConverter().Convert(Guid.NewGuid(), typeof(bool), null, c));
        Assert.Equal(false, new AllTrueMultiConverter().Convert(new object[] { true, false }, typeof(bool), null, c));
        Assert.Equal("1,234.50", new CurrencyConverter().Convert(1234.5m, typeof(string), null, c));
        Assert.Equal("abc", new TextChangedConverter().Convert(new TextChangedEventArgs("ab", "abc"), typeof(string), null, c));
    }

    [Fact]
    public void LangStrings_ResolveEveryKeyTheCodeReads()
    {
        Assert.Equal("Retry", ResourceHelper.GetText("Retry"));
        Assert.Equal("Ends in 3 days", string.Format(ResourceHelper.GetText("EndsInDaysFormat"), 3));
        Assert.Equal("Search", new TranslateExtension { Text = "Search" }.ProvideValue(null));
        var keys = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Shared", "shared-lang-keys.txt"));
        Assert.All(keys.Where(k => k.Length > 0), k => Assert.False(string.IsNullOrEmpty(ResourceHelper.GetText(k)), k));
    }

    [Fact]
    public void ChatData_MergesMessagesOnce_InIndexOrder_AndTotalsUnreadCounts()
    {
        var appUtil = new AppUtil();
        var chat = new ChatDataHelper(appUtil);
        chat.AddOrUpdateChannel(new Channel { Sid = "A", UnreadMessagesCount = 2 });
        chat.AddOrUpdateChannel(new Channel { Sid = "B", UnreadMessagesCount = 3 });
        chat.UpdateChannelMessages("A", new ObservableRangeCollection<Message> { new() { Sid = "m2", Index = 2 }, new() { Sid = "m1", Index = 1 } }, false, false);
        chat.UpdateChannelMessages("A", new ObservableRangeCollection<Message> { new() { Sid = "m2", Index = 2 }, new() { Sid = "m3", Index = 3 } }, true, true);

        Assert.Equal(new[] { "m1", "m2", "m3" }, appUtil.ChatData.Channels[0].Messages.Select(m => m.Sid));
        Assert.True(appUtil.ConversationLoaded);
        Assert.Equal(5, appUtil.UnreadChatMessagesCount);
        chat.ResetUnreadMessageDisplay("B");
        Assert.Equal(2, appUtil.UnreadChatMessagesCount);
        Assert.Equal("B", appUtil.ResetUnreadMessageCountOnChannelId);
    }
}
