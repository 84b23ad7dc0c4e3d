/*
 * Finds the single-tap recognizer on a view, so the traverser can decide whether that view gets
 * instrumented.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using System.Runtime.Versioning;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    internal static class AlsatoGestureAnalyzer
    {
        internal static TapGestureRecognizer getTapGestureRecognizerWithOneTap(IList<IGestureRecognizer> gestures)
        {
            if (gestures == null || gestures.Count == 0)
            {
                return null;
            }

            // Recognizers that need two or more taps are skipped. When there are several
            // single-tap ones, the earliest in the list wins.
            var tapGesture = gestures.OfType<TapGestureRecognizer>().FirstOrDefault(tapRecognizer => tapRecognizer.NumberOfTapsRequired == 1);
            return tapGesture;
        }
    }
}
