/*
 * Repository contract for YClient keyed by Guid, adding a client-code array fetch and a by-code
 * lookup that returns a YClient.
 */
using Zalvotia.Ics.TestRoom.Records;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoom.Clients;

public interface IYClientRepository : IRepository<YClient, Guid>
{
    Task<string[]> GetClientCodeArray();

    Task<YClient> GetCacheAsync(string code);
}
