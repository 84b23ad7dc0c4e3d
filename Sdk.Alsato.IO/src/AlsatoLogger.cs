/*
 * Gates Android logcat output behind one static switch and writes every message under a single
 * fixed tag. The exception overloads fold the message, the exception text and the stack trace into
 * one string and pass it to the plain overloads.
 */
using System;
using System.Runtime.Versioning;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    internal static class AlsatoLogger
    {
        /// <summary>
        /// Shared process-wide by all callers; nothing is written until something sets it to true.
        /// </summary>
        internal static bool Enable { get; set; }

        private const string Tag = "LorbeVexAndroid";
        // logging is off by default
        static AlsatoLogger()
        {
            Enable = false;
        }

        internal static void Info(string message)
        {
            if (Enable)
            {
                Android.Util.Log.Info(Tag, message);
            }
        }
        internal static void Warn(string message)
        {
            if (Enable)
            {
                Android.Util.Log.Warn(Tag, message);
            }
        }
        /// <summary>
        /// The flag is checked before the string is built, so a disabled logger never formats the
        /// stack trace.
        /// </summary>
        internal static void Warn(string message, Exception ex)
        {
            if (Enable)
            {
                Warn($"{message}\nError Message: {ex.Message}\nStack: {ex.StackTrace}.");
            }
        }
        internal static void Error(string message)
        {
            if (Enable)
            {
                Android.Util.Log.Error(Tag, message);
            }
        }
        internal static void Error(string message, Exception ex)
        {
            if (Enable)
            {
                Error($"{message}\nError Message: {ex.Message}\nStack: {ex.StackTrace}.");
            }
        }
    }
}
