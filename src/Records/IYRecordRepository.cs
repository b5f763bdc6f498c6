/*
 * Declares Guid-keyed data access for YRecord entities, with a single-entity lookup by machine and
 * testNo strings.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoom.Records
{
    public interface IYRecordRepository : IRepository<YRecord, Guid>
    {
        Task<YRecord> GetAsync(string machine, string testNo);
    }
}
