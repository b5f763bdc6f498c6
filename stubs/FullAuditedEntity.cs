// Stand-in for Volo.Abp.Ddd.Domain, which is not served here.
namespace Volo.Abp.Domain.Entities.Auditing;

/// <summary>
/// Base of an entity that keeps its audit history.
/// </summary>
public abstract class FullAuditedEntity<TKey> : Entity<TKey>
{
    /// <summary>
    /// Parameterless constructor for the ORM only.
    /// </summary>
    protected FullAuditedEntity() { }

    /// <summary>
    /// Creates the entity with the given key.
    /// </summary>
    protected FullAuditedEntity(TKey id) : base(id) { }
}
