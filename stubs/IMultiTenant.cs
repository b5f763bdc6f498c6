// Stand-in for Volo.Abp.MultiTenancy, which is not served here.
using System;

namespace Volo.Abp.MultiTenancy;

/// <summary>
/// An entity that belongs to a tenant.
/// </summary>
public interface IMultiTenant
{
    /// <summary>
    /// Id of the owning tenant; null for the host.
    /// </summary>
    Guid? TenantId { get; }
}
