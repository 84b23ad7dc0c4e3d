/*
 * Shows a scrolling feed of recognition posts for the profile given by the view model's navigation
 * parameter, and lets the user like, comment on, report, edit or delete them. RefreshList reloads
 * the first page and rewinds paging, and the list's ItemAppearing handler fetches further pages
 * through LoadMoreItems until the server's total is reached. A tap on an item's more button stores
 * that item in _selectedRecognition and opens a popup menu, and MoreListView_ItemTapped then acts
 * on that stored item. MessagingCenter subscriptions carry collection-filter choices and updated
 * like and comment counts back from other view models into this page.
 */
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Views;
using DralaVan.Helpers;
using DralaVan.Helpers.Assets;
using DralaVan.Helpers.TranslationServices;
using DralaVan.Modules.Recognition.Helpers;
using DralaVan.Modules.Recognition.Views.Popups;
using DralaVan.Services;
using DralaVan.Services.Recognition;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Themes;
using DralaVan.ViewModels.Popups;
using DralaVan.Views;
using Syncfusion.Maui.Core;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.Popup;
using System.Collections.ObjectModel;
using System.Diagnostics;
using static DralaVan.Helpers.ProfilePictureHelper;

namespace DralaVan.Modules.Recognition.Views;

public partial class Recognitions : ContentPage
{
    /// <summary>
    /// When true, OnAppearing broadcasts a message before reloading; the constructor sets it from
    /// its argument.
    /// </summary>
    private readonly bool _isHandlingPages = true;
    /// <summary>
    /// Static, so the likes popup's view model is shared by every instance of this page and
    /// replaced each time the likes list opens.
    /// </summary>
    private static LikesListViewModel _likesListViewModel;
    private readonly DralaVan.Modules.Recognition.ViewModels.RecognitionsViewModel _viewModel;
    private RecognitionModel _selectedRecognition;
    /// <summary>
    /// Record count reported by the last full reload; LoadMoreItems stops once the list holds this
    /// many items.
    /// </summary>
    private int _totalCount;
    /// <summary>
    /// Ensures the ItemAppearing handler is attached at most once, however many times SetListView
    /// runs.
    /// </summary>
    private bool _isLoadMoreSubscribed;
    /// <summary>
    /// Counts the page increments made by LoadMoreItems so RefreshList can rewind
    /// QueryOptions.Start by the same amount.
    /// </summary>
    private int _pagesLoaded;
    /// <summary>
    /// Set while a page is being fetched, so items appearing during that fetch start no second
    /// request.
    /// </summary>
    private bool _isLoadingMore;

    public Recognitions(bool isHandlingPages)
    {
        _isHandlingPages = isHandlingPages;
        _viewModel = new DralaVan.Modules.Recognition.ViewModels.RecognitionsViewModel();
        InitializeComponent();

        BindingContext = _viewModel;

        Title = Translation.GetText("SeeMoreButton");
        ThemeHelper.SetTheme(ContentPage_Recognition);

        SetListViewMoreOption();

        // When a collection is chosen in the picker, the filter changes only if the navigation
        // parameter has a non-blank Value: its CollectionType becomes the Code of the first chosen
        // element and the list reloads. Null selections are ignored.
        MessagingCenter.Subscribe<RecognitionCollectionPickerViewModel, ObservableCollection<BudgetElement>>(
            this,
            nameof(RecognitionCollectionPickerViewModel.CollectionPickerOptionSelected),
            async (sender, collectionOption) =>
            {
                if (collectionOption == null)
                    return;

                if (!string.IsNullOrWhiteSpace(_viewModel?.ProfileNavigationParameter?.Value))
                {
                    _viewModel.ProfileNavigationParameter.CollectionType = collectionOption.FirstOrDefault()?.Code;
                    await RefreshList();
                }
            });
    }

    private void SetListViewMoreOption()
    {
        var tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.Tapped += OnTapGestureRecognizerTapped;
        MoreItem.GestureRecognizers.Add(tapGestureRecognizer);
    }

    private void OnTapGestureRecognizerTapped(object sender, EventArgs e)
    {
        // Finds the tapped item by matching its Key against the tapped Grid's ClassId.
        var recognition = _viewModel.Recognitions[GetMenuClickedItemIndex((Grid)sender)];

        if (recognition == null) return;

        _selectedRecognition = recognition;

        var currentProfile = _viewModel.GetCurrentProfile();

        // Someone other than the creator gets only Report. The creator gets Edit and Delete when
        // ReceiveType is "collection" in any letter case, and otherwise only Delete.
        string[] menuItems = currentProfile.Id != recognition.Creator.PersonId
            ? new string[] { Translation.GetText("ReportPost") }
            : recognition.ReceiveType.ToLower() == "collection"
                ? new string[] { Translation.GetText("Edit"), Translation.GetText("Delete") }
                : new string[] { Translation.GetText("Delete") };

        MoreListView.ItemsSource = menuItems;

        PopUpListView.IsOpen = true;
    }

    /// <summary>
    /// Runs on every appearance, so the feed is fully reloaded each time the page comes back into
    /// view.
    /// </summary>
    protected override async void OnAppearing()
    {
        if (_isHandlingPages)
        {
            MessagingCenter.Send(this, "Hi");
        }

        await RefreshList();
    }

    private async Task RefreshList()
    {
        await MainThread.InvokeOnMainThreadAsync(() => UserDialogs.Instance.ShowLoading(Translation.GetText("Loading")));

        // With no navigation parameter there is nothing to query, so the loading dialog is closed
        // and the list keeps its current contents.
        if (_viewModel.ProfileNavigationParameter == null)
        {
            await MainThread.InvokeOnMainThreadAsync(() => UserDialogs.Instance.HideHud());
            return;
        }

        // Re-enables paging and returns to the first page after a reload so scrolling can fetch pages again.
        _viewModel.CanLoadMoreItems = true;
        // Example: Start was 0 and two more pages were loaded, so Start is 2 and _pagesLoaded is
        // 2; this line brings Start back to 0.
        _viewModel.QueryOptions.Start -= _pagesLoaded;
        _pagesLoaded = 0;

        var response = await _viewModel.GetRecognitions(_viewModel.ProfileNavigationParameter);

        // The collection is cleared only after the response arrives, so the old items stay visible
        // while loading.
        _viewModel.Recognitions.Clear();

        foreach (var item in response.Records)
        {
            _viewModel.Recognitions.Add(item);
        }

        // Height is the item count times the main page height plus 200; for example, 3 items on an
        // 800-unit page gives 2600.
        _viewModel.ListHeight = (int)(_viewModel.Recognitions.Count * Application.Current.MainPage.Height) + 200;

        SetListView(response.TotalCount);

        await MainThread.InvokeOnMainThreadAsync(() => UserDialogs.Instance.HideHud());
    }

    private void SetListView(int totalCount)
    {
        _totalCount = totalCount;

        // The local function captures this instance's fields, so later calls to SetListView affect
        // it only by updating _totalCount.
        async Task LoadMoreItems()
        {
            // Stops paging once the list holds every record the server reported, or once a page
            // comes back empty.
            if (_viewModel.Recognitions.Count >= _totalCount)
            {
                Debug.WriteLine("All posts loaded");
                _viewModel.CanLoadMoreItems = false;
                return;
            }

            // Start is advanced by one per request, so it works as a page index and not a record
            // offset.
            _viewModel.QueryOptions.Start++;
            _pagesLoaded++;

            var response = await _viewModel.GetRecognitions(_viewModel.ProfileNavigationParameter);

            if (!response.Records.Any())
            {
                _viewModel.CanLoadMoreItems = false;
                return;
            }

            foreach (var item in response.Records)
            {
                _viewModel.Recognitions.Add(item);
            }

            _viewModel.ListHeight = (int)(_viewModel.Recognitions.Count * Application.Current.MainPage.Height) + 200;
        }

        if (_isLoadMoreSubscribed)
            return;

        _isLoadMoreSubscribed = true;

        // ItemAppearing fires for each item as it scrolls into view. The two guards turn these
        // events into at most one fetch at a time, and the finally block clears the busy flag even
        // if a fetch throws.
        RecognitionsScrollView.ItemAppearing += async (sender, e) =>
        {
            if (!_viewModel.CanLoadMoreItems || _isLoadingMore)
                return;

            _isLoadingMore = true;
            try
            {
                await LoadMoreItems();
            }
            finally
            {
                _isLoadingMore = false;
            }
        };
    }

    private void OnProfileImagePressed(object sender, TappedEventArgs e)
    {
        var recognition = (RecognitionModel)e.Parameter;

        var profile = recognition.Recipient;

        if (profile == null)
            return;

        // Opens the recipient's profile through the Shell route named after Profile, passing the
        // recipient as its Source.
        Shell.Current.GoToAsync(nameof(Profile), new Dictionary<string, object>
        {
            [nameof(Profile.Source)] = profile
        });
    }

    private void HasLikeTapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        var recognition = (RecognitionModel)e.Parameter;

        if (recognition.HasLike)
        {
            RemoveLike(recognition);
        }
        else
        {
            AddLike(recognition);
        }
    }

    private async void AddLike(RecognitionModel recognition)
    {
        var response = await _viewModel.AddLikeToRecognition(recognition.Id);

        // A null response leaves the model untouched, so the heart and count change only after the
        // server accepts the like.
        if (response == null) return;

        recognition.HasLike = true;

        recognition.LikesCount += 1;

        // Writing the item back to its own index raises a Replace notification on the collection,
        // so the list redraws that entry.
        _viewModel.Recognitions[_viewModel.Recognitions.IndexOf(recognition)] = recognition;
    }

    private async void RemoveLike(RecognitionModel recognition)
    {
        var response = await _viewModel.RemoveLikeFromRecognition(recognition.Id);

        if (response == null) return;

        recognition.HasLike = false;

        // Reverses AddLike once the server confirms; the count is decremented from the value
        // currently on the model.
        recognition.LikesCount -= 1;

        _viewModel.Recognitions[_viewModel.Recognitions.IndexOf(recognition)] = recognition;
    }

    private async void ShowLikesListClicked(object sender, TappedEventArgs e)
    {
        var recognition = (RecognitionModel)e.Parameter;

        var popup = new LikesListPopup();

        _likesListViewModel = (LikesListViewModel)popup.BindingContext;

        _likesListViewModel.SelectedRecognitionModel = recognition as RecognitionModel;

        _likesListViewModel.SetProfileParameter();

        // Removing the earlier subscription first ensures count updates reach only the recognition
        // whose popup was opened last.
        MessagingCenter.Unsubscribe<LikesListViewModel, int>(this, nameof(LikesListViewModel.GetCountOfLikes));

        MessagingCenter.Subscribe<LikesListViewModel, int>(this, nameof(LikesListViewModel.GetCountOfLikes), (sender, like) =>
        {
            recognition.LikesCount = like;
        });

        await MainThread.InvokeOnMainThreadAsync(async () => await App.Current.MainPage.ShowPopupAsync(popup));
    }

    private void ShowCommentsClicked(object sender, TappedEventArgs e)
    {
        var recognition = (RecognitionModel)e.Parameter;

        var popup = new CommentsListPopup();

        // The comments view model is taken from the popup's binding context and kept on the page
        // view model so it stays reachable after the popup opens.
        _viewModel.CommentsListViewModel = (CommentsListViewModel)popup.BindingContext;

        _viewModel.CommentsListViewModel.SelectedRecognition = recognition as RecognitionModel;

        MessagingCenter.Unsubscribe<CommentsListViewModel, int>(this, nameof(CommentsListViewModel.GetCountOfComments));

        MessagingCenter.Subscribe<CommentsListViewModel, int>(this, nameof(CommentsListViewModel.GetCountOfComments), (sender, comments) =>
        {
            recognition.CommentsCount = comments;
        });

        // Called after the count subscription is set up, so count messages sent while it runs are
        // not missed.
        _viewModel.CommentsListViewModel.SetCommentParameter();

        MainThread.BeginInvokeOnMainThread(async () => await Application.Current.MainPage.ShowPopupAsync(popup));
    }

    private void PopUpListView_Opened(object sender, EventArgs e)
    {
        // While open, the popup uses an overlay layout with the back button enabled; the Closed
        // handler switches it back to a stack layout.
        PopupListViewLayout = new WindowOverlayPopupLayout
        {
            IsBackButtonEnabled = true
        };

        // MoreListView is attached as a logical child only while the popup is open and detached
        // again in PopUpListView_Closed.
        PopUpListViewContent.AddLogicalChild(MoreListView);

        PopUpListView.Content = PopUpListViewContent;
    }

    private void PopUpListView_Closed(object sender, EventArgs e)
    {
        PopupListViewLayout = new StackPopupLayout();

        PopUpListView.Content = null;

        PopUpListViewContent.RemoveLogicalChild(MoreListView);
    }

    private int GetMenuClickedItemIndex(Grid grid)
    {
        // Returns -1 when no item's Key matches the ClassId.
        return _viewModel.Recognitions.IndexOf(_viewModel.Recognitions.Where(x => x.Key == grid.ClassId).FirstOrDefault());
    }

    private void MoreListView_ItemTapped(object sender, Syncfusion.Maui.ListView.ItemTappedEventArgs e)
    {
        if (sender is not SfListView) return;

        var selectedOption = e.DataItem;

        if (selectedOption is not string option) return;

        var recognition = _selectedRecognition;

        if (recognition == null) return;

        // Options are matched against translated labels, ignoring case; any option that is neither
        // Edit nor ReportPost goes to the delete branch.
        if (option.ToLower() == Translation.GetText("Edit").ToLower())
        {
            PopUpListView.IsOpen = false;

            Shell.Current.Navigation.PushAsync(new EditRecognition(recognition.Id));
        }
        else if (option.ToLower() == Translation.GetText("ReportPost").ToLower())
        {
            PopUpListView.IsOpen = false;

            _viewModel.ReasonForReport = string.Empty;

            // When the report popup reports that it was not merely closed, a loading dialog is
            // shown for three seconds and the subscription is then removed.
            MessagingCenter.Subscribe<ReportPopupViewModel, bool>(this, nameof(ReportPopupViewModel.ReportReasonResponsePopup), async (sender, isClosing) =>
            {
                if (isClosing)
                {
                    return;
                }

                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    UserDialogs.Instance.ShowLoading(Translation.GetText("Loading"));

                    await Task.Delay(3000);

                    UserDialogs.Instance.HideHud();

                    MessagingCenter.Unsubscribe<ReportPopupViewModel, bool>(this, nameof(ReportPopupViewModel.ReportReasonResponsePopup));
                });
            });

            // Identifies the reported item by the Recognition query constant and its Id; the other
            // arguments are translation keys for the popup's text.
            ReportPopup reportPopup = new(QueryPropertyConstants.Recognition,
                                          recognition.Id,
                                          pageTitle: "ReportPost",
                                          titleDialog: "ReportPost",
                                          confirmMessage: "ReportPostConfirmation");

            MainThread.BeginInvokeOnMainThread(async () => await Application.Current.MainPage.ShowPopupAsync(reportPopup));
        }
        else
        {
            PopUpListView.IsOpen = false;

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // The list is reloaded only if the user confirms and the delete call returns a
                // non-null response; a null response shows the failure toast instead.
                var deleteConfirmation = await MainPageViewModel.DisplayAlertOnMainThread(
                    Translation.GetText("Delete"),
                    Translation.GetText("DeleteRecognitionConfirmation"),
                    Translation.GetText("BtnCancel"),
                    Translation.GetText("BtnYes"));

                if (deleteConfirmation)
                {
                    var deleteResponse = await _viewModel.DeleteRecognition(recognition.Id);

                    if (deleteResponse != null)
                    {
                        await ToastService.ShowToastAsync(Translation.GetText("DeleteRecognitionSuccess"));

                        await RefreshList();
                    }
                    else
                    {
                        await ToastService.ShowToastAsync(Translation.GetText("DeleteRecognitionFailed"));
                    }
                }
            });
        }
    }
}
