/*
 * Holds one app-wide string badge count; every SetCount call stores it and raises CountChanged
 * with a null sender, even when unchanged.
 */
using System;

namespace DralaVan.Shared.Helpers;

public class BadgeCounterHelper
{
    private static string _count;

    public static string Count
    {
        get => _count;
        private set
        {
            _count = value;
            CountChanged?.Invoke(null, _count);
        }
    }

    public static void SetCount(string count)
    {
        Count = count;
    }

    public static event EventHandler<string> CountChanged;
}
