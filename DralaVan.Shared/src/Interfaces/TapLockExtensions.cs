using System;
using DralaVan.Shared.Models;

namespace DralaVan.Shared.Interfaces;

/// <summary>
/// Blocks quick repeated taps; the last tap time is shared by all objects using these methods.
/// </summary>
public static class TapLockExtensions
{
    private static DateTime _lastTappedTime = DateTime.Now;

    /// <summary>
    /// Tells caller whether they can/should perform action they were about to perform
    /// </summary>
    /// <returns>true if the tap lock got acquired or the last tap was more than a second ago, otherwise false.</returns>
    public static bool AcquireTapLock(this ITapLock obj)
    {
        try
        {
            var tapLockMembers = obj.TapLockVars;
            if (!tapLockMembers.Locked)
            {
                // This is an assignment, so it is always true: a free lock is taken and true is
                // returned.
                if (tapLockMembers.Locked = true)
                {
                    // Written back because TapLockVars may be a value type, whose copy would
                    // otherwise be lost.
                    obj.TapLockVars = tapLockMembers;
                    if (tapLockMembers.Locked)
                        return true;
                }
            }

            return _lastTappedTime.AddSeconds(1) < DateTime.Now;
        }
        finally
        {
            _lastTappedTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Tells caller whether they can/should perform action they were about to perform, extending taplock for a duration in seconds
    /// </summary>
    /// <param name="duration">duration in seconds</param>
    /// <returns>true if the tap lock got acquired or the last tap was longer ago than the duration, otherwise false.</returns>
    public static bool AcquireTapLock(this ITapLock obj, int duration)
    {
        try
        {
            var tapLockMembers = obj.TapLockVars;
            if (!tapLockMembers.Locked)
            {
                if (tapLockMembers.Locked = true)
                {
                    obj.TapLockVars = tapLockMembers;
                    if (tapLockMembers.Locked)
                        return true;
                }
            }

            // With duration 0, any tap after the previous one passes once the lock is held.
            return _lastTappedTime.AddSeconds(duration) < DateTime.Now;
        }
        finally
        {
            _lastTappedTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Must be called when the action ends, or later taps depend only on the time check.
    /// </summary>
    public static void ReleaseTapLock(this ITapLock obj)
    {
        var tapLockMembers = obj.TapLockVars;
        tapLockMembers.Locked = false;
        obj.TapLockVars = tapLockMembers;
    }
}
