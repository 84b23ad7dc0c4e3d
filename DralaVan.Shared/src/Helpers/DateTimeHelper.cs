/*
 * Formats dates, times, money and durations as strings, and turns dates into short relative labels
 * for articles, chat and feed items. Fixed formats use the en-US culture in EngCulture. The
 * humanizing methods pick a culture from CultureInfo.DefaultThreadCurrentUICulture, pass the date
 * through Humanizer, and then reshape its English output, sometimes through ResourceHelper.GetText
 * lookups. The break methods turn schedule times and a BreakRule into TimeSpan totals. All members
 * are static and share only the format fields; these are public and writable, so assigning one
 * changes the output of every method that reads it.
 */
using Humanizer;
using Humanizer.Localisation;
using DralaVan.Shared.Models.Schedule;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DralaVan.Shared.Helpers
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Fixed en-US culture for output that must not follow the device language; the humanizing
        /// methods also fall back to it.
        /// </summary>
        public static readonly CultureInfo EngCulture = new CultureInfo("en-us");
        /// <summary>
        /// Date-only pattern shared by the three GetCurrent methods and Get_enUS_DateString; month
        /// and day are always two digits.
        /// </summary>
        public static string _dateFormat = "MM/dd/yyyy";
        /// <summary>
        /// Twelve-hour clock with a leading zero, seconds and an AM/PM marker, so nine in the
        /// morning prints as 09:00:00 AM after the date.
        /// </summary>
        public static string _datetimeFormat = "MM/dd/yyyy hh:mm:ss tt";
        public static string _timeFormat = "hh:mm tt";
        /// <summary>
        /// HH is the 24-hour clock, and the trailing Z is copied literally by DateTime.ToString, so
        /// formatting with this pattern does not convert the value to UTC.
        /// </summary>
        public static string _utcJsonFormat = "yyyy-MM-ddTHH:mm:ssZ";
        /// <summary>
        /// MMM gives the abbreviated English month name and dd a zero-padded day.
        /// </summary>
        public static string _shortDateFormat = "MMM dd, yyyy";
        public static string GetCurrentDateTime()
        {
            // Formats the current local time with the date-only pattern, so the result has no time
            // of day and equals what GetCurrentDate returns.
            return DateTime.Now.ToString(_dateFormat, EngCulture);
        }

        public static string GetCurrentDate()
        {
            var dateTime = DateTime.Now;
            // Rebuilding from Year, Month and Day drops the time of day before formatting.
            var date = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            return date.ToString(_dateFormat, EngCulture);
        }

        public static string GetCurrentYearFirstDate()
        {
            // January 1 of the current local year.
            var date = new DateTime(DateTime.Now.Year, 1, 1);
            return date.ToString(_dateFormat, EngCulture);
        }

        public static string Get_enUS_ShortDateString(DateTime date)
        {
            return date.ToString(_shortDateFormat, EngCulture);
        }

        public static string Get_enUS_DateTimeString(DateTime date)
        {
            // Full date and time with seconds and AM/PM, always in en-US regardless of the UI
            // culture.
            return date.ToString(_datetimeFormat, EngCulture);
        }

        public static string Get_enUS_DateString(DateTime date)
        {
            return date.ToString(_dateFormat, EngCulture);
        }

        public static string Get_enUS_TimeString(DateTime dateTime)
        {
            // Seconds are dropped, so 14:05:30 prints as 02:05 PM.
            return dateTime.ToString(_timeFormat, EngCulture);
        }

        public static string Get_enUS_CurrencyString(decimal value)
        {
            // C with en-US adds a dollar sign, thousands separators and two decimals, so 1234.5
            // becomes $1,234.50.
            return value.ToString("C", EngCulture);
        }
        public static string Get_enUS_FormattedNumberString(decimal value)
        {
            // N2 gives thousands separators and exactly two decimals, so 1234.567 becomes
            // 1,234.57.
            return value.ToString("N2", EngCulture);
        }

        public static TimeSpan GetTimeSpan(DateTime? dt, bool isStart)
        {
            if (!dt.HasValue)
            {
                // A null value yields 09:00 when isStart is true and 17:00 otherwise.
                return isStart ? new TimeSpan(9,0,0) : new TimeSpan(17,0,0);
            }
            var value = dt.Value;
            // Only the time of day is kept, truncated to whole seconds; the date and milliseconds
            // are dropped.
            return new TimeSpan(value.Hour, value.Minute, value.Second);
        }

        public static DateTime FromUnixTime(long unixTimeMillis)
        {
            // Counts milliseconds from the Unix epoch and returns a UTC-kinded value, so 86400000
            // lands exactly one day after the epoch; negative input goes before the epoch, and
            // values outside DateTime's range throw.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(unixTimeMillis);
        }
        public static string HumanizeDateForArticles(DateTime? date)
        {
            try
            {
                var culture = EngCulture;
                // The default UI culture is used only when it is this same EngCulture instance or
                // is named es-us. CultureInfo does not overload ==, so this is a reference
                // comparison, and any other en-US instance falls back to EngCulture with the same
                // effect. If no default UI culture is set, reading its Name throws and the catch
                // returns an empty string.
                if (!(DateTimeHelper.EngCulture == CultureInfo.DefaultThreadCurrentUICulture || CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == "es-us"))
                {
                    culture = EngCulture;
                }
                else
                {
                    culture = CultureInfo.DefaultThreadCurrentUICulture;
                }
                // Humanizes against midnight of today rather than the current moment, so the text
                // measures distance from the start of the day.
                var humanizedString = date.Humanize(false, DateTime.Now.Date, culture);
                var split = humanizedString.Split(" ");
                if (humanizedString is null)
                {
                    return "Not defined";
                }

                else if (split.Length == 1)
                {
                    // A one-word result such as yesterday is Pascalized to Yesterday and used as a
                    // resource key.
                    return ResourceHelper.GetText(InflectorExtensions.Pascalize(humanizedString));
                }
                else
                {
                    var firstPart = split[0];
                    // A multi-word result becomes a resource key plus a count. For 3 days ago,
                    // every occurrence of 3 and every space are removed, leaving the key daysago,
                    // whose text is then formatted with 3. When the first word is one, its
                    // localized resource text is passed instead.
                    return ResourceHelper.GetText(humanizedString.Replace(firstPart, "").Replace(" ", "").Trim()).FormatWith(firstPart == "one" ? ResourceHelper.GetText("one") : firstPart);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above yields an empty string.
                return "";
            }
        }
        public static string HumanizeDateForChat(DateTime? date)
        {
            var culture = "en-us";
            var cultureEng = EngCulture;
            try
            {
                if (!(DateTimeHelper.EngCulture == CultureInfo.DefaultThreadCurrentUICulture || CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == "es-us"))
                {
                    cultureEng = EngCulture;
                }
                else
                {
                    cultureEng = CultureInfo.DefaultThreadCurrentUICulture;
                }
                // A null date gives a null string and so the empty result below; unlike the
                // articles version, the date is compared with the current local time, not with
                // midnight.
                var humanizedString = date?.Humanize(false, DateTime.Now, cultureEng);

                var split = string.IsNullOrEmpty(humanizedString) ? new string[0] : humanizedString.Split(' ');
                if (!string.IsNullOrEmpty(humanizedString))
                {
                    switch (humanizedString.ToLower())
                    {
                        case "now":
                            // English now is returned only when the default UI culture's name is
                            // en-us; every other culture, including es-us, gets the fixed Spanish
                            // word.
                            if (CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == culture)
                            {
                                return humanizedString.ToLower();
                            }
                            else
                            {
                                return "ahora";
                            }
                        case "yesterday":
                            // yesterday collapses to the same 1d label as a one-day span.
                            return "1d";
                        default:
                            if (split.Length > 1)
                            {
                                // Joins the first word with the first letter of the second word,
                                // so 3 hours ago gives 3h and an hour ago gives anh before the
                                // replacements below. Taking one character also drops any
                                // truncation marker that Truncate appends to the second word.
                                var newString = "{0}{1}".FormatWith(humanizedString.Truncate(1, "", Truncator.FixedNumberOfWords, TruncateFrom.Right), humanizedString.Truncate(2, Truncator.FixedNumberOfWords, TruncateFrom.Right).Split(' ')[1].Substring(0, 1));

                                // Rewrites an, one and a as 1, so anh becomes 1h and am becomes
                                // 1m. The order matters: replacing a first would turn an into 1n.
                                return newString.Replace("an", "1").Replace("one", "1").Replace("a", "1");
                            }
                            else
                            {
                                // Single words other than now and yesterday, such as tomorrow,
                                // pass through unchanged.
                                return "{0}".FormatWith(humanizedString);
                            }
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        public static string HumanizeDateForEngageGroups(DateTime? date)
        {
            var culture = "en-us";
            var cultureEng = EngCulture;
            try
            {
                if (!(DateTimeHelper.EngCulture == CultureInfo.DefaultThreadCurrentUICulture || CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == "es-us"))
                {
                    cultureEng = EngCulture;
                }
                else
                {
                    cultureEng = CultureInfo.DefaultThreadCurrentUICulture;
                }
                // Unlike the chat version, the date is treated as UTC and compared with
                // DateTime.UtcNow, so callers must pass UTC values; the shortening below is the
                // same as in HumanizeDateForChat.
                var humanizedString = date?.Humanize(true,DateTime.UtcNow , cultureEng);
                var split = string.IsNullOrEmpty(humanizedString) ? new string[0] : humanizedString.Split(' ');
                if (!string.IsNullOrEmpty(humanizedString))
                {
                    switch (humanizedString.ToLower())
                    {
                        case "now":
                            if (CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == culture)
                            {
                                return humanizedString.ToLower();
                            }
                            else
                            {
                                return "ahora";
                            }
                        case "yesterday":
                            return "1d";
                        default:
                            if (split.Length > 1)
                            {
                                var newString = "{0}{1}".FormatWith(humanizedString.Truncate(1, "", Truncator.FixedNumberOfWords, TruncateFrom.Right), humanizedString.Truncate(2, Truncator.FixedNumberOfWords, TruncateFrom.Right).Split(' ')[1].Substring(0, 1));

                                return newString.Replace("an", "1").Replace("one", "1").Replace("a", "1");
                            }
                            else
                            {
                                return "{0}".FormatWith(humanizedString);
                            }
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        public static string HumanizeDateForEngage(DateTime? date)
        {
            var culture = "en-us";
            var cultureEng = EngCulture;

            try
            {
                if (!(DateTimeHelper.EngCulture == CultureInfo.DefaultThreadCurrentUICulture || CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == "es-us"))
                {
                    cultureEng = EngCulture;
                }
                else
                {
                    cultureEng = CultureInfo.DefaultThreadCurrentUICulture;
                }
                // Compared against today's midnight, as in the articles version; only the now and
                // yesterday cases use the humanized text, and every other date is written out in
                // full.
                var humanizedString = date.Humanize(false, DateTime.Now.Date, cultureEng);

                var split = string.IsNullOrEmpty(humanizedString) ? new string[0] : humanizedString.Split(' ');
                string ordinalSuffix="";
                if (!string.IsNullOrEmpty(humanizedString))
                {
                    switch (humanizedString.ToLower())
                    {
                        case "now":
                            if (CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == culture)
                            {
                                return humanizedString.ToLower();
                            }
                            else
                            {
                                return "ahora";
                            }
                        case "yesterday":
                            return "1d";
                        default:
                            // Picks the English ordinal suffix from the day of the month; 11, 12
                            // and 13 fall to the default, so 12 gives 12th while 22 gives 22nd.
                            switch (date.Value.Day)
                            {
                                case 1:
                                case 21:
                                case 31:
                                    ordinalSuffix = "st";
                                    break;
                                case 2:
                                case 22:
                                    ordinalSuffix = "nd";
                                    break;
                                case 3:
                                case 23:
                                    ordinalSuffix = "rd";
                                    break;
                                default:
                                    ordinalSuffix = "th";
                                    break;
                            }
                            // MMM and yyyy use the thread's current culture, so the month
                            // abbreviation follows the device language while the suffix stays
                            // English. A null date ends as an empty string, either through .Value
                            // here or earlier.
                            return $"{date.Value:MMM} {date.Value.Day}{ordinalSuffix}, {date.Value:yyyy}";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        public static string DateForEngage(DateTime? date, bool isComment = false)
        {
            try
            {
                // Measures elapsed time against UTC now, so date must be a UTC value. A null date
                // throws and returns string.Empty, and a future date gives a negative span that
                // lands in the first branch.
                TimeSpan completeTimeSpentSofar = DateTime.UtcNow - date.Value;
                string timeSpan = string.Empty;
                if (completeTimeSpentSofar.TotalMinutes < 1)
                {
                    // The JustNow text is formatted with the minutes component, which is 0 for any
                    // span under a minute.
                    timeSpan = string.Format(ResourceHelper.GetText("JustNow"), completeTimeSpentSofar.Minutes);
                }
                else if (completeTimeSpentSofar.TotalMinutes < 60)
                {
                    timeSpan = string.Format("{0}m", completeTimeSpentSofar.Minutes);
                }
                else if (completeTimeSpentSofar.TotalHours < 24)
                {
                    // Each branch tests a total but prints the matching component: 90 minutes has
                    // TotalMinutes 90 and TotalHours 1.5, so it prints 1h.
                    timeSpan = string.Format("{0}h", completeTimeSpentSofar.Hours);
                }
                else if (completeTimeSpentSofar.TotalDays <= 6)
                {
                    // Spans up to six days print the whole-day count, so 5 days 20 hours gives 5d.
                    timeSpan = string.Format("{0}d", completeTimeSpentSofar.Days);
                }
                else if (completeTimeSpentSofar.TotalDays <= 7)
                {
                    // Week labels are fixed strings with no placeholder, so the Days argument has
                    // no effect; 6.5 days is past the six-day limit and prints 1w.
                    timeSpan = string.Format("1w", completeTimeSpentSofar.Days);
                }
                else if (completeTimeSpentSofar.TotalDays <= 14)
                {
                    timeSpan = string.Format("2w", completeTimeSpentSofar.Days);
                }
                else if (completeTimeSpentSofar.TotalDays <= 21)
                {
                    timeSpan = string.Format("3w", completeTimeSpentSofar.Days);
                }
                else if (completeTimeSpentSofar.TotalDays <= 30)
                {
                    timeSpan = string.Format("4w", completeTimeSpentSofar.Days);
                }
                else if (completeTimeSpentSofar.TotalDays > 30)
                {
                    // Past 30 days, comments get the current culture's short date and everything
                    // else gets the M/dd/yy pattern.
                    if (isComment)
                        timeSpan = date.GetValueOrDefault().ToShortDateString();
                    else
                        timeSpan = date.HasValue ? date.GetValueOrDefault().ToString("M/dd/yy") : null;
                }
                return timeSpan;
            }
            catch(Exception ex)
            {
                return string.Empty;
            }
        }
        public static string HumanizeShortDateForEngage(DateTime? date)
        {
            var culture = "en-us";
            try
            {
                
                var cultureEng = EngCulture;
                if (!(DateTimeHelper.EngCulture == CultureInfo.DefaultThreadCurrentUICulture || CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == "es-us"))
                {
                    cultureEng = EngCulture;
                }
                else
                {
                    cultureEng = CultureInfo.DefaultThreadCurrentUICulture;
                }
                var humanizedString = date.Humanize(false, DateTime.Now.Date, cultureEng);

                var split = string.IsNullOrEmpty(humanizedString) ? new string[0] : humanizedString.Split(' ');
                if (!string.IsNullOrEmpty(humanizedString))
                {
                    switch (humanizedString.ToLower())
                    {
                        case "now":
                            if (CultureInfo.DefaultThreadCurrentUICulture.Name.ToLower() == culture)
                            {
                                return humanizedString.ToLower();
                            }
                            else
                            {
                                return "ahora";
                            }
                        case "yesterday":
                            return "1d";
                        default:
                           
                            // Same now and yesterday handling as HumanizeDateForEngage, but every
                            // other date becomes the current culture's short date string.
                            return date.Value.ToShortDateString();
                    }
                }
                else
                {
                    return "";
                }
            }
            catch(Exception ex)
            {
                return "";
            }
        }
        public static string GetGreeting()
        {
            // Uses the local hour: before 12 is morning, 12 through 15 is afternoon, and 16 onward
            // is evening; each resource text gets a trailing comma.
            if (DateTime.Now.Hour < 12)
            {
                return ResourceHelper.GetText("GoodMorning") + ",";
            }
            else if (DateTime.Now.Hour < 16)
            {
                return ResourceHelper.GetText("GoodAfternoon") + ","; ;
            }
            else
            {
                return ResourceHelper.GetText("GoodEvening") + ",";
            }
        }

        public static string GetFullDateFormat(DateTime date)
        {
            var culture = CultureInfo.DefaultThreadCurrentUICulture;
            // Long weekday and month names follow the default UI culture; when none is set, the
            // provider is null and the current thread culture formats the date.
            return date.ToString("dddd MMMM dd, yyyy", culture);
        }

        public static string GetHoursMinsFormatFromDecimal(decimal decimalInHours)
        {
            // Converts decimal hours to whole hours and minutes: 1.5 gives 1h 30min, 2.0 gives 2h,
            // and 26.25 gives 26h 15min because TotalHours is used instead of the Hours component.
            // Seconds are dropped, so 0.01 prints 0h.
            var value = TimeSpan.FromHours((double)decimalInHours);
            // The escaped colon makes ToString emit a colon and two-digit minutes, giving a string
            // like 26:15 that splits into hours and minutes.
            var splitedValue = (((int)value.TotalHours).ToString() + value.ToString("\\:mm")).Split(':');

            return value.Minutes == 0 ? $"{splitedValue[0]}h" : $"{splitedValue[0]}h {splitedValue[1]}min";
        }
        public static TimeSpan GetBreaksDuration(string break1Start, string break1End, string break2Start, string break2End)
        {
            TimeSpan timeSpan = new TimeSpan(0, 0, 0, 0);
            // A break counts only when both its start and end are non-empty. The strings are
            // parsed by Convert.ToDateTime under the current culture and only their time of day is
            // used, so 12:00 PM to 12:30 PM adds 30 minutes. An end before its start subtracts,
            // and unparseable text throws out of the method.
            if (!string.IsNullOrEmpty(break1Start) && !string.IsNullOrEmpty(break1End))
            {
                timeSpan += Convert.ToDateTime(break1End).TimeOfDay - Convert.ToDateTime(break1Start).TimeOfDay;
            }
            if(!string.IsNullOrEmpty(break2Start) &&  !string.IsNullOrEmpty(break2End))
            {
                timeSpan += Convert.ToDateTime(break2End).TimeOfDay - Convert.ToDateTime(break2Start).TimeOfDay;
            }

            return timeSpan;
        }
        public static TimeSpan GetBreaksDurationForBreakRule(BreakRule breakRule, DateTime startAt, DateTime endAt)
        {
            var totalSpan = new TimeSpan(0, 0, 0, 0);
            // Only times of day are compared, so the dates of startAt and endAt are ignored.
            var shiftDuration = endAt.TimeOfDay - startAt.TimeOfDay;
            if (shiftDuration < TimeSpan.Zero)
            {
                // An end earlier than the start is read as crossing midnight: 22:00 to 06:00 gives
                // minus 16 hours plus one day, which is 8 hours.
                shiftDuration += TimeSpan.FromDays(1);
            }
            // Whole hours are compared after truncation, so a 7h 59m shift counts as 7 against a
            // MinimumHours of 8 and gets no break.
            if ((int)shiftDuration.TotalHours < breakRule.MinimumHours)
            {
                return totalSpan;
            }
            else if((int)shiftDuration.TotalHours >= breakRule.MinimumHours)
            {
                // Otherwise the rule's full break applies once, whatever the shift length;
                // TimeSpan carries any minutes over 59 into hours.
                return new TimeSpan(0 , breakRule.BreakInMinutes , 0);
            }
            return totalSpan;
        }
    }

}
