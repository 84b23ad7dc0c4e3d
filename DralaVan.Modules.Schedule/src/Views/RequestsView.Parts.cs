using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

/// <summary>
/// The constructor and the item template loaders InitializeComponent uses: both lists show the
/// request cards of RequestItemTemplate; a sent request opens its details, a received one the
/// pick-up details.
/// </summary>
public partial class RequestsView
{
    private readonly RequestsViewModel _vm;
    private RequestsView vwRequestsView;
    private RefreshView refreshSentRequests;
    private CollectionView cv;
    private RefreshView refreshReceivedRequests;

    public RequestsView(RequestsViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        _vm.OnNavigatedTo();
    }

    private sealed partial class RequestItemTemplate
    {
        internal NameScope _scope0;
        internal object[] parentValues;
        internal RequestsView root;
    }

    private sealed class ReceivedRequestsTemplate
    {
        internal object[] parentValues;
        internal RequestsView root;

        internal object LoadDataTemplate() => new RequestItemTemplate
        {
            _scope0 = (NameScope)NameScope.GetNameScope(root),
            parentValues = parentValues,
            root = root,
        }.LoadDataTemplate();
    }

    private sealed class SentRequestsTemplate
    {
        internal object[] parentValues;
        internal RequestsView root;

        internal object LoadDataTemplate()
        {
            var card = (StackLayout)new RequestItemTemplate
            {
                _scope0 = (NameScope)NameScope.GetNameScope(root),
                parentValues = parentValues,
                root = root,
            }.LoadDataTemplate();
            var tap = (TapGestureRecognizer)card.GestureRecognizers[0];
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenRequestDetailsCommand", source: root));
            return card;
        }
    }
}
