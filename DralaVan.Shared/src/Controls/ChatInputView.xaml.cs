/*
 * Wraps a text editor, MessageInput, as a chat input control. It exposes bindable length-limit and
 * placeholder properties and re-raises the editor's focus changes through EditorFocused and
 * EditorUnFocused. Any sender can clear its focus by broadcasting a ChatInputViewMessage, and
 * typing non-blank text while unfocused pulls focus back.
 */
using System;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DralaVan.Shared.Messages;

namespace DralaVan.Shared.Controls
{
    public partial class ChatInputView
    {
        public EventHandler EditorFocused, EditorUnFocused;
        public int MaxLengthLimit
        {
            get => (int)GetValue(MaxLengthLimitProperty);
            set => SetValue(MaxLengthLimitProperty, value);
        }

        public string PlaceHolderName
        {
            get => (string) GetValue(PlaceHolderProperty);
            set => SetValue(PlaceHolderProperty, value);
        }

        /// <summary>
        /// Defaults to 0 and flows one way from the binding source into this view.
        /// </summary>
        public static readonly BindableProperty MaxLengthLimitProperty =
            BindableProperty.Create("MaxLengthLimit", typeof(int), typeof(ChatInputView), 0, BindingMode.OneWay);

        public static readonly BindableProperty PlaceHolderProperty =
            BindableProperty.Create("PlaceHolderName", typeof(string), typeof(ChatInputView), null, BindingMode.OneWay);

        public ChatInputView()
        {
            InitializeComponent();

            // On iOS the view's requested height follows the editor's actual height, so the
            // control grows and shrinks with the text.
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                SetBinding(HeightRequestProperty, new Binding("Height", mode:BindingMode.OneWay, source:MessageInput));
            }

            // The messenger rejects a second registration of the same recipient for one message
            // type, so this check keeps a repeat registration from throwing.
            if (!WeakReferenceMessenger.Default.IsRegistered<ChatInputViewMessage>(this))
            {
                WeakReferenceMessenger.Default.Register<ChatInputViewMessage>(this, (s, args) =>
                {
                    MessageInput.Unfocus();
                });
            }

            MessageInput.TextChanged += MessageInput_TextChanged;
        }

        private void MessageInput_TextChanged(object sender, Microsoft.Maui.Controls.TextChangedEventArgs e)
        {
            // Empty or whitespace-only text, such as a cleared field, leaves focus unchanged.
            if (!string.IsNullOrWhiteSpace(e.NewTextValue) && !MessageInput.IsFocused)
            {
                MessageInput.Focus();
            }
        }

        /// <summary>
        /// Virtual so a subclass can add behaviour around raising EditorFocused.
        /// </summary>
        protected virtual void OnEditorFocused(EventArgs e)
        {
            EditorFocused?.Invoke(this, e);
        }
        protected virtual void OnEditorUnFocused(EventArgs e)
        {
            EditorUnFocused?.Invoke(this, e);
        }

        private void MessageInput_Focused(object sender, EventArgs e)
        {
            OnEditorFocused(e);
        }

        private void MessageInput_Unfocused(object sender, Microsoft.Maui.Controls.FocusEventArgs e)
        {
            OnEditorUnFocused(e);
        }
    }
}
