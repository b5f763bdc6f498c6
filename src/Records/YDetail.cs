using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Records;

/// <summary>
/// Y试验单明细
/// </summary>
public class YDetail : Entity<Guid>, IMultiTenant
{
    /// <summary>
    /// 租客Id
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 试验记录Id
    /// </summary>
    public Guid RecordId { get; set; }

    /// <summary>
    /// 索引
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 载荷
    /// </summary>
    public double Load { get; set; }

    /// <summary>
    /// 应力
    /// </summary>
    public double Stress { get; set; }

    /// <summary>
    /// 规格
    /// </summary>
    [MaxLength(64)]
    public string Size { get; set; } = null!;

    /// <summary>
    /// 系数
    /// </summary>
    public double Coefficient { get; set; }

    /// <summary>
    /// 开始时间
    /// </summary>
    public DateTime BeginTime { get; set; }

    /// <summary>
    /// 结束时间
    /// </summary>
    public DateTime EndTime { get; set; }

    /// <summary>
    /// 原始数据
    /// </summary>
    public string? Data { get; set; }

    /// <summary>
    /// 备用数据
    /// </summary>
    public string? Data2 { get; set; }

    /// <summary>
    /// 视频Url
    /// </summary>
    [MaxLength(512)]
    public string? VideoUrl { get; set; }

    /// <summary>
    /// 视频图片Url
    /// </summary>
    [MaxLength(512)]
    public string? VideoImgUrl { get; set; }

    /// <summary>
    /// Parameterless constructor for the ORM only.
    /// </summary>
    protected YDetail() { }

    /// <summary>
    /// Specimen reading of a Y record; size and coefficient are kept per specimen beside the same
    /// values on the record.
    /// </summary>
    public YDetail(
        Guid id,
        Guid? tenantId,
        Guid recordId,
        int index,
        double load,
        double stress,
        string size,
        double coefficient,
        DateTime beginTime,
        DateTime endTime,
        string data,
        string data2,
        string? videoUrl,
        string? videoImgUrl
        ) : base(id)
    {
        // Tenant is taken from the caller and should equal the parent record's tenant.
        TenantId = tenantId;
        RecordId = recordId;
        Index = index;
        Load = load;
        Stress = stress;
        Size = size;
        Coefficient = coefficient;
        BeginTime = beginTime;
        EndTime = endTime;
        Data = data;
        Data2 = data2;
        VideoUrl = videoUrl;
        VideoImgUrl = videoImgUrl;
    }
}
