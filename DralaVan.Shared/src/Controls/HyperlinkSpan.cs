/*
 * Turns a text span into an underlined link that opens a modal LinkInterstitialPopUp for its Url.
 */
using Microsoft.Maui.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Views;

namespace DralaVan.Shared.Controls
{
    public class HyperlinkSpan : Span
    {
        public static readonly BindableProperty UrlProperty =
            BindableProperty.Create("Url", typeof(string), typeof(HyperlinkSpan), default);



        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }

        /// <summary>
        /// The span is styled once here, so later changes to the shared "Blue300" resource don't
        /// recolor it.
        /// </summary>
        public HyperlinkSpan()
        {
            TextDecorations = Microsoft.Maui.TextDecorations.Underline;
            TextColor = ResourceHelper.GetColor("Blue300");
            // Url is read inside the command at tap time, so a value bound after construction is
            // still used. The popup is pushed without animation.
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => Application.Current.MainPage.Navigation.PushModalAsync(new LinkInterstitialPopUp(Url), false))
            });
        }
    }
}
