/*
 * Builds in code one row of the recognitions list: a ViewCell whose vertical StackLayout holds, in
 * order, a separator, a two-column grid (recipient picture with badge overlay beside text
 * details), a likes/comments count strip, a second separator and a like/comment action bar. Row
 * controls bind to properties of the row's own binding context, such as Recipient, BadgeName,
 * Message, Creator, the counts and IsLikedByUser. Tap commands instead bind through vwRecognitions
 * to its BindingContext and pass the row item as the parameter. Styles and colors come from
 * FindResource, and fixed captions come from Translate.
 */
using System;
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Recognition.Extensions;

namespace DralaVan.Modules.Recognition.Views {
    [XamlFilePath("Views/Recognitions.xaml")]
    public partial class Recognitions : ContentPage {
        /// <summary>
        /// Each call creates a new ViewCell with its own control tree, so rows share no controls.
        /// The return type is object, so a caller that needs the cell must cast it.
        /// </summary>
        internal object LoadDataTemplate() {
            var cell = new ViewCell();

            var slListView = new StackLayout {
                Padding = new Thickness(0),
                AutomationId = "slListView",
                Spacing = 0
            };

            var bvListView = new BoxView {
                Margin = new Thickness(0, 1, 0, 1),
                AutomationId = "bvListView"
            };
            // The style is looked up once and assigned as a plain value, not as a dynamic
            // resource. Replacing the "Gray_Separator" entry later does not restyle rows that are
            // already built.
            bvListView.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
            slListView.Children.Add(bvListView);

            var gdListView = new Grid {
                Padding = new Thickness(20),
                AutomationId = "gdListView",
                ColumnSpacing = 10,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // There is one auto-sized row. Column 0 is fixed at 80 units for the picture and
            // column 1 takes the remaining width. With 20 units of padding and 10 of column
            // spacing, the details text starts 20 + 80 + 10 = 110 units from the cell's left edge.
            gdListView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            gdListView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            gdListView.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var slPicture = new StackLayout {
                Padding = new Thickness(0, 0, 0, 10),
                AutomationId = "slPicture",
                Spacing = 0
            };
            // Row 0 and column 0 are also the defaults; setting them here keeps the picture's
            // placement explicit.
            Grid.SetRow(slPicture, 0);
            Grid.SetColumn(slPicture, 0);

            var profileImage = new CachedImage {
                Margin = new Thickness(0, 0, 10, 10),
                Aspect = Aspect.AspectFit,
                AutomationId = "profileImage",
                BitmapOptimizations = true,
                DownsampleHeight = 64,
                DownsampleToViewSize = true,
                DownsampleWidth = 64,
                HeightRequest = 64,
                HorizontalOptions = LayoutOptions.Center,
                RetryCount = 0,
                VerticalOptions = LayoutOptions.StartAndExpand,
                WidthRequest = 64
            };
            // Both placeholders are converted from resource names with FFImageLoading's converter.
            // Because RetryCount is 0, a failed load of Recipient.Picture shows the error
            // placeholder at once instead of retrying.
            profileImage.SetValue(CachedImage.ErrorPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("profile_placeholder"));
            // When HasProfilePicture is false the image is hidden, but column 0 keeps its fixed
            // 80-unit width, so the text column does not move.
            profileImage.SetBinding(VisualElement.IsVisibleProperty, "Recipient.HasProfilePicture");
            profileImage.SetValue(CachedImage.LoadingPlaceholderProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("profile_loading_placeholder"));
            profileImage.SetBinding(CachedImage.SourceProperty, "Recipient.Picture");
            profileImage.Transformations.Add(new CircleTransformation());
            slPicture.Children.Add(profileImage);
            gdListView.Children.Add(slPicture);

            // The badge icon is added to the grid without SetRow or SetColumn, so it lands in row
            // 0, column 0 on top of the profile picture. Its 35-unit top and left margins push it
            // down and to the right, so it overlaps the lower part of the 64-unit picture as a
            // badge.
            var imgTagIcon = new CachedImage {
                Margin = new Thickness(35, 35, 10, 5),
                Aspect = Aspect.AspectFit,
                AutomationId = "imgTagIcon",
                BitmapOptimizations = true,
                DownsampleHeight = 32,
                DownsampleToViewSize = true,
                DownsampleWidth = 32,
                HeightRequest = 32,
                HorizontalOptions = LayoutOptions.Start,
                RetryCount = 0,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 32
            };
            imgTagIcon.SetBinding(CachedImage.SourceProperty, "BadgeImageUrl");
            imgTagIcon.Transformations.Add(new CircleTransformation());
            // It is added after slPicture, so it is drawn above the picture where they overlap.
            gdListView.Children.Add(imgTagIcon);

            var slRecognitionDetail = new StackLayout {
                AutomationId = "slRecognitionDetail",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            Grid.SetRow(slRecognitionDetail, 0);
            Grid.SetColumn(slRecognitionDetail, 1);

            // The tap covers the whole text stack: receiver, date, badge name, message and sender.
            var detailTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The command is resolved on vwRecognitions' BindingContext, not on the row item,
            // which does not hold the command. The "." binding on the next line passes the row
            // item itself as the parameter.
            detailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GoToRecognitionDetailsCommand", source: vwRecognitions));
            detailTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            slRecognitionDetail.GestureRecognizers.Add(detailTap);

            var lblReceiver = new Label { AutomationId = "lblReceiver" };
            lblReceiver.SetValue(VisualElement.StyleProperty, FindResource("H4"));
            lblReceiver.SetBinding(Label.TextProperty, "Recipient.Name");
            slRecognitionDetail.Children.Add(lblReceiver);

            var lblRecognitionDate = new Label { AutomationId = "lblRecognitionDate" };
            lblRecognitionDate.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            lblRecognitionDate.SetBinding(Label.TextProperty, "DateDisplay");
            slRecognitionDetail.Children.Add(lblRecognitionDate);

            var lblBadgeName = new Label {
                Padding = new Thickness(0, 10, 0, 0),
                AutomationId = "lblBadgeName"
            };
            lblBadgeName.SetValue(VisualElement.StyleProperty, FindResource("H5"));
            lblBadgeName.SetBinding(Label.TextProperty, "BadgeName");
            slRecognitionDetail.Children.Add(lblBadgeName);

            var lblComments = new Label {
                AutomationId = "lblComments",
                LineBreakMode = LineBreakMode.WordWrap,
                LineHeight = 1.1
            };
            lblComments.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            lblComments.SetBinding(Label.TextProperty, "Message");
            slRecognitionDetail.Children.Add(lblComments);

            var lblSender = new Label { AutomationId = "lblSender" };
            lblSender.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            var formatSender = new FormattedString();
            var spanBy = new Span();
            // The caption is translated once, when the row is built, and stored as a plain value.
            // A language change after that does not update existing rows. The next span adds a
            // literal space, so the label reads as the translated word, a space, then
            // Creator.Name.
            spanBy.SetValue(Span.TextProperty, Translate("By"));
            formatSender.Spans.Add(spanBy);
            formatSender.Spans.Add(new Span { Text = " " });
            var spanCreator = new Span();
            spanCreator.SetBinding(Span.TextProperty, "Creator.Name");
            formatSender.Spans.Add(spanCreator);
            lblSender.FormattedText = formatSender;
            slRecognitionDetail.Children.Add(lblSender);

            gdListView.Children.Add(slRecognitionDetail);
            slListView.Children.Add(gdListView);

            var bvCountsSeparator = new BoxView();
            bvCountsSeparator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
            // Unlike bvListView, whose height comes from its style and margins, this separator is
            // forced to exactly 1 unit high with no margin.
            bvCountsSeparator.HeightRequest = 1;
            bvCountsSeparator.Margin = new Thickness(0);
            bvCountsSeparator.HorizontalOptions = LayoutOptions.FillAndExpand;
            slListView.Children.Add(bvCountsSeparator);

            var slCounts = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0),
                Spacing = 0
            };

            // StartAndExpand here and EndAndExpand on slCommentsCount split the spare width of the
            // horizontal strip. This keeps the likes count on the left and the comments count on
            // the right.
            var slLikesCount = new StackLayout {
                Spacing = 10,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            slLikesCount.SetBinding(VisualElement.IsVisibleProperty, "LikesCount");

            // The like emoji is loaded with the plain MAUI Image, not CachedImage, so none of the
            // FFImageLoading options apply to it.
            var imgLikesCount = new Image {
                Margin = new Thickness(20, 5, 0, 5),
                WidthRequest = 24,
                HeightRequest = 24,
                VerticalOptions = LayoutOptions.Center,
                Source = ImageSource.FromFile("emoji_like")
            };
            slLikesCount.Children.Add(imgLikesCount);

            var lblLikesCount = new Label { Margin = new Thickness(0, 0, 0, 0) };
            lblLikesCount.SetBinding(Label.TextProperty, "LikesCount");
            lblLikesCount.SetValue(VisualElement.StyleProperty, FindResource("Placeholder"));
            lblLikesCount.VerticalOptions = LayoutOptions.Center;
            lblLikesCount.VerticalTextAlignment = TextAlignment.Center;
            lblLikesCount.HorizontalOptions = LayoutOptions.Start;
            slLikesCount.Children.Add(lblLikesCount);
            slCounts.Children.Add(slLikesCount);

            var slCommentsCount = new StackLayout {
                Spacing = 10,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // The comments block's visibility is bound to the same CommentsCount property that its
            // first span displays.
            slCommentsCount.SetBinding(VisualElement.IsVisibleProperty, "CommentsCount");

            var lblCommentsCount = new Label {
                Margin = new Thickness(0, 5, 20, 5),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            lblCommentsCount.SetValue(VisualElement.StyleProperty, FindResource("Placeholder"));
            lblCommentsCount.VerticalTextAlignment = TextAlignment.Center;
            var spanCountComment = new FormattedString();
            var spanCount = new Span();
            // The label is built from three spans. For a CommentsCount of 3 it reads "3 • "
            // followed by the translated "UserComment" text.
            spanCount.SetBinding(Span.TextProperty, "CommentsCount");
            spanCountComment.Spans.Add(spanCount);
            spanCountComment.Spans.Add(new Span { Text = " • " });
            var spanUserComment = new Span();
            spanUserComment.SetValue(Span.TextProperty, Translate("UserComment"));
            spanCountComment.Spans.Add(spanUserComment);
            lblCommentsCount.FormattedText = spanCountComment;
            slCommentsCount.Children.Add(lblCommentsCount);
            slCounts.Children.Add(slCommentsCount);
            slListView.Children.Add(slCounts);

            var bvActionsSeparator = new BoxView();
            bvActionsSeparator.SetValue(VisualElement.StyleProperty, FindResource("Gray_Separator"));
            bvActionsSeparator.HeightRequest = 1;
            bvActionsSeparator.Margin = new Thickness(0);
            bvActionsSeparator.HorizontalOptions = LayoutOptions.FillAndExpand;
            slListView.Children.Add(bvActionsSeparator);

            var slActions = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            // The 80-unit left margin here and the 80-unit right margin on slComment inset the two
            // actions from the cell edges. StartAndExpand lets the like block absorb the spare
            // width, which pushes the comment block to the right.
            var slLike = new StackLayout {
                AutomationId = "slLike",
                Margin = new Thickness(80, 0, 0, 0),
                Spacing = 0,
                Padding = new Thickness(8),
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            var imgLike = new SvgCachedImage {
                AutomationId = "rec_feed_like_button",
                WidthRequest = 24,
                HeightRequest = 24,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            // The gray icon is the starting source. It stays in place when IsLikedByUser matches
            // neither trigger value below.
            imgLike.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("emoji_like_gray"));

            // Only the icon carries the tap, so tapping the "Like" caption under it runs nothing.
            // LikeCommand comes from vwRecognitions' BindingContext and receives the row item.
            var likeTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            likeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.LikeCommand", source: vwRecognitions));
            likeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            imgLike.GestureRecognizers.Add(likeTap);

            // The two triggers swap the icon by IsLikedByUser: "false" selects the gray emoji and
            // "true" selects the colored one. Each trigger's setter is undone when its condition
            // stops matching, so the icon follows the like state as the row item changes.
            var notLikedTrigger = new DataTrigger(typeof(SvgCachedImage)) {
                Binding = new Binding("IsLikedByUser"),
                Value = "false"
            };
            notLikedTrigger.Setters.Add(new Setter {
                Property = CachedImage.SourceProperty,
                Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("emoji_like_gray")
            });
            imgLike.Triggers.Add(notLikedTrigger);

            var likedTrigger = new DataTrigger(typeof(SvgCachedImage)) {
                Binding = new Binding("IsLikedByUser"),
                Value = "true"
            };
            likedTrigger.Setters.Add(new Setter {
                Property = CachedImage.SourceProperty,
                Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("emoji_like")
            });
            imgLike.Triggers.Add(likedTrigger);
            slLike.Children.Add(imgLike);

            var lblLike = new Label();
            lblLike.SetValue(Label.TextProperty, Translate("Like"));
            lblLike.SetValue(VisualElement.StyleProperty, FindResource("Placeholder"));

            // The caption color follows the same like state as the icon: Blue300 when liked and
            // Gray500 when not. When neither trigger matches, the "Placeholder" style decides the
            // color.
            var likedLabelTrigger = new DataTrigger(typeof(Label)) {
                Binding = new Binding("IsLikedByUser"),
                Value = "true"
            };
            likedLabelTrigger.Setters.Add(new Setter {
                Property = Label.TextColorProperty,
                Value = FindResource("Blue300")
            });
            lblLike.Triggers.Add(likedLabelTrigger);

            var notLikedLabelTrigger = new DataTrigger(typeof(Label)) {
                Binding = new Binding("IsLikedByUser"),
                Value = "false"
            };
            notLikedLabelTrigger.Setters.Add(new Setter {
                Property = Label.TextColorProperty,
                Value = FindResource("Gray500")
            });
            lblLike.Triggers.Add(notLikedLabelTrigger);
            slLike.Children.Add(lblLike);
            slActions.Children.Add(slLike);

            var slComment = new StackLayout {
                AutomationId = "slComment",
                Padding = new Thickness(8, 8, 10, 8),
                Margin = new Thickness(0, 0, 80, 0),
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            // The comment icon gets no AutomationId, unlike the like icon.
            var imgComment = new SvgCachedImage {
                WidthRequest = 24,
                HeightRequest = 24,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };
            imgComment.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("comment"));

            // The comment icon runs the same GoToRecognitionDetailsCommand, with the same row-item
            // parameter, as a tap on the details text.
            var commentTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            commentTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GoToRecognitionDetailsCommand", source: vwRecognitions));
            commentTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            imgComment.GestureRecognizers.Add(commentTap);
            slComment.Children.Add(imgComment);

            // The caption uses the same "UserComment" translation key as the comments count label.
            var lblComment = new Label();
            lblComment.SetValue(Label.TextProperty, Translate("UserComment"));
            lblComment.SetValue(VisualElement.StyleProperty, FindResource("Placeholder"));
            slComment.Children.Add(lblComment);
            slActions.Children.Add(slComment);
            slListView.Children.Add(slActions);

            // The outer stack becomes the cell's only view, and everything built above hangs from
            // it.
            cell.View = slListView;
            return cell;
        }

        /// <summary>
        /// Page-level Resources are checked first, so a page entry overrides an application entry
        /// with the same key. Otherwise the key is read through the application ResourceDictionary
        /// indexer, which throws when the key is missing there as well. Every style and color in
        /// the row goes through this lookup, so a missing key stops the row from being built.
        /// </summary>
        object FindResource(string key) {
            if (Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
