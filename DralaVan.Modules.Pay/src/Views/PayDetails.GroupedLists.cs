/*
 * Fills the page's two grouped list views from three bindable lists. Changing any of the three
 * lists rebuilds both lists' item sources. Deductions are flattened into their detail segments and
 * regrouped by category into the gross-and-net model shape, so one grouping routine serves both
 * views. Each group is a title paired with its segments as objects. When assigned plans exist,
 * benefit-plan segments are sorted by the matching plan's order.
 */
using System.Collections.Generic;
using System.Linq;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using CommunityToolkit.Maui.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;

namespace DralaVan.Modules.Pay.Views;

public partial class PayDetails : ContentPage
{
    public static readonly BindableProperty AssignedPlansProperty = BindableProperty.Create(
        nameof(AssignedPlans),
        typeof(IList<PayDetailGrossAndNetModel>),
        typeof(PayDetails),
        default(IList<PayDetailGrossAndNetModel>),
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty GrossAndNetProperty = BindableProperty.Create(
        nameof(GrossAndNet),
        typeof(IList<PayDetailGrossAndNetModel>),
        typeof(PayDetails),
        default(IList<PayDetailGrossAndNetModel>),
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty DeductionsProperty = BindableProperty.Create(
        nameof(Deductions),
        typeof(IList<PayDetailDeductionModel>),
        typeof(PayDetails),
        default(IList<PayDetailDeductionModel>),
        propertyChanged: OnPropertyChanged);

    /// <summary>
    /// Both views are rebuilt whichever property changed, so the properties can be set in any
    /// order. A list that is still unset yields an empty group set until it arrives.
    /// </summary>
    static void OnPropertyChanged(BindableObject d, object oldValue, object newValue)
    {
        if (d is PayDetails payDetails)
        {
            payDetails.GrossAndNetGroupsListView.ItemsSource = GroupListOfPayDetailSegmentModel(payDetails.GrossAndNet, payDetails.AssignedPlans);
            // If Deductions is null, the null-conditional makes the whole chain null, and the
            // grouper then returns no groups.
            payDetails.DeductionsGroupsListView.ItemsSource = GroupListOfPayDetailSegmentModel(
                payDetails.Deductions
                    ?.SelectMany(c => c.DeductionDetails)
                    .GroupBy(x => x.PayDetailCategory)
                    .Select(x => new PayDetailGrossAndNetModel
                    {
                        PayDetailCategory = x.Key,
                        PayDetailSegments = x.ToList(),
                    })
                    .ToList());
        }
    }

    public PayDetails()
    {
        InitializeComponent();
    }

    public IList<PayDetailGrossAndNetModel> GrossAndNet
    {
        get
        {
            return (IList<PayDetailGrossAndNetModel>)GetValue(GrossAndNetProperty);
        }
        set
        {
            SetValue(GrossAndNetProperty, value);
        }
    }

    public IList<PayDetailGrossAndNetModel> AssignedPlans
    {
        get
        {
            return (IList<PayDetailGrossAndNetModel>)GetValue(AssignedPlansProperty);
        }
        set
        {
            SetValue(AssignedPlansProperty, value);
        }
    }

    public IList<PayDetailDeductionModel> Deductions
    {
        get
        {
            return (IList<PayDetailDeductionModel>)GetValue(DeductionsProperty);
        }
        set
        {
            SetValue(DeductionsProperty, value);
        }
    }

    /// <summary>
    /// Categories keep the order in which they first appear. Segments from every model sharing a
    /// category are concatenated into one object list under that category's title.
    /// </summary>
    public static IEnumerable<(string Title, IList<object> Source)> GroupListOfPayDetailSegmentModel(IList<PayDetailGrossAndNetModel> payDetailSegments, IList<PayDetailGrossAndNetModel> assignedPlans = default)
    {
        if (payDetailSegments == null)
        {
            return Enumerable.Empty<(string Title, IList<object> Source)>();
        }

        var result = payDetailSegments
            .GroupBy(x => x.PayDetailCategory)
            .Select(x => (Title: x.Key, Source: (IList<object>)x
                .SelectMany(y => y.PayDetailSegments)
                .Select<PayDetailSegmentModel, object>(b => b)
                .ToList()))
            .ToList();

        // Items that are not benefit-plan segments get key 0 and stay first. A benefit-plan
        // segment takes the Order of the first plan whose first segment has the same Key, or
        // int.MaxValue if none matches. For example, items A (not a plan), B (matching order 5)
        // and C (matching order 3) sort as A, C, B. The sort is stable, so ties keep their
        // original order.
        return assignedPlans.AnySafe()
            ? result.Select(c => (Title: c.Title, Source: (IList<object>)c.Source
                .OrderBy(s => s is PayDetailSegmentModel segment && segment.IsPayDetailBenefitPlan
                    ? assignedPlans
                        .Select(x => (Plan: x, Segment: x.PayDetailSegments.GetFirstOrDefault() is { } e ? (Key: e.Key, HasValue: true) : default))
                        .FirstOrDefault(x => x.Segment.HasValue && x.Segment.Key == segment.Key)
                        .Plan?.Order ?? int.MaxValue
                    : 0)
                .ToList()))
            : result;
    }
}
