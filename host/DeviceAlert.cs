using DralaVan.Shared.Interfaces;

namespace DralaVan.Host
{
    /// <summary>
    /// The device's alert with up to three buttons (on Android: AndroidAlert); the answer is the
    /// text of the button tapped on the text screen.
    /// </summary>
    public sealed class Alert : IAlert
    {
        public Task<string> DisplayAlert(string title, string message, string firstButton = "", string secondButton = "", string thirdButton = "", string fourthButton = "")
            => Phone.Current.ShowDialog(title, message, new[] { firstButton, secondButton, thirdButton }.Where(b => !string.IsNullOrEmpty(b)).ToArray(), null);
    }
}
