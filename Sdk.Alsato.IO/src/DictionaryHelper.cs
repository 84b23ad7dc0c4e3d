/*
 * Turns a string-keyed .NET dictionary into one whose values are Java objects the native Android
 * SDK can accept. Null values are dropped, DateTime values become Unix seconds, and lists typed as
 * IList<object> become a Java ArrayList. Values of type int, bool, double, float, long and string
 * are boxed to Java; any other value type is logged and left out rather than failing the whole
 * call.
 */
using System;
using System.Collections.Generic;
using Java.Util;
using Java.Lang;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using System.Runtime.Versioning;

namespace Sdk.Alsato.IO
{
    [SupportedOSPlatform("android")]
    internal static class DictionaryHelper
    {
        internal static Dictionary<string, Object> ConvertToNativeDictionary(Dictionary<string, object> input)
        {
            var output = new Dictionary<string, Object>();

            if (input != null)
            {
                foreach (var item in input)
                {
                    var value = item.Value;

                    if (value == null)
                    {
                        // Null values are skipped silently, with no error log.
                        continue;
                    }

                    var key = item.Key;
                    if (value is DateTime)
                    {
                        try {
                            // The implicit DateTimeOffset conversion treats a DateTime of local or
                            // unspecified kind as local time. ToUnixTimeSeconds then drops
                            // fractional seconds, and the result is boxed as a long.
                            Object date = ConvertToNativeObject(((DateTimeOffset)(DateTime)value).ToUnixTimeSeconds());
                            output.Add(key, date);
                            continue;
                        } catch (Exception ex) {
                            AlsatoLogger.Error($"Failed to convert DayTime value: {value} exception: {ex}");
                            continue;
                        }
                    }
                    
                    // Only values typed as IList<object> take this path. If the list converts to
                    // nothing, the key is left out.
                    if (value is IList<object> list)
                    {
                        var outputList = ConvertToNativeArray(list);
                        if (outputList != null)
                        {
                            output.Add(key, outputList);
                        }
                        else {
                            AlsatoLogger.Error($"Couldn't convert IList param for key {key}.");
                        }
                    }
                    else {
                        Object convertedObject = ConvertToNativeObject(value);
                        if (convertedObject != null)
                        {
                            output.Add(key, convertedObject);
                        }
                        else
                        {
                            AlsatoLogger.Error($"Couldn't convert object param for key {key}.");
                        }
                    }
                }
            }

            //Check if dictionary conversion was successful
            if(input != null && input.Count>0 && output.Count == 0)
            {
                AlsatoLogger.Error("Dictionary conversion failed");
            }
            
            return output;

        }

        /// <summary>
        /// Converts each non-null item with ConvertToNativeObject and drops the ones it cannot
        /// convert. It returns null instead of an empty ArrayList, so an empty or wholly
        /// unsupported list never reaches the output.
        /// </summary>
        private static ArrayList ConvertToNativeArray<T>(IList<T> input)
        {

            var output = new ArrayList();

            foreach (var item in input)
            {
                if (item != null)
                {
                    Object outputItem = ConvertToNativeObject(item);
                    if (outputItem != null)
                    {
                        output.Add(outputItem);
                    }
                    else {
                        AlsatoLogger.Error("object is null");
                    }
                }
            }

            //Check if list conversion was successful 
            if(output.Size() == 0)
            {
                AlsatoLogger.Error("array conversion failed");
                return null;
            }

            return output;
        }

        /// <summary>
        /// The type checks run in order and need an exact boxed type. A short, a decimal or a
        /// nested list returns null, which callers log and skip.
        /// </summary>
        private static Object ConvertToNativeObject(object value)
        {
            if (value == null)
            {
                return null;
            }

            if (value is int si)
            {
                return (Object)si;
            }

            if (value is bool sb)
            {
                return (Object)sb;
            }

            if (value is double sd)
            {
                return (Object)sd;
            }

            if (value is float sf)
            {
                return (Object)sf;
            }

            if (value is long sl)
            {
                return (Object)sl;
            }

            if (value is string ss)
            {
                return (Object)ss;
            }

            return null;
        }
    }
}
