/*
 * Finds a W rule by its exact name.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Rules;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// W rules in TestRoomDbContext.
/// </summary>
public class EfCoreWRuleRepository : IWRuleRepository, ITransientDependency
{
    private readonly TestRoomDbContext _dbContext;

    public EfCoreWRuleRepository(TestRoomDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<WRule> GetByNameAsync(string name)
    {
        // Gives null when no rule has the name; for example, HRB600 is not found among HRB400 and
        // HRB500.
        return (await _dbContext.WRules.FirstOrDefaultAsync(rule => rule.Name == name))!;
    }
}
