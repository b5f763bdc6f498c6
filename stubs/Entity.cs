// Stand-in for Volo.Abp.Ddd.Domain, which is not served here.
namespace Volo.Abp.Domain.Entities;

/// <summary>
/// Base of an entity whose key is its Id.
/// </summary>
public abstract class Entity<TKey>
{
    /// <summary>
    /// Key of the entity.
    /// </summary>
    public virtual TKey Id { get; protected set; } = default!;

    /// <summary>
    /// Parameterless constructor for the ORM only.
    /// </summary>
    protected Entity() { }

    /// <summary>
    /// Creates the entity with the given key.
    /// </summary>
    protected Entity(TKey id)
    {
        Id = id;
    }
}
