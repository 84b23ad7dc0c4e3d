/*
 * Builds the item template for pending checkpoint changes, stacking three labels per item bound to
 * its friendly name, old value and new value.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TasksAndNotifications.Models;

namespace DralaVan.Modules.TasksAndNotifications.Views
{
    public partial class Workflow : ContentPage
    {
        private static DataTemplate CreateCheckpointTemplate()
        {
            // The factory runs once per displayed item, so each item gets its own labels, whose
            // bindings resolve against that item's binding context.
            return new DataTemplate(() =>
            {
                var friendlyName = new Label();
                friendlyName.SetBinding(Label.TextProperty, nameof(CheckpointPendingData.FriendlyName));

                var oldValue = new Label();
                oldValue.SetBinding(Label.TextProperty, nameof(CheckpointPendingData.OldValue));

                var newValue = new Label();
                newValue.SetBinding(Label.TextProperty, nameof(CheckpointPendingData.NewValue));

                // The labels appear top to bottom in the order added.
                return new VerticalStackLayout
                {
                    Children = { friendlyName, oldValue, newValue }
                };
            });
        }
    }
}
