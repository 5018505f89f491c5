/*
 * Wraps the process-wide MemoryCache.Default, so every caller shares one store keyed by string.
 */
using System;
using System.Runtime.Caching;

namespace QUADARIO.PHM.Common
{
    /// <summary>
    /// 进程内对象缓存
    /// </summary>
    public static class DataCache
    {
        /// <summary>
        /// 获取缓存对象，没有或已过期时为null
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            return MemoryCache.Default.Get(CacheKey);
        }

        /// <summary>
        /// 设置缓存对象，到absoluteExpiration过期
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            // Set replaces any entry already stored under the key, and the entry expires at that
            // absolute time however often it is read.
            MemoryCache.Default.Set(CacheKey, objObject, new CacheItemPolicy { AbsoluteExpiration = absoluteExpiration });
        }
    }
}
