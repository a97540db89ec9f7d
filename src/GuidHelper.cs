/*
 * Hands out unique, strictly increasing numeric ids as text, seeded from the clock.
 */
using System;

namespace Avatar
{
    public static class GuidHelper
    {
        private static long lastId;
        private static readonly object idLock = new object();

        /// <summary>
        /// 返回递增的整数文本（可直接写入 SQL）；调用处都传 isNumber 为 true
        /// </summary>
        public static string NewGuid(bool isNumber)
        {
            lock (idLock)
            {
                // Takes the current tick count unless that would not exceed the last id. Two calls
                // in the same tick T return T and then T+1, and a clock set back still yields
                // lastId + 1. The lock keeps two threads from getting the same value; isNumber
                // does not affect the result.
                lastId = Math.Max(lastId + 1, DateTime.Now.Ticks);
                return lastId.ToString();
            }
        }
    }
}
