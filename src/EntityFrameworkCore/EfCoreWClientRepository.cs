/*
 * Looks up W clients by code, caching each one found under the WClient type and the code, and
 * lists all client codes without the cache.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Clients;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// W clients in TestRoomDbContext, looked up by code through the memory cache.
/// </summary>
public class EfCoreWClientRepository : IWClientRepository, ITransientDependency
{
    private readonly TestRoomDbContext _dbContext;
    private readonly IMemoryCache _cache;

    public EfCoreWClientRepository(TestRoomDbContext dbContext, IMemoryCache cache)
    {
        _dbContext = dbContext;
        _cache = cache;
    }

    public async Task<WClient> GetCacheAsync(string code)
    {
        // With no matching row the result is null and is not kept, so a client stored later is
        // found. A kept client is returned as it is, even if its row changes.
        return (await _cache.GetOrLoadAsync((typeof(WClient), code),
            () => _dbContext.WClients.FirstOrDefaultAsync(client => client.Code == code)))!;
    }

    public Task<string[]> GetClientCodeArray()
    {
        return _dbContext.WClients.Select(client => client.Code).ToArrayAsync();
    }
}
