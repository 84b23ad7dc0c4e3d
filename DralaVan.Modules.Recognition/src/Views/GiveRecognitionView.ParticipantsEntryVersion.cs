/*
 * Code-behind for the page where a user composes a recognition post: picking participants,
 * choosing a badge, writing a message, attaching a photo and sending. The constructor wires child
 * views to one shared view model, then listens to that view model's property changes and to two
 * messenger messages. The message text lives in MessageEditor and is copied into the view model's
 * PostMessage only just before sending. Attaching an image, clearing data and the participant
 * entry checker all toggle the visibility or opacity of the message, image and badge areas.
 */
using System.ComponentModel;
using CommunityToolkit.Maui.Views;
using FFImageLoading.Maui;
using DralaVan.Modules.Recognition.Messages;
using DralaVan.Modules.Recognition.ViewModels;
using DralaVan.Modules.Recognition.ViewModels.Models;
using DralaVan.Modules.Recognition.Views.Components;
using DralaVan.Shared;
using DralaVan.Shared.Models.Recognition;
using WeakReferenceMessenger = CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger;
using FileResult = DralaVan.Shared.Bridge.Services.FileResult;
using GiveRecognitionViewModel = DralaVan.Modules.Recognition.ViewModels.GiveRecognitionViewModel;

namespace DralaVan.Modules.Recognition.Views;

public partial class GiveRecognitionView : ContentPage
{
    #region Constructors

    /// <summary>
    /// Runs the static tint update before the XAML loads, then hands the same view model to the
    /// participant entry and badge child views so they share selection state with this page.
    /// </summary>
    public GiveRecognitionView(GiveRecognitionViewModel viewModel, ImageService imageService)
    {
        UpdateImageTintColors();
        InitializeComponent();
        AppResources.Renderer.SetDynamicColors(this);
        ParticipantsEntryView.ViewModel = viewModel;
        ParticipantsSelectedCollectionView.ParticipantsSelectionView = ParticipantsEntryView;
        BadgesCollectionView.BadgesCollection = BadgesCollection;
        BadgesCollectionView.ColorfulActiveIcon = ColorfulActiveIcon;
        BadgesCollectionView.ViewModel = viewModel;
        viewModel.PropertyChanged += OnPropertyChanged;
        BindingContext = viewModel;
        // ViewModel reads BindingContext, so this line must follow the BindingContext assignment;
        // before it, ViewModel is null and the ! would not stop a NullReferenceException.
        ViewModel!.TreatsEnabled = AppHelper.Theme.TreatsFeatureEnabled;
        ListenToEntryCheckerChanged();
        
        // Messenger registrations are keyed on this page; both handlers act only while the page is
        // visible, so hidden instances ignore broadcasts.
        WeakReferenceMessenger.Default.Register<ClearDataMessagePayload>(this,(r,m) =>
        {
            if (IsVisible)
            {
               ClearData();
            }
        });
        
        WeakReferenceMessenger.Default.Register<EditPostMessage>(this,(r, m) =>
        {
            if (IsVisible)
            {
                // Puts the view model's stored PostMessage back into the editor and makes it
                // editable again.
                MessageEditor.Text = viewModel.PostMessage;
                MessageEditor.IsReadOnly = false;
            }
        }); 
    }

    #endregion
    

    /// <summary>
    /// Returns null if BindingContext is replaced with an object of another type.
    /// </summary>
    public GiveRecognitionViewModel? ViewModel => BindingContext as GiveRecognitionViewModel;
    
        #region Event Handlers
    
        private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // nameof only yields the property name string, so this compares against "AppliedBadge"
            // and the ViewModel instance is not touched.
            if (e.PropertyName == nameof(ViewModel.AppliedBadge))
            {
                Dispatcher.Dispatch(InvalidateMeasure);
            }
            
            if (e.PropertyName == nameof(ViewModel.GivenRecognitionToEntityIds))
            {
                // A null list counts as zero. Only the empty case is handled: the
                // selected-participants strip is hidden and emptied and the message area shown; a
                // non-zero count changes nothing here.
                int theCount = ViewModel?.GivenRecognitionToEntityIds?.Count ?? 0;
                if (theCount == 0)
                {
                    ParticipantsSelectedCollectionView.IsVisible = false;
                    ParticipantsSelectedCollectionView.ClearParticipants();
                    MessageView.IsVisible = true;                    
                }
            } 
        }
        
        #endregion

        #region Section Navigation
        
        /// <summary>
        /// Filters the badge list, then swaps the two buttons' colours. With isTreat true,
        /// AllTreatBadgesButton gets the transparent background and PrimaryInverted text while
        /// AllBadgesButton gets the App background and Primary text; false reverses both. The
        /// colours always come from the Light resource keys, whatever the theme.
        /// </summary>
        private void FilterTreatBadges(bool isTreat)
        {
            BadgesCollectionView.FilterTreatBadges(isTreat);
           
            AllTreatBadgesButton.BackgroundColor = isTreat ? Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.Transparent")) :  Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.App")) ;
            AllBadgesButton.BackgroundColor = isTreat ? Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.App")) : Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.Transparent"));
            
            AllBadgesButton.TextColor =  isTreat ? Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.Primary")) : Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.PrimaryInverted"));
            AllTreatBadgesButton.TextColor =  isTreat ? Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.PrimaryInverted")) : Color.FromArgb(AppHelper.GetAppResource("App.Resources.Light.Colors.Primary"));
        }
        
        #endregion

        #region Badge Template

        /// <summary>
        /// Builds each badge cell in code: the image is bound to BadgeImageUrl, and the IsSelected
        /// flag both bolds the name through a DataTrigger and shows the indicator box.
        /// </summary>
        private static DataTemplate CreateBadgeItemTemplate() => new(() =>
        {
            var badgeImage = new CachedImage();
            badgeImage.SetBinding(CachedImage.SourceProperty, nameof(Badge.BadgeImageUrl));

            var badgeName = new Label();
            badgeName.SetBinding(Label.TextProperty, nameof(Badge.Name));
            badgeName.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding(nameof(Badge.IsSelected)),
                Value = true,
                Setters = { new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold } }
            });

            var selectedIndicator = new BoxView();
            selectedIndicator.SetBinding(IsVisibleProperty, nameof(Badge.IsSelected));

            return new VerticalStackLayout { Children = { badgeImage, badgeName, selectedIndicator } };
        });

        #endregion
        
        #region Private Methods
        
            private void ListenToEntryCheckerChanged()
            {
                // Runs on every property change of the checker image, not just IsVisible.
                ParticipantsEntryView.EntryCheckerImage.PropertyChanged += (sender, e) =>
                {
                    bool visible = ParticipantsEntryView.EntryCheckerImage.IsVisible;
                    BadgesCollection.Opacity = visible ? 0 : 1;
                    BadgesCollectionView.Opacity = visible ? 0 : 1;
                    MessageView.Opacity = visible ? 0 : 1;
                    ImageElementView.Opacity = visible ? 0 : 1;
                    // The second pass overwrites the first three opacities. Example: checker
                    // visible and image hidden gives ImageElementView opacity 0 but badges and
                    // message opacity 1; only ImageElementView keeps the checker-based value.
                    visible = ImageElementView.IsVisible;
                    BadgesCollection.Opacity = visible ? 0 : 1;
                    BadgesCollectionView.Opacity = visible ? 0 : 1;
                    MessageView.Opacity = visible ? 0 : 1;
                };
            }

            private void DisLikeLikeClick(object? sender, EventArgs e)
            {
                // Passes true for the dislike path. The badge comes from the tapped ImageButton's
                // CommandParameter and is null if the sender is another control.
                LikeToggleButton?.IncrementCount(true, (sender as ImageButton)?.CommandParameter as Badge);
            }
            
            private void LikeClick(object? sender, EventArgs e)
            {
                LikeToggleButton?.IncrementCount(false, (sender as ImageButton)?.CommandParameter as Badge);   
            }
            
            private void SaveMessage()
            {
                if (ViewModel is not null)
                {
                    ViewModel.PostMessage = MessageEditor.Text;
                }
            }

            private void SendPostButtonClick(object? sender, TappedEventArgs e)
            {
                // Copies the editor text into PostMessage first so the send command reads the
                // current message rather than an older value.
                SaveMessage();
                ViewModel?.SendPostCommand.Execute("");
            }

            private void ClearData()
            {
                ClearImage();
                ClearText();
                ParticipantsEntryView.SearchEntry.Text = string.Empty;
                // ItemsSource is assigned again before index 0 is selected, so the dropdown
                // returns to the first member choice.
                PostAsDropdown.ItemsSource = ViewModel?.MemberChoices;
                PostAsDropdown.SelectedIndex = 0;
                BadgesCollectionView.ClearBadgeLikes();
                ParticipantsEntryView.ClearUsernames();
            }

            private void ClearImage()
            {
                ImageElementView.IsVisible = false;
                ImageElementImage.Source = null;
    
                // SelectedImage is only written when it is already set, which avoids a change
                // notification when nothing changes.
                if (ViewModel?.SelectedImage is not null)
                    ViewModel.SelectedImage = null;
            }

            private void ClearText()
            {
                MessageEditor.Text = string.Empty;
                // Uses ! on ViewModel, so this relies on BindingContext still being a
                // GiveRecognitionViewModel.
                ViewModel!.PostMessage = string.Empty;
            }
            
            private void AddImageChoice_OnClicked(object? sender, EventArgs e)
            {
                ImageOptionsPopup? popup = new ImageOptionsPopup();
                // Camera and Library both start TakePhoto, differing only in the usePhone flag;
                // Cancel closes the popup.
                popup.StateChanger += state =>
                {
                    switch (state)
                    {
                        case ImageOptionsStates.Camera:
                            TakePhoto();
                            break;
                        case ImageOptionsStates.Library:
                            TakePhoto(false);
                            break;
                        case ImageOptionsStates.Cancel:
                            popup.Close();
                            break;
                    }  
                };
    
                Application.Current?.MainPage?.ShowPopup(popup);
            }
        
            /// <summary>
            /// The method is async void, so callers do not wait for it. The camera path stores the
            /// service's media directory, and the library path stores the picked file's FullPath.
            /// </summary>
            private async void TakePhoto(bool usePhone = true)
            {
                FileResult? image;
                string? mediaFileDir;
    
                if (usePhone)
                {
                    image = await ViewModel?.FileService?.CapturePhotoAsync(PickerOptions.Images)!;
                    mediaFileDir = ViewModel.FileService?.GetMediaFileDirectory();
                }
                else
                {
                    image = await ViewModel?.FileService?.PickPhotoAsync()!;
                    mediaFileDir = image?.FullPath;
                }   
    
                // A null result, such as a cancelled capture or pick, leaves the image and message
                // areas as they were.
                if (image is not null)
                {
                    var stream = await image.OpenReadAsync();
                    ImageElementView.IsVisible = true;
                    MessageView.IsVisible = false;
                    
                    // The opened stream is handed to FFImageLoading to draw into
                    // ImageElementImage; the call is not awaited.
                    ImageService.Instance.LoadStream(_ => Task.FromResult(stream)).IntoAsync(ImageElementImage);
                    
                    if (ViewModel is not null)
                    {
                        ViewModel.SelectedImage = new PostImageValueNamePair(mediaFileDir!, image.FileName);
                    }
                }
            }
        
            /// <summary>
            /// Static, so it is shared by every page instance and persists across constructions.
            /// </summary>
            private static bool _firstLoad;
            private static void UpdateImageTintColors()
            {
                // While _firstLoad is false, a non-light theme returns without setting the URL and
                // the flag stays false. The first call in the light theme sets the flag, and every
                // later call then picks the GIF by theme, e.g. a later dark theme gives
                // "animatedtreat.gif".
                bool isNotLight = AppHelper.Theme.SelectedTheme != ThemeColorConstants.ThemeLight;
    
                if (!_firstLoad)
                {
                    if (isNotLight)
                    {
                        return;
                    }
                    
                    _firstLoad = true;
                }
                
                Zallaria.Recognition.BadgeData.LoadTreatBadge.ImageUrl = isNotLight ? "animatedtreat.gif" : "animatedtreatlight.gif";
            }

        #endregion
}
