/*
 * Repository contract for KClient keyed by Guid, adding a by-code lookup and a code-array fetch.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoom.Clients;

public interface IKClientRepository : IRepository<KClient, Guid>
{
    Task<KClient> GetCacheAsync(string code);
    Task<string[]> GetCodeArrayAsync();
}
