/*
 * ToLower works under a lock on the cache, so calls from several threads share one dictionary. On
 * a miss it lowercases the string with the invariant culture, interns the result, and stores it
 * under both the original and the lowered key. The cache never shrinks.
 */
using System.Collections.Generic;

namespace daldarel
{
    // 资源路径转小写的缓存：同一路径只转换一次，结果驻留(string.Intern)，各处拿到的是同一个字符串实例
    public static class UniqueString
    {
        private static readonly Dictionary<string, string> lowerCache = new Dictionary<string, string>(4096);

        public static string ToLower(string str)
        {
            if (str == null)
            {
                return null;
            }
            lock (lowerCache)
            {
                string lower;
                if (!lowerCache.TryGetValue(str, out lower))
                {
                    lower = string.Intern(str.ToLowerInvariant());
                    lowerCache[str] = lower;
                    // Storing the lowered form as its own key makes a later call with an already
                    // lowered path a hit. For example, "ui/a" hits after "UI/A" has been looked
                    // up.
                    lowerCache[lower] = lower;
                }
                return lower;
            }
        }
    }
}
