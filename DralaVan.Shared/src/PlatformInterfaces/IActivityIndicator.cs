/*
 * Declares a busy indicator shown and hidden by explicit calls, or through the IDisposable from
 * UseActivityIndicator in a using block.
 */
using System;

namespace DralaVan.Shared.PlatformInterfaces
{
    public interface IActivityIndicator
    {
        void ShowActivityIndicator();
        void HideActivityIndicator();
        IDisposable UseActivityIndicator();
    }
}
