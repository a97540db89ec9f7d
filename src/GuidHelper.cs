using System;

namespace Avatar
{
    public static class GuidHelper
    {
        private static long lastId;
        private static readonly object idLock = new object();

        /// <summary>
        /// isNumber 为 true 时返回递增的整数文本（可直接写入 SQL），否则返回 Guid 文本
        /// </summary>
        public static string NewGuid(bool isNumber)
        {
            if (!isNumber) return Guid.NewGuid().ToString("N");
            lock (idLock)
            {
                lastId = Math.Max(lastId + 1, DateTime.Now.Ticks);
                return lastId.ToString();
            }
        }
    }
}
