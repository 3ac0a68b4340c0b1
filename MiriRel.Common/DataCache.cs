/*
 * Process-wide key/value store kept in one static synchronized Hashtable; entries stay until
 * overwritten, since nothing removes them.
 */
using System.Collections;

namespace MiriRel.Common
{
    /// <summary>
    /// 缓存相关的操作类
    /// </summary>
    public class DataCache
    {
        private static readonly Hashtable cache = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 获取当前应用程序指定CacheKey的Cache值
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            // A key that was never set returns null, the same as a key set to null.
            return cache[CacheKey];
        }

        /// <summary>
        /// 设置当前应用程序指定CacheKey的Cache值
        /// </summary>
        public static void SetCache(string CacheKey, object objObject)
        {
            cache[CacheKey] = objObject;
        }
    }
}
