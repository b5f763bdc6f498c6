/*
 * Finds a Y record by its machine and test number together.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Records;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// Y records in TestRoomDbContext.
/// </summary>
public class EfCoreYRecordRepository : IYRecordRepository, ITransientDependency
{
    private readonly TestRoomDbContext _dbContext;

    public EfCoreYRecordRepository(TestRoomDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<YRecord> GetAsync(string machine, string testNo)
    {
        // Both must match on one row. With records M1/T1, M1/T2 and M2/T2, asking for M2/T1 gives
        // null even though M2 and T1 each occur.
        return (await _dbContext.YRecords.FirstOrDefaultAsync(record => record.Machine == machine && record.TestNo == testNo))!;
    }
}
