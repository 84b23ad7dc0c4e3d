/*
 * Holds one app-wide integer badge count; every SetCount call stores it and raises CountChanged
 * with a null sender, even when unchanged.
 */
using System;

namespace DralaVan.Shared.Helpers;

public class EngageBadgeCounterHelper
{
    private static int _count;

    public static int Count
    {
        get => _count;
        private set
        {
            _count = value;
            CountChanged?.Invoke(null, _count);
        }
    }

    public static void SetCount(int count)
    {
        Count = count;
    }

    public static event EventHandler<int> CountChanged;
}
