/*
 * Formats a Stopwatch reading as whole milliseconds, so a run under one millisecond shows 0 毫秒.
 */
using System.Diagnostics;

namespace Avatar
{
    public static class DateHelper
    {
        /// <summary>
        /// 计时器的耗时，如 12 毫秒
        /// </summary>
        public static string FormatTime(Stopwatch stopwatch)
        {
            return stopwatch.ElapsedMilliseconds + " 毫秒";
        }
    }
}
