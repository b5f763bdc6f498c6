using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// Cache lookups of the client repositories.
/// </summary>
public static class MemoryCacheExtensions
{
    /// <summary>
    /// Returns the item kept under the key, else loads it and keeps it; a null load is not kept,
    /// so an item stored later is found.
    /// </summary>
    public static async Task<TItem?> GetOrLoadAsync<TItem>(this IMemoryCache cache, object key, Func<Task<TItem?>> load)
        where TItem : class
    {
        if (cache.TryGetValue(key, out TItem? item))
        {
            return item;
        }

        item = await load();
        if (item != null)
        {
            cache.Set(key, item);
        }

        return item;
    }
}
