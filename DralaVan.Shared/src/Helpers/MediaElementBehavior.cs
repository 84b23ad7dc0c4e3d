namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// PreventTabWhenInvisible: while the element is hidden it is left out of the accessibility tree (no tab stop).
    /// </summary>
    public static class MediaElementBehavior
    {
        public static readonly BindableProperty PreventTabWhenInvisibleProperty =
            BindableProperty.CreateAttached("PreventTabWhenInvisible", typeof(bool), typeof(MediaElementBehavior), false, propertyChanged: OnChanged);

        public static bool GetPreventTabWhenInvisible(BindableObject view) => (bool)view.GetValue(PreventTabWhenInvisibleProperty);

        public static void SetPreventTabWhenInvisible(BindableObject view, bool value) => view.SetValue(PreventTabWhenInvisibleProperty, value);

        private static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is not VisualElement element)
                return;
            element.PropertyChanged -= OnElementPropertyChanged;
            if ((bool)newValue)
            {
                element.PropertyChanged += OnElementPropertyChanged;
                AutomationProperties.SetIsInAccessibleTree(element, element.IsVisible);
            }
        }

        private static void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName && sender is VisualElement element)
                AutomationProperties.SetIsInAccessibleTree(element, element.IsVisible);
        }
    }
}
