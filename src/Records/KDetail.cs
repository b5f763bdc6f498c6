/*
 * Defines one specimen result under a K test record. RecordId points to the parent record and
 * Index orders rows within it. Each row keeps the device SourceId, identification type, age in
 * days, strength level, size, measured load and stress, raw and spare data strings, begin and end
 * times, test type and optional video links. It is a plain Entity with a TenantId, so it carries
 * no audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Records;

public class KDetail : Entity<Guid>, IMultiTenant
{
    /// <summary>
    /// Null marks a host-side row under ABP multi-tenancy.
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 试验单主键
    /// </summary>
    public Guid RecordId { get; set; }

    /// <summary>
    /// 设备编号
    /// </summary>
    [MaxLength(64)]
    public string SourceId { get; set; } = null!;

    /// <summary>
    /// 索引
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 识别类型
    /// </summary>
    public KDetailType Type { get; set; }

    /// <summary>
    /// 天数
    /// </summary>
    public int Age { get; set; }

    /// <summary>
    /// 强度等级
    /// </summary>
    [MaxLength(16)]
    public string StrengthLevel { get; set; } = null!;

    /// <summary>
    /// 规格
    /// </summary>
    [MaxLength(64)]
    public string? Size { get; set; }

    /// <summary>
    /// 载荷
    /// </summary>
    public double Load { get; set; }

    /// <summary>
    /// 应力
    /// </summary>
    public double Stress { get; set; }

    /// <summary>
    /// 原始数据
    /// </summary>
    public string? Data { get; set; }

    /// <summary>
    /// 备用数据
    /// </summary>
    public string? Data2 { get; set; }

    /// <summary>
    /// 开始时间
    /// </summary>
    public DateTime BeginTime { get; set; }

    /// <summary>
    /// 结束时间
    /// </summary>
    public DateTime EndTime { get; set; }

    /// <summary>
    /// 试验类型
    /// </summary>
    [MaxLength(64)]
    public string? TestType { get; set; }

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
    /// Protected so the ORM can materialize rows without arguments.
    /// </summary>
    protected KDetail() { }

    /// <summary>
    /// Takes size, data, data2 and testType as non-nullable strings, although the properties accept
    /// null. Every value, including Index, is copied without checks, so uniqueness of Index per
    /// record is not enforced here.
    /// </summary>
    public KDetail(
        Guid id,
        Guid? tenantId,
        Guid recordId,
        string sourceId,
        int index,
        KDetailType type,
        int age,
        string strengthLevel,
        string size,
        double load,
        double stress,
        string data,
        string data2,
        DateTime beginTime,
        DateTime endTime,
        string testType,
        string? videoUrl,
        string? videoImgUrl
        ) : base(id)
    {
        TenantId = tenantId;
        RecordId = recordId;
        SourceId = sourceId;
        Index = index;
        Type = type;
        Age = age;
        StrengthLevel = strengthLevel;
        Size = size;
        // Load and Stress are stored separately; nothing here derives one from the other.
        Load = load;
        Stress = stress;
        Data = data;
        Data2 = data2;
        BeginTime = beginTime;
        EndTime = endTime;
        TestType = testType;
        VideoUrl = videoUrl;
        VideoImgUrl = videoImgUrl;
    }
}
