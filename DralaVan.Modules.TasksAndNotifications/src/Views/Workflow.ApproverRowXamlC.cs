/*
 * Builds one row of a data template nested in the Workflow page as a tree of MAUI views and
 * returns the row's root. The row shows three status icons and two text blocks, all hidden at
 * first. DataTriggers on the bound ApprovedState reveal the matching icon and block: an approved
 * or denied item shows name, role and date, and a waiting item shows a "Waiting on" line. Each
 * text label gets the "Body_Regular" static resource style, found through a service provider that
 * carries the label's parent chain and the name scopes to search. Every call creates new views,
 * triggers and a new name scope.
 */
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Modules.TasksAndNotifications.Enums;


#pragma warning disable

namespace DralaVan.Modules.TasksAndNotifications.Views
{
	///<summary>
	///The main view for a workflow.
	///</summary>
	public partial class Workflow : global::Microsoft.Maui.Controls.ContentPage
	{
		private sealed partial class ApproverRowTemplate
		{
			/// <summary>
			/// Builds the complete row on each call and returns the outer StackLayout typed as
			/// object. Nothing is cached between calls, so each row gets its own views, triggers
			/// and name scope. The only state read from the enclosing template object is the stored
			/// outer name scopes and the parentValues array, and both are used only in the style
			/// lookups.
			/// </summary>
			internal object LoadDataTemplate()
			{
				// The outer scopes are copied into locals. Each style lookup below lists them
				// after the row's own scope, in the order scope240 down to scope0. A new outer
				// scope would have to be added to all four of those arrays in the same position.
				global::Microsoft.Maui.Controls.Internals.NameScope scope0 = _scope0;
				global::Microsoft.Maui.Controls.Internals.NameScope scope4 = _scope4;
				global::Microsoft.Maui.Controls.Internals.NameScope scope8 = _scope8;
				global::Microsoft.Maui.Controls.Internals.NameScope scope11 = _scope11;
				global::Microsoft.Maui.Controls.Internals.NameScope scope47 = _scope47;
				global::Microsoft.Maui.Controls.Internals.NameScope scope85 = _scope85;
				global::Microsoft.Maui.Controls.Internals.NameScope scope234 = _scope234;
				global::Microsoft.Maui.Controls.Internals.NameScope scope240 = _scope240;
				// Every object of the row is created up front and wired together afterwards. Each
				// of the three icons gets a binding, an enum value, three setters and a
				// DataTrigger. Each of the three message triggers gets a binding, an enum value
				// and one setter.
				global::Microsoft.Maui.Controls.Xaml.BindingExtension approvedImageBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				// DataTrigger compares the bound ApprovedState with this value by equality. The
				// approved icon's trigger therefore fires only when the item's state is exactly
				// ApprovedType.Approved.
				global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType approvedValue = global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType.Approved;
				global::Microsoft.Maui.Controls.Setter approvedVisibleSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.Setter approvedWidthSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.Setter approvedHeightSetter = new global::Microsoft.Maui.Controls.Setter();
				// A DataTrigger is constructed with the type of view it may be attached to. These
				// three target SvgCachedImage, and the message triggers target StackLayout. Moving
				// a trigger to another kind of view means changing this type as well.
				global::Microsoft.Maui.Controls.DataTrigger approvedImageTrigger = new global::Microsoft.Maui.Controls.DataTrigger(typeof(global::FFImageLoading.Maui.SvgCachedImage));
				global::FFImageLoading.Maui.SvgCachedImage approvedImage = new global::FFImageLoading.Maui.SvgCachedImage();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension waitingImageBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType waitingValue = global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType.Waiting;
				global::Microsoft.Maui.Controls.Setter waitingVisibleSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.Setter waitingWidthSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.Setter waitingHeightSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.DataTrigger waitingImageTrigger = new global::Microsoft.Maui.Controls.DataTrigger(typeof(global::FFImageLoading.Maui.SvgCachedImage));
				global::FFImageLoading.Maui.SvgCachedImage waitingImage = new global::FFImageLoading.Maui.SvgCachedImage();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension deniedImageBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType deniedValue = global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType.Denied;
				global::Microsoft.Maui.Controls.Setter deniedVisibleSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.Setter deniedWidthSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.Setter deniedHeightSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.DataTrigger deniedImageTrigger = new global::Microsoft.Maui.Controls.DataTrigger(typeof(global::FFImageLoading.Maui.SvgCachedImage));
				global::FFImageLoading.Maui.SvgCachedImage deniedImage = new global::FFImageLoading.Maui.SvgCachedImage();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension approvedMessageBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType approvedMessageValue = global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType.Approved;
				global::Microsoft.Maui.Controls.Setter approvedMessageSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.DataTrigger approvedMessageTrigger = new global::Microsoft.Maui.Controls.DataTrigger(typeof(global::Microsoft.Maui.Controls.StackLayout));
				global::Microsoft.Maui.Controls.Xaml.BindingExtension deniedMessageBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType deniedMessageValue = global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType.Denied;
				global::Microsoft.Maui.Controls.Setter deniedMessageSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.DataTrigger deniedMessageTrigger = new global::Microsoft.Maui.Controls.DataTrigger(typeof(global::Microsoft.Maui.Controls.StackLayout));
				global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension fullNameStyle = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension fullNameBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::Microsoft.Maui.Controls.Label fullNameLabel = new global::Microsoft.Maui.Controls.Label();
				global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension roleNameStyle = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension roleNameBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::Microsoft.Maui.Controls.Label roleNameLabel = new global::Microsoft.Maui.Controls.Label();
				global::Microsoft.Maui.Controls.StackLayout nameRow = new global::Microsoft.Maui.Controls.StackLayout();
				global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension dateStyle = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension dateBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::Microsoft.Maui.Controls.Label dateLabel = new global::Microsoft.Maui.Controls.Label();
				global::Microsoft.Maui.Controls.StackLayout approvedDeniedMessage = new global::Microsoft.Maui.Controls.StackLayout();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension waitingMessageBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType waitingMessageValue = global::DralaVan.Modules.TasksAndNotifications.Enums.ApprovedType.Waiting;
				global::Microsoft.Maui.Controls.Setter waitingMessageSetter = new global::Microsoft.Maui.Controls.Setter();
				global::Microsoft.Maui.Controls.DataTrigger waitingMessageTrigger = new global::Microsoft.Maui.Controls.DataTrigger(typeof(global::Microsoft.Maui.Controls.StackLayout));
				global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension waitingStyle = new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
				global::Microsoft.Maui.Controls.Xaml.BindingExtension waitingBinding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
				global::Microsoft.Maui.Controls.On androidFont = new global::Microsoft.Maui.Controls.On();
				global::Microsoft.Maui.Controls.On iosFont = new global::Microsoft.Maui.Controls.On();
				global::Microsoft.Maui.Controls.OnPlatform<string> fontFamily = new global::Microsoft.Maui.Controls.OnPlatform<string>();
				global::Microsoft.Maui.Controls.Label waitingLabel = new global::Microsoft.Maui.Controls.Label();
				global::Microsoft.Maui.Controls.StackLayout waitingMessage = new global::Microsoft.Maui.Controls.StackLayout();
				global::Microsoft.Maui.Controls.StackLayout statusColumn = new global::Microsoft.Maui.Controls.StackLayout();
				global::Microsoft.Maui.Controls.StackLayout root = new global::Microsoft.Maui.Controls.StackLayout();
				// A new NameScope on each call keeps the name ApprovedDeniedMessage unique within
				// one row. Registering the same name twice in one scope throws, so sharing this
				// scope across rows would break the second row.
				global::Microsoft.Maui.Controls.Internals.NameScope nameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
				// Attaching the scope to root makes it the scope found when a name lookup walks up
				// from any element of this row. The transientNamescope assignments that follow
				// give the inner elements the same scope before they have parents.
				global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(root, nameScope);
				// Every element of the row gets this scope, including those that register no name,
				// so lookups from any of them resolve against the same table.
				statusColumn.transientNamescope = nameScope;
				approvedImage.transientNamescope = nameScope;
				waitingImage.transientNamescope = nameScope;
				deniedImage.transientNamescope = nameScope;
				approvedDeniedMessage.transientNamescope = nameScope;
				// Only approvedDeniedMessage is registered by name. The other elements can be told
				// apart by AutomationId but cannot be found by name lookup.
				nameScope.RegisterName("ApprovedDeniedMessage", approvedDeniedMessage);
				// StyleId falls back to the registered name only when nothing has set it yet, so a
				// StyleId assigned earlier is kept.
				if (approvedDeniedMessage.StyleId == null)
				{
					approvedDeniedMessage.StyleId = "ApprovedDeniedMessage";
				}
				nameRow.transientNamescope = nameScope;
				fullNameLabel.transientNamescope = nameScope;
				roleNameLabel.transientNamescope = nameScope;
				dateLabel.transientNamescope = nameScope;
				waitingMessage.transientNamescope = nameScope;
				waitingLabel.transientNamescope = nameScope;
				// root is a vertical StackLayout whose single child is statusColumn. Its
				// AutomationId identifies the whole row to UI automation.
				root.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "ApproveDeniedOrPendingLine");
				root.SetValue(global::Microsoft.Maui.Controls.StackLayout.OrientationProperty, global::Microsoft.Maui.Controls.StackOrientation.Vertical);
				// statusColumn lays out its children horizontally in the order they are added:
				// approved icon, waiting icon, denied icon, the approved/denied block, then the
				// waiting block. For any single state value, at most one icon and at most one
				// block are visible, and a value matching no trigger shows neither.
				statusColumn.SetValue(global::Microsoft.Maui.Controls.StackLayout.OrientationProperty, global::Microsoft.Maui.Controls.StackOrientation.Horizontal);
				approvedImage.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "ApprovedStateImage");
				// The 24 by 24 size and the hidden state set here are the base values. The trigger
				// below overrides them while it matches. When ApprovedState stops matching, MAUI
				// puts these base values back, so the icon hides again at 24 by 24.
				approvedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 24.0);
				approvedImage.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
				// VisibilityConverter turns the invariant string "false" into the bool that
				// IsVisible expects, so the icon stays hidden unless its trigger matches.
				approvedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
				// ImageSourceConverter turns the image name into an image source for the SVG view.
				// Each of the three icons names a different image.
				approvedImage.SetValue(global::FFImageLoading.Maui.CachedImage.SourceProperty, new global::FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("check_green"));
				approvedImage.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
				approvedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 24.0);
				// The binding names no source, so it reads ApprovedState from whatever
				// BindingContext the row receives.
				approvedImageBinding.Path = "ApprovedState";
				// BindingExtension builds its Binding without consulting the service provider.
				// Null is passed here and for every other binding in this row.
				var approvedImageBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)approvedImageBinding).ProvideValue(null);
				// The trigger re-evaluates whenever this binding's value changes. It does not test
				// only once at load.
				approvedImageTrigger.Binding = approvedImageBindingValue;
				// The value is boxed as the enum, so the comparison is enum to enum. A bound value
				// of another type would not equal it.
				approvedImageTrigger.Value = approvedValue;
				// Each setter is added to the trigger's Setters before the trigger joins the
				// icon's Triggers collection, so the trigger is complete when it can first become
				// active.
				approvedVisibleSetter.Property = global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty;
				approvedVisibleSetter.Value = new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("true");
				approvedImageTrigger.Setters.Add(approvedVisibleSetter);
				approvedWidthSetter.Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty;
				// While matched, the approved icon shrinks from 24 by 24 to 16 by 13. The waiting
				// icon uses 16 by 16 and the denied icon 16 by 11, so each icon has its own active
				// size.
				approvedWidthSetter.Value = 16.0;
				approvedImageTrigger.Setters.Add(approvedWidthSetter);
				approvedHeightSetter.Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty;
				approvedHeightSetter.Value = 13.0;
				approvedImageTrigger.Setters.Add(approvedHeightSetter);
				((global::System.Collections.Generic.ICollection<global::Microsoft.Maui.Controls.TriggerBase>)approvedImage.GetValue(global::Microsoft.Maui.Controls.VisualElement.TriggersProperty)).Add(approvedImageTrigger);

				// An icon is added to statusColumn only after its trigger is in place. Its
				// position among the children follows the order of these Add calls.
				statusColumn.Children.Add(approvedImage);
				// The waiting icon repeats the approved icon's setup with its own image name, the
				// trigger value ApprovedType.Waiting and a 16 by 16 active size.
				waitingImage.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "ApprovedStateImage");
				waitingImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 24.0);
				waitingImage.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
				waitingImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
				waitingImage.SetValue(global::FFImageLoading.Maui.CachedImage.SourceProperty, new global::FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("ellipsis_gray"));
				waitingImage.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
				waitingImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 24.0);
				// Each icon builds its own Binding instance. Triggers do not share one binding
				// object.
				waitingImageBinding.Path = "ApprovedState";
				var waitingImageBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)waitingImageBinding).ProvideValue(null);
				waitingImageTrigger.Binding = waitingImageBindingValue;
				waitingImageTrigger.Value = waitingValue;
				waitingVisibleSetter.Property = global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty;
				waitingVisibleSetter.Value = new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("true");
				waitingImageTrigger.Setters.Add(waitingVisibleSetter);
				waitingWidthSetter.Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty;
				waitingWidthSetter.Value = 16.0;
				waitingImageTrigger.Setters.Add(waitingWidthSetter);
				waitingHeightSetter.Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty;
				waitingHeightSetter.Value = 16.0;
				waitingImageTrigger.Setters.Add(waitingHeightSetter);
				((global::System.Collections.Generic.ICollection<global::Microsoft.Maui.Controls.TriggerBase>)waitingImage.GetValue(global::Microsoft.Maui.Controls.VisualElement.TriggersProperty)).Add(waitingImageTrigger);

				// The waiting icon sits between the approved and denied icons. Only one of the
				// three is visible for a given state, so their order matters only for layout when
				// a state change swaps them.
				statusColumn.Children.Add(waitingImage);
				// The denied icon follows the same pattern with ApprovedType.Denied and a 16 by 11
				// active size. With ApprovedState set to Denied, only this trigger matches: this
				// icon shows at 16 wide and 11 high, and the other two stay hidden at their 24 by
				// 24 base.
				deniedImage.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "ApprovedStateImage");
				deniedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 24.0);
				deniedImage.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
				deniedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
				deniedImage.SetValue(global::FFImageLoading.Maui.CachedImage.SourceProperty, new global::FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("close_clear_red"));
				deniedImage.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
				deniedImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 24.0);
				// Changing the bound property name here without changing it in the other five
				// triggers would let icon and message disagree about the state.
				deniedImageBinding.Path = "ApprovedState";
				var deniedImageBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)deniedImageBinding).ProvideValue(null);
				deniedImageTrigger.Binding = deniedImageBindingValue;
				deniedImageTrigger.Value = deniedValue;
				deniedVisibleSetter.Property = global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty;
				deniedVisibleSetter.Value = new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("true");
				deniedImageTrigger.Setters.Add(deniedVisibleSetter);
				deniedWidthSetter.Property = global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty;
				deniedWidthSetter.Value = 16.0;
				deniedImageTrigger.Setters.Add(deniedWidthSetter);
				deniedHeightSetter.Property = global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty;
				deniedHeightSetter.Value = 11.0;
				deniedImageTrigger.Setters.Add(deniedHeightSetter);
				((global::System.Collections.Generic.ICollection<global::Microsoft.Maui.Controls.TriggerBase>)deniedImage.GetValue(global::Microsoft.Maui.Controls.VisualElement.TriggersProperty)).Add(deniedImageTrigger);

				statusColumn.Children.Add(deniedImage);
				// approvedDeniedMessage starts hidden and carries two triggers, one for Approved
				// and one for Denied, and each sets IsVisible to true. Together they act as an OR.
				// With Approved or Denied the block shows; with Waiting or any other value neither
				// matches and it stays hidden.
				approvedDeniedMessage.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "ApproveDeniedMessage");
				approvedDeniedMessage.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
				approvedDeniedMessage.SetValue(global::Microsoft.Maui.Controls.StackLayout.OrientationProperty, global::Microsoft.Maui.Controls.StackOrientation.Vertical);
				approvedMessageBinding.Path = "ApprovedState";
				var approvedMessageBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)approvedMessageBinding).ProvideValue(null);
				approvedMessageTrigger.Binding = approvedMessageBindingValue;
				// The value is ApprovedType.Approved, the same state that reveals the approved
				// icon, so that icon and this block appear together.
				approvedMessageTrigger.Value = approvedMessageValue;
				approvedMessageSetter.Property = global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty;
				approvedMessageSetter.Value = new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("true");
				approvedMessageTrigger.Setters.Add(approvedMessageSetter);

				((global::System.Collections.Generic.ICollection<global::Microsoft.Maui.Controls.TriggerBase>)approvedDeniedMessage.GetValue(global::Microsoft.Maui.Controls.VisualElement.TriggersProperty)).Add(approvedMessageTrigger);

				// The second trigger is added to the same Triggers collection and does not replace
				// the first. Both stay attached for the life of the row.
				deniedMessageBinding.Path = "ApprovedState";
				var deniedMessageBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)deniedMessageBinding).ProvideValue(null);
				deniedMessageTrigger.Binding = deniedMessageBindingValue;
				// ApprovedType.Denied is the same state that reveals the denied icon, so with
				// Denied the row shows the red-named icon beside name, role and date.
				deniedMessageTrigger.Value = deniedMessageValue;
				deniedMessageSetter.Property = global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty;
				deniedMessageSetter.Value = new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("true");
				deniedMessageTrigger.Setters.Add(deniedMessageSetter);

				((global::System.Collections.Generic.ICollection<global::Microsoft.Maui.Controls.TriggerBase>)approvedDeniedMessage.GetValue(global::Microsoft.Maui.Controls.VisualElement.TriggersProperty)).Add(deniedMessageTrigger);

				// nameRow is a horizontal StackLayout holding the full name followed by the role.
				// With both set, the two texts read as "Name (Role)".
				nameRow.SetValue(global::Microsoft.Maui.Controls.StackLayout.OrientationProperty, global::Microsoft.Maui.Controls.StackOrientation.Horizontal);
				fullNameLabel.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "FullName");
				// The Body_Regular style is looked up by key while the row is built. If no
				// resource dictionary reachable from the parent chain or the application holds
				// that key, StaticResourceExtension throws in ProvideValue, and building the row
				// fails.
				fullNameStyle.Key = "Body_Regular";

				// The service provider hands the resource lookup the target element with its
				// parent chain and name scopes. It also carries a type resolver for the markup's
				// namespace prefixes and position information for error messages.
				var fullNameServiceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
				object[] fullNameParents;
				// The parent array holds the five local elements from the label outward, then the
				// template's parentValues. With three outer parents it has 3 + 5 = 8 entries, and
				// the copy places them at indexes 5, 6 and 7.
				fullNameParents = new object[parentValues.Length + 5];
				global::System.Array.Copy(parentValues, 0, fullNameParents, 5, parentValues.Length);
				fullNameParents[0] = fullNameLabel;
				fullNameParents[1] = nameRow;
				fullNameParents[2] = approvedDeniedMessage;
				fullNameParents[3] = statusColumn;
				fullNameParents[4] = root;
				// SimpleValueTargetProvider receives the parent chain, the property being set
				// (Style) and the list of name scopes to search. The same object is registered as
				// both the value target and the reference provider.
				var fullNameTargetProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(fullNameParents, global::Microsoft.Maui.Controls.VisualElement.StyleProperty, new [] { nameScope, nameScope, nameScope, nameScope, nameScope, nameScope, scope240, scope234, scope85, scope47, scope11, scope8, scope4, scope0, }, false);
				fullNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), fullNameTargetProvider);
				fullNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), fullNameTargetProvider);
				// The resolver maps each XML namespace prefix to a MAUI, XAML or CLR namespace so
				// the type resolver can turn prefixed type names into types. The same table is
				// rebuilt for each of the four styled labels.
				var fullNameResolver = new global::Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();

				fullNameResolver.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
				fullNameResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
				fullNameResolver.Add("controls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				fullNameResolver.Add("enums", "clr-namespace:DralaVan.Shared.Enums;assembly=DralaVan.Shared");
				fullNameResolver.Add("ext", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Extensions");
				fullNameResolver.Add("ffsvg", "clr-namespace:FFImageLoading.Maui;assembly=FFImageLoading.Maui");
				fullNameResolver.Add("models", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Models;assembly=DralaVan.Modules.TasksAndNotifications");
				fullNameResolver.Add("sharedControls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				fullNameResolver.Add("sharedext", "clr-namespace:DralaVan.Shared.Extensions;assembly=DralaVan.Shared");
				fullNameResolver.Add("sharedmodels", "clr-namespace:DralaVan.Shared.Models;assembly=DralaVan.Shared");
				fullNameResolver.Add("taskenums", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Enums");
				fullNameResolver.Add("vm", "clr-namespace:DralaVan.Modules.TasksAndNotifications.ViewModels;assembly=DralaVan.Modules.TasksAndNotifications");
				// Prefixes whose mapping names no assembly, such as ext and taskenums, are
				// resolved against the assembly that contains ApproverRowTemplate.
				fullNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXamlTypeResolver), new global::Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(fullNameResolver, typeof(global::DralaVan.Modules.TasksAndNotifications.Views.Workflow.ApproverRowTemplate).Assembly));
				// This position information is used only to point error messages at the markup
				// element. It has no effect on the row.
				fullNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(284, 61)));
				// ProvideValue returns the Style found under the key, or throws if none is found.
				// It runs once for each row built.
				var fullNameStyleValue = fullNameStyle.ProvideValue(fullNameServiceProvider);
				// The resolved Style is stored as a fixed value rather than a dynamic reference,
				// so replacing the resource later does not restyle rows that already exist.
				fullNameLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, fullNameStyleValue);
				fullNameBinding.Path = "FullName";
				// The typed binding is built for CheckpointInstanceApproverDetails as source and
				// string as value. FullName is listed as the property name whose change
				// notifications refresh the label.
				fullNameBinding.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, string>(
					wy,
					wz,
					new [] { new global::System.Tuple<global::System.Func<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, object>, string>(xa, "FullName") });
				// The Binding from ProvideValue is attached to Text with SetBinding, so the label
				// follows later changes to FullName rather than holding a one-time copy.
				var fullNameBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)fullNameBinding).ProvideValue(null);
				fullNameLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, fullNameBindingValue);

				nameRow.Children.Add(fullNameLabel);
				// The role label repeats the full-name label's style lookup with its own parent
				// chain and service provider. It differs in AutomationId, bound property and
				// string format.
				roleNameLabel.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "RoleName");
				roleNameStyle.Key = "Body_Regular";

				var roleNameServiceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
				object[] roleNameParents;
				// The role label sits at the same depth as the full-name label, so its parent
				// array also has five local entries ahead of parentValues.
				roleNameParents = new object[parentValues.Length + 5];
				global::System.Array.Copy(parentValues, 0, roleNameParents, 5, parentValues.Length);
				roleNameParents[0] = roleNameLabel;
				roleNameParents[1] = nameRow;
				roleNameParents[2] = approvedDeniedMessage;
				roleNameParents[3] = statusColumn;
				roleNameParents[4] = root;
				// The scope list matches the full-name label's list entry for entry: six copies of
				// the row's scope, then the outer scopes.
				var roleNameTargetProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(roleNameParents, global::Microsoft.Maui.Controls.VisualElement.StyleProperty, new [] { nameScope, nameScope, nameScope, nameScope, nameScope, nameScope, scope240, scope234, scope85, scope47, scope11, scope8, scope4, scope0, }, false);
				roleNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), roleNameTargetProvider);
				roleNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), roleNameTargetProvider);
				var roleNameResolver = new global::Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();

				roleNameResolver.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
				roleNameResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
				roleNameResolver.Add("controls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				roleNameResolver.Add("enums", "clr-namespace:DralaVan.Shared.Enums;assembly=DralaVan.Shared");
				roleNameResolver.Add("ext", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Extensions");
				roleNameResolver.Add("ffsvg", "clr-namespace:FFImageLoading.Maui;assembly=FFImageLoading.Maui");
				roleNameResolver.Add("models", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Models;assembly=DralaVan.Modules.TasksAndNotifications");
				roleNameResolver.Add("sharedControls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				roleNameResolver.Add("sharedext", "clr-namespace:DralaVan.Shared.Extensions;assembly=DralaVan.Shared");
				roleNameResolver.Add("sharedmodels", "clr-namespace:DralaVan.Shared.Models;assembly=DralaVan.Shared");
				roleNameResolver.Add("taskenums", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Enums");
				roleNameResolver.Add("vm", "clr-namespace:DralaVan.Modules.TasksAndNotifications.ViewModels;assembly=DralaVan.Modules.TasksAndNotifications");
				roleNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXamlTypeResolver), new global::Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(roleNameResolver, typeof(global::DralaVan.Modules.TasksAndNotifications.Views.Workflow.ApproverRowTemplate).Assembly));
				roleNameServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(288, 61)));
				var roleNameStyleValue = roleNameStyle.ProvideValue(roleNameServiceProvider);
				roleNameLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, roleNameStyleValue);
				roleNameBinding.Path = "RoleName";
				// StringFormat wraps the role in parentheses with a leading space. A RoleName of
				// "Manager" displays as " (Manager)" directly after the full name.
				roleNameBinding.StringFormat = " ({0})";
				roleNameBinding.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, string>(
					xb,
					xc,
					new [] { new global::System.Tuple<global::System.Func<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, object>, string>(xd, "RoleName") });
				var roleNameBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)roleNameBinding).ProvideValue(null);
				roleNameLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, roleNameBindingValue);

				nameRow.Children.Add(roleNameLabel);
				// nameRow is added to approvedDeniedMessage before dateLabel, so the date shows
				// below the name and role line.
				approvedDeniedMessage.Children.Add(nameRow);
				// dateLabel sits directly in approvedDeniedMessage, one level shallower than the
				// name labels. That is why its parent array has four local entries instead of
				// five.
				dateLabel.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "ApprovedOrDeniedDate");
				dateStyle.Key = "Body_Regular";

				var dateServiceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
				object[] dateParents;
				// The array length is parentValues.Length + 4, and the outer parents are copied
				// from index 4: dateLabel, approvedDeniedMessage, statusColumn, root, then the
				// outer ones.
				dateParents = new object[parentValues.Length + 4];
				global::System.Array.Copy(parentValues, 0, dateParents, 4, parentValues.Length);
				dateParents[0] = dateLabel;
				dateParents[1] = approvedDeniedMessage;
				dateParents[2] = statusColumn;
				dateParents[3] = root;
				// This scope list has five copies of the row's scope before the outer scopes, one
				// fewer than the name labels use, matching the shallower nesting.
				var dateTargetProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(dateParents, global::Microsoft.Maui.Controls.VisualElement.StyleProperty, new [] { nameScope, nameScope, nameScope, nameScope, nameScope, scope240, scope234, scope85, scope47, scope11, scope8, scope4, scope0, }, false);
				dateServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), dateTargetProvider);
				dateServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), dateTargetProvider);
				var dateResolver = new global::Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();

				dateResolver.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
				dateResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
				dateResolver.Add("controls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				dateResolver.Add("enums", "clr-namespace:DralaVan.Shared.Enums;assembly=DralaVan.Shared");
				dateResolver.Add("ext", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Extensions");
				dateResolver.Add("ffsvg", "clr-namespace:FFImageLoading.Maui;assembly=FFImageLoading.Maui");
				dateResolver.Add("models", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Models;assembly=DralaVan.Modules.TasksAndNotifications");
				dateResolver.Add("sharedControls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				dateResolver.Add("sharedext", "clr-namespace:DralaVan.Shared.Extensions;assembly=DralaVan.Shared");
				dateResolver.Add("sharedmodels", "clr-namespace:DralaVan.Shared.Models;assembly=DralaVan.Shared");
				dateResolver.Add("taskenums", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Enums");
				dateResolver.Add("vm", "clr-namespace:DralaVan.Modules.TasksAndNotifications.ViewModels;assembly=DralaVan.Modules.TasksAndNotifications");
				dateServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXamlTypeResolver), new global::Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(dateResolver, typeof(global::DralaVan.Modules.TasksAndNotifications.Views.Workflow.ApproverRowTemplate).Assembly));
				dateServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(293, 57)));
				var dateStyleValue = dateStyle.ProvideValue(dateServiceProvider);
				dateLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, dateStyleValue);
				// DisplayDateApprovedOrDenied is bound without a StringFormat, so the label shows
				// exactly the string that property returns.
				dateBinding.Path = "DisplayDateApprovedOrDenied";
				// The second argument is null here, while the other typed bindings pass one. In
				// TypedBinding that slot is the write-back action, so none is supplied for the
				// date.
				dateBinding.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, string>(
					xe,
					null,
					new [] { new global::System.Tuple<global::System.Func<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, object>, string>(xf, "DisplayDateApprovedOrDenied") });
				var dateBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)dateBinding).ProvideValue(null);
				dateLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, dateBindingValue);

				approvedDeniedMessage.Children.Add(dateLabel);
				// The whole approved/denied block follows the three icons, so it appears to their
				// right in the horizontal statusColumn.
				statusColumn.Children.Add(approvedDeniedMessage);
				// waitingMessage starts hidden and has a single trigger for ApprovedType.Waiting.
				// No single state value matches both its trigger and the triggers of
				// approvedDeniedMessage, so the two blocks never show together.
				waitingMessage.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "WaitingMessage");
				waitingMessage.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("false"));
				// Like the other five triggers, this one binds ApprovedState from the row's
				// BindingContext.
				waitingMessageBinding.Path = "ApprovedState";
				var waitingMessageBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)waitingMessageBinding).ProvideValue(null);
				waitingMessageTrigger.Binding = waitingMessageBindingValue;
				waitingMessageTrigger.Value = waitingMessageValue;
				waitingMessageSetter.Property = global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty;
				waitingMessageSetter.Value = new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter().ConvertFromInvariantString("true");
				waitingMessageTrigger.Setters.Add(waitingMessageSetter);

				((global::System.Collections.Generic.ICollection<global::Microsoft.Maui.Controls.TriggerBase>)waitingMessage.GetValue(global::Microsoft.Maui.Controls.VisualElement.TriggersProperty)).Add(waitingMessageTrigger);

				// The waiting label uses the same Body_Regular lookup. Its parent chain is
				// waitingLabel, waitingMessage, statusColumn and root, followed by parentValues.
				waitingLabel.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "WaitingData");
				waitingStyle.Key = "Body_Regular";

				var waitingServiceProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
				object[] waitingParents;
				// As for dateLabel, four local parents come before the outer ones, because
				// waitingLabel is nested one level inside waitingMessage.
				waitingParents = new object[parentValues.Length + 4];
				global::System.Array.Copy(parentValues, 0, waitingParents, 4, parentValues.Length);
				waitingParents[0] = waitingLabel;
				waitingParents[1] = waitingMessage;
				waitingParents[2] = statusColumn;
				waitingParents[3] = root;
				var waitingTargetProvider = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(waitingParents, global::Microsoft.Maui.Controls.VisualElement.StyleProperty, new [] { nameScope, nameScope, nameScope, nameScope, nameScope, scope240, scope234, scope85, scope47, scope11, scope8, scope4, scope0, }, false);
				waitingServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), waitingTargetProvider);
				waitingServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), waitingTargetProvider);
				var waitingResolver = new global::Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();

				waitingResolver.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
				waitingResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
				waitingResolver.Add("controls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				waitingResolver.Add("enums", "clr-namespace:DralaVan.Shared.Enums;assembly=DralaVan.Shared");
				waitingResolver.Add("ext", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Extensions");
				waitingResolver.Add("ffsvg", "clr-namespace:FFImageLoading.Maui;assembly=FFImageLoading.Maui");
				waitingResolver.Add("models", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Models;assembly=DralaVan.Modules.TasksAndNotifications");
				waitingResolver.Add("sharedControls", "clr-namespace:DralaVan.Shared.Controls;assembly=DralaVan.Shared");
				waitingResolver.Add("sharedext", "clr-namespace:DralaVan.Shared.Extensions;assembly=DralaVan.Shared");
				waitingResolver.Add("sharedmodels", "clr-namespace:DralaVan.Shared.Models;assembly=DralaVan.Shared");
				waitingResolver.Add("taskenums", "clr-namespace:DralaVan.Modules.TasksAndNotifications.Enums");
				waitingResolver.Add("vm", "clr-namespace:DralaVan.Modules.TasksAndNotifications.ViewModels;assembly=DralaVan.Modules.TasksAndNotifications");
				waitingServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXamlTypeResolver), new global::Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(waitingResolver, typeof(global::DralaVan.Modules.TasksAndNotifications.Views.Workflow.ApproverRowTemplate).Assembly));
				waitingServiceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new global::Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(307, 57)));
				// A missing Body_Regular key would throw here too, so all four labels depend on
				// the same resource.
				var waitingStyleValue = waitingStyle.ProvideValue(waitingServiceProvider);
				waitingLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, waitingStyleValue);
				// The waiting text is built from RoleName, not from the person's name. A RoleName
				// of "Manager" reads "Waiting on Manager".
				waitingBinding.StringFormat = "Waiting on {0}";
				waitingBinding.Path = "RoleName";
				// The typed binding has the same shape as the role label's, with RoleName as the
				// property whose changes refresh the text.
				waitingBinding.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, string>(
					xg,
					xh,
					new [] { new global::System.Tuple<global::System.Func<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointInstanceApproverDetails, object>, string>(xi, "RoleName") });
				var waitingBindingValue = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)waitingBinding).ProvideValue(null);
				waitingLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, waitingBindingValue);

				// OnPlatform chooses the font family by platform name. Each platform list holds
				// exactly one name, "Android" or "iOS".
				var androidPlatforms = new global::System.Collections.Generic.List<string>(1);
				androidPlatforms.Add("Android");
				androidFont.Platform = androidPlatforms;
				androidFont.Value = "sans-serif-book";
				fontFamily.Platforms.Add(androidFont);
				var iosPlatforms = new global::System.Collections.Generic.List<string>(1);
				iosPlatforms.Add("iOS");
				iosFont.Platform = iosPlatforms;
				iosFont.Value = "GrapheinPro-Book";
				fontFamily.Platforms.Add(iosFont);
				// The cast to string selects the entry for the platform the app is running on. No
				// Default is set, so any other platform gets null as the family. A locally set
				// FontFamily takes precedence over one coming from the Body_Regular style.
				waitingLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, (string)fontFamily);

				waitingMessage.Children.Add(waitingLabel);

				// waitingMessage is added last, after approvedDeniedMessage. Hidden children take
				// no space in a StackLayout, so whichever block is visible sits right after the
				// visible icon.
				statusColumn.Children.Add(waitingMessage);

				// statusColumn is root's only child. root carries the row's AutomationId and its
				// name scope.
				root.Children.Add(statusColumn);

				// The caller receives root as object. Its bindings and triggers take effect once a
				// BindingContext reaches the row.
				return root;
			}
		}
	}
}
