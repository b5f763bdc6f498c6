/*
 * Declares Guid-keyed data access for WDetail entities, adding a query that returns a WDetail list
 * for a given record id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoom.Records
{
    public interface IWDetailRepository : IRepository<WDetail, System.Guid>
    {
		Task<List<WDetail>> GetAllListAsync(Guid recordId);
    }
}
