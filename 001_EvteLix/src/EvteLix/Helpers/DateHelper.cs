/*
 * Converts between DateTime values and two string styles: space-separated display strings ("dd MM
 * yyyy", plus "HH mm" for times) and dash-separated input strings ("dd-MM-yyyy", optionally "
 * HH:mm"). The parsing methods treat null, empty and "-1" as no date. They log parse failures and
 * return null rather than throw.
 */
using System;
using System.Linq;
using Serilog;

namespace EvteLix.Helpers
{
    public static class DateHelper
    {
        public static string ParseDate(DateTime? dateTime)
        {
            if (dateTime != null)
            {
                var parseDate = (DateTime)dateTime;
                // Day 5 of month 3 renders as "05 03 " followed by the four-digit year; a null
                // input gives an empty string.
                return $"{parseDate.Day:00} {parseDate.Month:00} {parseDate.Year}";
            }
            else
            {
                return string.Empty;
            }
        }

        public static string ParseDateTime(DateTime? dateTime)
        {
            if (dateTime != null)
            {
                var parseDate = (DateTime)dateTime;
                return $"{parseDate.Day:00} {parseDate.Month:00} {parseDate.Year} {parseDate.Hour:00} {parseDate.Minute:00}";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Requires exactly "dd-MM-yyyy HH:mm" with two-digit parts and a 24-hour clock; the null
        /// provider means the current culture is used.
        /// </summary>
        public static DateTime? ParseDateTime(string dateTime)
        {
            try
            {
                if (!string.IsNullOrEmpty(dateTime) && dateTime != "-1")
                {
                    return DateTime.ParseExact(dateTime, "dd-MM-yyyy HH:mm", null);
                }

                return null;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "DateHelper - Could not parse date {date}", dateTime);
                return null;
            }
        }

        public static DateTime? ParseDate(string dateTime)
        {
            try
            {
                if (!string.IsNullOrEmpty(dateTime) && dateTime != "-1")
                {
                    // Only the text before the first space is parsed, so any time suffix is
                    // dropped.
                    var dateString = dateTime.Split(' ')[0];

                    // Pads single-digit day and month to two digits, so "5-3-" plus a year becomes
                    // "05-03-" plus that year. The loop stops before the last piece, so the year
                    // is never padded.
                    if (dateString.Length < 10)
                    {
                        var twoDigitSplit = dateString.Split('-');

                        for (int i = 0; i < twoDigitSplit.Length - 1; i++)
                        {
                            if (twoDigitSplit[i].Length == 1)
                            {
                                twoDigitSplit[i] = '0' + twoDigitSplit[i];
                            }
                        }

                        dateString = string.Join("-", twoDigitSplit);
                    }

                    return DateTime.ParseExact(dateString, "dd-MM-yyyy", null);
                }

                return null;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "DateHelper - Could not parse date {date}", dateTime);
                return null;
            }
        }

        public static string GetCurrentDate()
        {
            var dateTime = DateTime.Now;
            return $"{dateTime.Day:00} {dateTime.Month:00} {dateTime.Year}";
        }

        public static string GetCurrentDateTime()
        {
            var date = GetCurrentDate();
            var time = $"{DateTime.Now.Hour:00} {DateTime.Now.Minute:00}";

            return $"{date} {time}";
        }

        /// <summary>
        /// Takes .Date first, so the result counts whole seconds from the Unix epoch to midnight of
        /// that day; the value's Kind is not consulted.
        /// </summary>
        public static long GetUnixTimeStampInSeconds(DateTime dateTime)
        {
            return (long)(dateTime.Date - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// Returns the date part only when the string splits into exactly two space-separated
        /// pieces. A date with no time, or one with extra spaces, yields an empty string.
        /// </summary>
        public static string RemoveTimeFromStringDate(string date)
        {
            if (string.IsNullOrEmpty(date))
            {
                return string.Empty;
            }
            var dateTime = date.Split(' ');

            if (dateTime.Count() == 2)
            {
                return dateTime.FirstOrDefault();
            }

            return string.Empty;
        }
    }
}
