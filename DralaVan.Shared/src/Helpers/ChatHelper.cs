namespace DralaVan.Shared.Helpers
{
    /// <summary>
    /// Initials avatar of a person shown without a photo: up to two initials and a colour picked
    /// from them, so the same name always gets the same colour.
    /// </summary>
    public static class ChatHelper
    {
        private static readonly string[] InitialsColors = { "#2F6FDE", "#1E8A5A", "#B5472F", "#7A4CC2", "#C2881E", "#1F8A99" };

        public static string GetNameInitials(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return string.Empty;
            var parts = name.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var initials = parts.Length == 1
                ? parts[0].Substring(0, 1)
                : parts[0].Substring(0, 1) + parts[^1].Substring(0, 1);
            return initials.ToUpperInvariant();
        }

        public static Color GetNameInitialsColor(string initials)
        {
            if (string.IsNullOrEmpty(initials))
                return Color.FromArgb(InitialsColors[0]);
            var sum = initials.Sum(c => c);
            return Color.FromArgb(InitialsColors[sum % InitialsColors.Length]);
        }
    }
}
