/*
 * Repository contract for WClient keyed by Guid, adding a client-code array fetch and a by-code
 * lookup.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoom.Clients;

public interface IWClientRepository : IRepository<WClient, Guid>
{
    Task<string[]> GetClientCodeArray();

    Task<WClient> GetCacheAsync(string code);
}
