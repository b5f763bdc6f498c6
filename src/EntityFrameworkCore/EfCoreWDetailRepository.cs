/*
 * Lists the W details stored under one record id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TestRoom.Records;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// W details in TestRoomDbContext.
/// </summary>
public class EfCoreWDetailRepository : IWDetailRepository, ITransientDependency
{
    private readonly TestRoomDbContext _dbContext;

    public EfCoreWDetailRepository(TestRoomDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public Task<List<WDetail>> GetAllListAsync(Guid recordId)
    {
        // Filters on RecordId only, so an unknown id yields an empty list rather than null. The
        // list comes back in whatever order the database returns.
        return _dbContext.WDetails.Where(detail => detail.RecordId == recordId).ToListAsync();
    }
}
