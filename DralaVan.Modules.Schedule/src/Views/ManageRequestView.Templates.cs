using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Schedule.Converters;

namespace DralaVan.Modules.Schedule.Views;

/// <summary>
/// The item template loaders InitializeComponent hands the page's name scope to, and the request
/// card they build.
/// </summary>
public partial class ManageRequestView
{
    /// <summary>
    /// Builds one request card of the pending list; the name scopes and parents are set by
    /// InitializeComponent, and a tap opens the request through the page's
    /// OpenRequestDetailsCommand.
    /// </summary>
    private class PendingRequestItemTemplate
    {
        internal NameScope _scope0;
        internal NameScope _scope1;
        internal NameScope _scope2;
        internal NameScope _scope3;
        internal NameScope _scope4;
        internal NameScope _scope5;
        internal NameScope _scope6;
        internal NameScope _scope7;
        internal NameScope _scope8;
        internal NameScope _scope9;
        internal NameScope _scope10;
        internal NameScope _scope11;
        internal NameScope _scope12;
        internal NameScope _scope13;
        internal NameScope _scope14;
        internal NameScope _scope15;
        internal NameScope _scope16;
        internal NameScope _scope17;
        internal NameScope _scope18;
        internal NameScope _scope19;
        internal NameScope _scope20;
        internal NameScope _scope21;
        internal NameScope _scope22;
        internal NameScope _scope23;
        internal NameScope _scope24;
        internal NameScope _scope25;
        internal NameScope _scope26;
        internal NameScope _scope27;
        internal NameScope _scope28;
        internal NameScope _scope29;
        internal NameScope _scope30;
        internal NameScope _scope31;
        internal NameScope _scope32;
        internal NameScope _scope33;
        internal NameScope _scope34;
        internal NameScope _scope35;
        internal NameScope _scope36;
        internal NameScope _scope37;
        internal NameScope _scope38;
        internal NameScope _scope39;
        internal NameScope _scope40;
        internal NameScope _scope41;
        internal NameScope _scope42;
        internal NameScope _scope43;
        internal NameScope _scope44;
        internal NameScope _scope45;
        internal NameScope _scope46;
        internal NameScope _scope47;
        internal NameScope _scope48;
        internal NameScope _scope49;
        internal NameScope _scope50;
        internal NameScope _scope51;
        internal NameScope _scope52;
        internal NameScope _scope53;
        internal NameScope _scope54;
        internal NameScope _scope55;
        internal NameScope _scope56;
        internal NameScope _scope57;
        internal NameScope _scope58;
        internal NameScope _scope59;
        internal NameScope _scope60;
        internal NameScope _scope61;
        internal NameScope _scope62;
        internal NameScope _scope63;
        internal NameScope _scope64;
        internal NameScope _scope65;
        internal NameScope _scope66;
        internal NameScope _scope67;
        internal NameScope _scope68;
        internal NameScope _scope69;
        internal NameScope _scope70;
        internal NameScope _scope71;
        internal NameScope _scope72;
        internal NameScope _scope73;
        internal NameScope _scope74;
        internal NameScope _scope75;
        internal NameScope _scope76;
        internal NameScope _scope77;
        internal NameScope _scope78;
        internal NameScope _scope79;
        internal NameScope _scope80;
        internal NameScope _scope81;
        internal NameScope _scope82;
        internal NameScope _scope83;
        internal NameScope _scope84;
        internal NameScope _scope85;
        internal NameScope _scope86;
        internal NameScope _scope87;
        internal NameScope _scope88;
        internal NameScope _scope89;
        internal NameScope _scope90;
        internal NameScope _scope91;
        internal NameScope _scope92;
        internal NameScope _scope93;
        internal NameScope _scope94;
        internal NameScope _scope95;
        internal NameScope _scope96;
        internal NameScope _scope97;
        internal NameScope _scope98;
        internal NameScope _scope99;
        internal NameScope _scope100;
        internal NameScope _scope101;
        internal NameScope _scope102;
        internal NameScope _scope103;
        internal NameScope _scope104;
        internal NameScope _scope105;
        internal NameScope _scope106;
        internal NameScope _scope107;
        internal NameScope _scope108;
        internal NameScope _scope109;
        internal NameScope _scope110;
        internal NameScope _scope111;
        internal NameScope _scope112;
        internal NameScope _scope113;
        internal NameScope _scope114;
        internal NameScope _scope115;
        internal NameScope _scope116;
        internal NameScope _scope117;
        internal NameScope _scope118;
        internal NameScope _scope119;
        internal NameScope _scope120;
        internal NameScope _scope121;
        internal NameScope _scope122;
        internal NameScope _scope123;
        internal NameScope _scope124;
        internal NameScope _scope125;
        internal NameScope _scope126;
        internal NameScope _scope127;
        internal NameScope _scope128;
        internal NameScope _scope129;
        internal NameScope _scope130;
        internal NameScope _scope131;
        internal NameScope _scope132;
        internal NameScope _scope133;
        internal NameScope _scope134;
        internal NameScope _scope135;
        internal NameScope _scope136;
        internal NameScope _scope137;
        internal NameScope _scope138;
        internal NameScope _scope139;
        internal NameScope _scope140;
        internal NameScope _scope141;
        internal NameScope _scope142;
        internal NameScope _scope143;
        internal NameScope _scope144;
        internal NameScope _scope145;
        internal NameScope _scope146;
        internal NameScope _scope147;
        internal NameScope _scope148;
        internal NameScope _scope149;
        internal NameScope _scope150;
        internal NameScope _scope151;
        internal NameScope _scope152;
        internal NameScope _scope153;
        internal NameScope _scope154;
        internal NameScope _scope155;
        internal NameScope _scope156;
        internal NameScope _scope157;
        internal NameScope _scope158;
        internal NameScope _scope159;
        internal NameScope _scope160;
        internal NameScope _scope161;
        internal NameScope _scope162;
        internal NameScope _scope163;
        internal NameScope _scope164;
        internal NameScope _scope165;
        internal NameScope _scope166;
        internal NameScope _scope167;
        internal NameScope _scope168;
        internal NameScope _scope169;
        internal NameScope _scope170;
        internal NameScope _scope171;
        internal NameScope _scope172;
        internal NameScope _scope173;
        internal NameScope _scope174;
        internal NameScope _scope175;
        internal NameScope _scope176;
        internal NameScope _scope177;
        internal NameScope _scope178;
        internal NameScope _scope179;
        internal NameScope _scope180;
        internal NameScope _scope181;
        internal object[] parentValues;
        internal ManageRequestView root;

        internal object LoadDataTemplate() => CreateRequestCard(root);
    }

    /// <summary>
    /// Builds one request card of the all list, as the pending list's loader does.
    /// </summary>
    private sealed class AllRequestItemTemplate : PendingRequestItemTemplate
    {
    }

    private ManageRequestView vwManageRequests;

    /// <summary>
    /// A card: the request type, the employee, the shift's day and hours, and the status; of the
    /// four sections only the one of the item's type shows.
    /// </summary>
    private static View CreateRequestCard(ManageRequestView page)
    {
        var card = new VerticalStackLayout { Padding = new Thickness(16, 8), BackgroundColor = Colors.White };
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenRequestDetailsCommand", source: page));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        card.GestureRecognizers.Add(tap);
        card.Children.Add(Section("IsReplaceRequest", "CoverShift", "ShiftReplaceRequest.EmployeeFullName", "ShiftReplaceRequest.ShiftStartAt", "ShiftReplaceRequest.Status"));
        card.Children.Add(Section("IsOpenShiftRequest", "OpenShift", "ShiftOpenRequest.EmployeeFullName", "ShiftOpenRequest.ShiftStartAt", "ShiftOpenRequest.Status"));
        card.Children.Add(Section("IsDropShiftRequest", "DropShift", "ShiftDropRequest.EmployeeFullName", "ShiftDropRequest.ShiftStartAt", "ShiftDropRequest.Status"));
        card.Children.Add(Section("IsTradeRequest", "TradeShift", "ShiftTradeRequest.CurrentEmployeeShift.EmployeeName", "ShiftTradeRequest.CurrentEmployeeShift.StartAt", "ShiftTradeRequest.Status"));
        return card;
    }

    private static View Section(string flag, string typeKey, string employeePath, string startPath, string statusPath)
    {
        var section = new VerticalStackLayout { Spacing = 2 };
        section.SetBinding(VisualElement.IsVisibleProperty, flag);
        section.Children.Add(new Label { Text = Translate(typeKey), FontAttributes = FontAttributes.Bold });
        section.Children.Add(BoundLabel(employeePath));
        section.Children.Add(BoundLabel(startPath, "{0:ddd, MM/dd - hh:mm tt}"));
        var status = new Label();
        status.SetBinding(Label.TextProperty, new Binding(statusPath, converter: new EnumToStringConverter()));
        section.Children.Add(status);
        return section;
    }

    private static Label BoundLabel(string path, string format = null)
    {
        var label = new Label();
        label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
        return label;
    }
}
