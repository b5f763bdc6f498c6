/*
 * Declares Guid-keyed data access for KRule entities, with a single-entity lookup by code,
 * strength level and integer age.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoom.Rules
{
    public interface IKRuleRepository : IRepository<KRule, System.Guid>
    {
        Task<KRule> GetAsync(string code, string strengthLevel, int age);
    }
}
