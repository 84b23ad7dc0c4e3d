/*
 * Code-behind for a login page: focusing the password field recolours its frame from app
 * resources, losing focus restores its border and white background, and tapping the toggle flips
 * password masking and swaps the toggle's glyph.
 */
using DralaVan.Modules.Auth.ViewModels;
using DralaVan.Shared.Behaviors;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Effects;

namespace DralaVan.Modules.Auth.Views
{
    public partial class LoginView : ContentPage
    {
        public LoginView()
        {
            InitializeComponent();
        }

        private void Password_Focused(object sender, FocusEventArgs e)
        {
            // If no element named FrPassword is found under GdPassword, the null check below skips
            // the recolouring.
            var control = GdPassword.FindByName<Frame>("FrPassword");

            if (control != null)
            {
                control.BorderColor = (Color)(Application.Current.Resources[AppStyles.AppColor5]);
                control.BackgroundColor = (Color)(Application.Current.Resources[AppStyles.AppColor5]);
            }
        }

        private void Password_UnFocused(object sender, FocusEventArgs e)
        {
            var control = GdPassword.FindByName<Frame>("FrPassword");

            if (control != null)
            {
                control.BorderColor = (Color)(Application.Current.Resources[AppStyles.AppBorder3]);
                control.BackgroundColor = (Color)(Application.Current.Resources[AppStyles.AppWhite]);
            }
        }

        private void ShowPassword_Tapped(object sender, TappedEventArgs e)
        {
            // The glyph is chosen after the flip, so it matches the new state: one code point
            // while masked, the other while the text is shown.
            PasswordEntry.IsPassword = !PasswordEntry.IsPassword;
            ShowPassword.Text = PasswordEntry.IsPassword
                    ? char.ConvertFromUtf32(Convert.ToInt32("f06e", 16))
                    : char.ConvertFromUtf32(Convert.ToInt32("f3c1", 16));
        }
    }
}
