namespace DralaVan.Shared.Controls
{
    public partial class ChatInputView
    {
        /// <summary>The safe-area sizes a page gives the input bar (ConversationView's SetSafeAreaPadding).</summary>
        public double SafeAreaHeight { get; set; }
        public Thickness SafeAreaPadding { get; set; }
        public double SafeAreaTopPadding { get; set; }
    }
}
