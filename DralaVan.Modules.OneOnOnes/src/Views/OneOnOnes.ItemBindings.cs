/*
 * Supplies the data-binding paths for the one-on-one item template, whose items are OneOnOneModel
 * objects. Each property builds its path with nameof, so renaming a model member changes the path
 * with it.
 */
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.Services;
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.ViewModels;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Models;
using DralaVan.Shared.Services;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class OneOnOnes : ContentPage
{
    // Bindings of the one-on-one item template, whose items are OneOnOneModel.
    private static class OneOnOneItemBindings
    {
        /// <summary>
        /// The getter returns a new Binding on every read. The path here goes through a nested
        /// member and resolves to "DisplayUser.ProfileImageUrl".
        /// </summary>
        public static BindingBase ProfileImageUrl =>
            new Binding($"{nameof(OneOnOneModel.DisplayUser)}.{nameof(UserProfileType.ProfileImageUrl)}");

        public static BindingBase Pk =>
            new Binding(nameof(OneOnOneModel.Pk));

        /// <summary>
        /// No converter or string format is set, so the target gets StartTime as the model holds
        /// it.
        /// </summary>
        public static BindingBase StartTime =>
            new Binding(nameof(OneOnOneModel.StartTime));

        /// <summary>
        /// This path also goes through DisplayUser, like ProfileImageUrl, and resolves to
        /// "DisplayUser.FullName".
        /// </summary>
        public static BindingBase FullName =>
            new Binding($"{nameof(OneOnOneModel.DisplayUser)}.{nameof(UserProfileType.FullName)}");

        public static BindingBase Name =>
            new Binding(nameof(OneOnOneModel.Name));
    }
}
