using System;
using System.Collections;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore
{
    internal static class RollerMemoryCacheExtensions
    {
        /// <summary>
        /// Gives the cached value, else reads it and caches it when the database has it: a null or
        /// an empty list is not kept, so it is read again next time.
        /// </summary>
        public static async Task<TItem> GetOrReadAsync<TItem>(this IMemoryCache cache, string key, Func<Task<TItem>> read)
            where TItem : class
        {
            if (cache.TryGetValue(key, out TItem item))
            {
                return item;
            }

            item = await read();
            if (item != null && !(item is ICollection { Count: 0 }))
            {
                cache.Set(key, item);
            }

            return item;
        }
    }
}
