/*
 * Maps a reaction type id from 1 to 5 to the name of its emoji resource.
 */
using System.Collections.Generic;

namespace DralaVan.Shared.Helpers
{
    public static class EmojiHelper
    {
        private static Dictionary<long, string> emojiResourceMap = new()
        {
            {1, "emoji_like" },
            {2, "emoji_love" },
            {3, "emoji_celebrate" },
            {4, "emoji_angry" },
            {5, "emoji_sad" }
        };
        public static string GetEmojiResourceName(long reactionTypeId)
        {
            // An id outside 1 to 5 throws KeyNotFoundException.
            return emojiResourceMap[reactionTypeId];
        }
    }
}
