// Stand-in for Volo.Abp.Ddd.Domain, which is not served here.
namespace Volo.Abp.Domain.Repositories;

/// <summary>
/// Repository of the entities of one type, found by their key.
/// </summary>
public interface IRepository<TEntity, TKey> where TEntity : class
{
}
