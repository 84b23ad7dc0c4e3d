/*
 * Wraps the input control MessageInput in a reusable view that exposes three bindable properties
 * and reports input state through the default weak-reference messenger. Text changes broadcast
 * whether the input holds text, a received ChatInputViewMessage removes focus from the input, and
 * a tap sends a lower-keyboard request. On iOS the view's height tracks the input's height.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Shared.Messages;

namespace DralaVan.Modules.ConversationalAssistant.Controls;

public partial class AssistantInputView : ContentView
{
    public int MaxLengthLimit
    {
        get => (int)GetValue(MaxLengthLimitProperty);
        set => SetValue(MaxLengthLimitProperty, value);
    }

    public string PlaceHolderName
    {
        get => (string)GetValue(PlaceHolderProperty);
        set => SetValue(PlaceHolderProperty, value);
    }

    public bool IsDefaultView
    {
        get => (bool)GetValue(IsDefaultViewProperty);
        set => SetValue(IsDefaultViewProperty, value);
    }

    public static readonly BindableProperty MaxLengthLimitProperty = BindableProperty.Create("MaxLengthLimit", typeof(int), typeof(AssistantInputView), default(int), BindingMode.OneWay);
    public static readonly BindableProperty PlaceHolderProperty = BindableProperty.Create("PlaceHolderName", typeof(string), typeof(AssistantInputView), null, BindingMode.OneWay);
    public static readonly BindableProperty IsDefaultViewProperty = BindableProperty.Create("IsDefaultView", typeof(bool), typeof(AssistantInputView), default(bool), BindingMode.OneWay);
    public EventHandler EditorFocused;
    public EventHandler EditorUnFocused;
    public AssistantInputView()
    {
        InitializeComponent();
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            // On iOS only, HeightRequest follows MessageInput's Height one-way, so the view grows
            // and shrinks with the input.
            this.SetBinding(HeightRequestProperty, new Binding("Height", BindingMode.OneWay, source: MessageInput));
        }
        // The check skips a second registration for this recipient, which the messenger would
        // reject with an exception.
        if (!WeakReferenceMessenger.Default.IsRegistered<ChatInputViewMessage>(this))
        {
            // The messenger holds this view weakly, so the registration alone does not keep it
            // alive.
            WeakReferenceMessenger.Default.Register<ChatInputViewMessage>(this, (sender, args) =>
            {
                MessageInput.Unfocus();
            });

        }
        MessageInput.TextChanged += MessageInput_TextChanged;
    }
    private void MessageInput_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Any non-empty text sends "TextChanged", while null or empty text sends "NoText". For
        // example, deleting the last character sends "NoText".
        if (!string.IsNullOrEmpty(e.NewTextValue))
        {
            WeakReferenceMessenger.Default.Send(new UserIsTypingMessage("TextChanged"));
        }
        else if (string.IsNullOrEmpty(e.NewTextValue))
        {
            WeakReferenceMessenger.Default.Send(new UserIsTypingMessage("NoText"));
        }
    }
    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // Each tap sends the request again, even if the keyboard is already lowered.
        WeakReferenceMessenger.Default.Send(new LowerInfoOrMenuDrawerMessage("LowerKeyboard"));
    }
}
