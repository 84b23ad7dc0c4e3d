// Stand-in for CommunityToolkit.Maui's Toast: shows its text plainly as an alert on the current
// page (no platform toast here) and does not wait for it to be dismissed.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Core
{
    public enum ToastDuration { Short, Long }
}

namespace CommunityToolkit.Maui.Alerts
{
    public class Toast
    {
        public string Text { get; init; }
        public ToastDuration Duration { get; init; }
        public double TextSize { get; init; }

        public static Toast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14) =>
            new Toast { Text = message, Duration = duration, TextSize = textSize };

        public Task Show(CancellationToken token = default)
        {
            var page = Application.Current?.Windows.FirstOrDefault()?.Page;
            _ = page?.DisplayAlertAsync(string.Empty, Text, "OK");
            return Task.CompletedTask;
        }
    }
}

namespace CommunityToolkit.Maui.Extensions
{
    public static class PageToastExtensions
    {
        public static Task DisplayToastAsync(this Page page, string message, int durationMilliseconds = 3000) =>
            Alerts.Toast.Make(message, durationMilliseconds > 3000 ? Core.ToastDuration.Long : Core.ToastDuration.Short).Show();
    }
}
