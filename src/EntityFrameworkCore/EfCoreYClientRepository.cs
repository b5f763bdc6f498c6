/*
 * Does the same lookups for Y clients: code lookups are cached under the YClient type and the
 * code, and the code list is queried on each call.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Clients;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// Y clients in TestRoomDbContext, looked up by code through the memory cache.
/// </summary>
public class EfCoreYClientRepository : IYClientRepository, ITransientDependency
{
    private readonly TestRoomDbContext _dbContext;
    private readonly IMemoryCache _cache;

    public EfCoreYClientRepository(TestRoomDbContext dbContext, IMemoryCache cache)
    {
        _dbContext = dbContext;
        _cache = cache;
    }

    public async Task<YClient> GetCacheAsync(string code)
    {
        // Gives null on a miss, which is not cached. Among rows with equal codes, the first one
        // the database returns wins, since no order is given.
        return (await _cache.GetOrLoadAsync((typeof(YClient), code),
            () => _dbContext.YClients.FirstOrDefaultAsync(client => client.Code == code)))!;
    }

    public Task<string[]> GetClientCodeArray()
    {
        // The codes come in no fixed order, and duplicates are kept.
        return _dbContext.YClients.Select(client => client.Code).ToArrayAsync();
    }
}
