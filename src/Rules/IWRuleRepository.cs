/*
 * Declares Guid-keyed data access for WRule entities, with a single-entity lookup by name.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoom.Rules
{
    public interface IWRuleRepository : IRepository<WRule, System.Guid>
    {
        Task<WRule> GetByNameAsync(string name);
    }
}
