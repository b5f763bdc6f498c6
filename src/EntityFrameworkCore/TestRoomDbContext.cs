using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Rules;

namespace Zalvotia.Ics.TestRoom.EntityFrameworkCore;

/// <summary>
/// This module's database context: one table an entity, named with TestRoomDbProperties.DbTablePrefix
/// and put in TestRoomDbProperties.DbSchema.
/// </summary>
public class TestRoomDbContext : DbContext
{
    public DbSet<KClient> KClients { get; set; } = null!;
    public DbSet<WClient> WClients { get; set; } = null!;
    public DbSet<YClient> YClients { get; set; } = null!;
    public DbSet<KRecord> KRecords { get; set; } = null!;
    public DbSet<KDetail> KDetails { get; set; } = null!;
    public DbSet<WRecord> WRecords { get; set; } = null!;
    public DbSet<WDetail> WDetails { get; set; } = null!;
    public DbSet<YRecord> YRecords { get; set; } = null!;
    public DbSet<YDetail> YDetails { get; set; } = null!;
    public DbSet<TestRoomClose> TestRoomCloses { get; set; } = null!;
    public DbSet<KRule> KRules { get; set; } = null!;
    public DbSet<WRule> WRules { get; set; } = null!;

    public TestRoomDbContext(DbContextOptions<TestRoomDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Reads the prefix and the schema when the model is built, so they must be set before the
    /// first context is used.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        foreach (var entityType in modelBuilder.Model.GetEntityTypes())
        {
            entityType.SetTableName(TestRoomDbProperties.DbTablePrefix + entityType.GetTableName());
            entityType.SetSchema(TestRoomDbProperties.DbSchema);
        }
    }
}
