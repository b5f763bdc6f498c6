/*
 * Finds the K rule with a given code, strength level and age.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Rules;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// K rules in TestRoomDbContext.
/// </summary>
public class EfCoreKRuleRepository : IKRuleRepository, ITransientDependency
{
    private readonly TestRoomDbContext _dbContext;

    public EfCoreKRuleRepository(TestRoomDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<KRule> GetAsync(string code, string strengthLevel, int age)
    {
        // All three must match on one row, or the result is null. With rules R1/C30/28 and
        // R1/C30/7, asking for R1/C30/7 returns only the second.
        return (await _dbContext.KRules.FirstOrDefaultAsync(rule =>
            rule.Code == code && rule.StrengthLevel == strengthLevel && rule.Age == age))!;
    }
}
