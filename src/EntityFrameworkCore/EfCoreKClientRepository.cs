/*
 * Finds K clients by code through the memory cache, keyed by type plus code so that W and Y
 * clients with equal codes get their own entries. The code list is read straight from the table.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Clients;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// K clients in TestRoomDbContext, looked up by code through the memory cache.
/// </summary>
public class EfCoreKClientRepository : IKClientRepository, ITransientDependency
{
    private readonly TestRoomDbContext _dbContext;
    private readonly IMemoryCache _cache;

    public EfCoreKClientRepository(TestRoomDbContext dbContext, IMemoryCache cache)
    {
        _dbContext = dbContext;
        _cache = cache;
    }

    public async Task<KClient> GetCacheAsync(string code)
    {
        // Gives null when no row has the code, and that miss is retried on the next call. A hit is
        // served without a query, even after the row is gone.
        return (await _cache.GetOrLoadAsync((typeof(KClient), code),
            () => _dbContext.KClients.FirstOrDefaultAsync(client => client.Code == code)))!;
    }

    public Task<string[]> GetCodeArrayAsync()
    {
        return _dbContext.KClients.Select(client => client.Code).ToArrayAsync();
    }
}
