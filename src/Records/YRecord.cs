using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Records;

/// <summary>
/// Y试验单
/// </summary>
public class YRecord : Entity<Guid>, IMultiTenant
{
    /// <summary>
    /// 租客Id
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 设备ID
    /// </summary>
    [MaxLength(64)]
    public string SourceId { get; set; } = null!;

    /// <summary>
    /// 试验类型
    /// </summary>
    public YRecordType TestType { get; set; }

    /// <summary>
    /// 试验编号
    /// </summary>
    [MaxLength(64)]
    public string TestNo { get; set; } = null!;

    /// <summary>
    /// 试块数量
    /// </summary>
    public int Count { get; set; }

    /// <summary>
    /// 龄期
    /// </summary>
    public int Age { get; set; }

    /// <summary>
    /// 试块形状
    /// </summary>
    public YRecordShape Shape { get; set; }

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
    /// 有效破坏面积
    /// </summary>
    [MaxLength(64)]
    public string EffectivePower { get; set; } = null!;

    /// <summary>
    /// 有效强度
    /// </summary>
    [MaxLength(64)]
    public string EffectiveStrength { get; set; } = null!;

    /// <summary>
    /// 强度等级
    /// </summary>
    [MaxLength(64)]
    public string StrengthLevel { get; set; } = null!;

    /// <summary>
    /// 试验依据
    /// </summary>
    [MaxLength(64)]
    public string TestBasis { get; set; } = null!;

    /// <summary>
    /// 试验结果
    /// </summary>
    [MaxLength(64)]
    public string Result { get; set; } = null!;

    /// <summary>
    /// 试验时间
    /// </summary>
    public DateTime TestTime { get; set; }

    /// <summary>
    /// 设备
    /// </summary>
    [MaxLength(64)]
    public string Machine { get; set; } = null!;

    /// <summary>
    /// 操作人
    /// </summary>
    [MaxLength(64)]
    public string Tester { get; set; } = null!;

    /// <summary>
    /// 服务器上传时间
    /// </summary>
    public DateTime ServerTime { get; set; }

    /// <summary>
    /// 是否合格
    /// </summary>
    public YRecordState IsQualified { get; set; }

    /// <summary>
    /// 是否已经关闭
    /// </summary>
    public bool IsClosed { get; set; }

    /// <summary>
    /// 关闭时间
    /// </summary>
    public DateTime CloseTime { get; set; }

    /// <summary>
    /// 关闭人Id
    /// </summary>
    public Guid CloserId { get; set; }

    /// <summary>
    /// 关闭人名称
    /// </summary>
    [MaxLength(64)]
    public string CloserName { get; set; } = null!;

    /// <summary>
    /// 问题原因
    /// </summary>
    [MaxLength(2048)]
    public string? ProblemReason { get; set; }

    /// <summary>
    /// 处理方式
    /// </summary>
    [MaxLength(2048)]
    public string? TreatmentMethod { get; set; }

    /// <summary>
    /// 处理结果
    /// </summary>
    [MaxLength(2048)]
    public string? ProcessingResults { get; set; }

    /// <summary>
    /// 部位
    /// </summary>
    [MaxLength(256)]
    public string? Position { get; set; }

    /// <summary>
    /// Parameterless constructor for the ORM only.
    /// </summary>
    protected YRecord() { }

    /// <summary>
    /// Always creates an open record whose pass state is not yet judged.
    /// </summary>
    public YRecord(
        Guid id,
        Guid? tenantId,
        string sourceId,
        YRecordType testType,
        string testNo,
        int count,
        int age,
        YRecordShape shape,
        string size,
        double coefficient,
        string effectivePower,
        string effectiveStrength,
        string strengthLevel,
        string testBasis,
        string result,
        DateTime testTime,
        string machine,
        string tester,
        DateTime serverTime,
        string? position
        ) : base(id)
    {
        TenantId = tenantId;
        SourceId = sourceId;
        TestType = testType;
        TestNo = testNo;
        Count = count;
        Age = age;
        Shape = shape;
        Size = size;
        Coefficient = coefficient;
        EffectivePower = effectivePower;
        EffectiveStrength = effectiveStrength;
        StrengthLevel = strengthLevel;
        TestBasis = testBasis;
        Result = result;
        TestTime = testTime;
        Machine = machine;
        Tester = tester;
        ServerTime = serverTime;
        Position = position;
        // Starts as Unknown; the pass judgement is set later, not from the Result text given here.
        IsQualified = YRecordState.Unknown;
        IsClosed = false;
        // Placeholder close values for an open record; read IsClosed to tell if it was closed.
        CloseTime = DateTime.MinValue;
        CloserId = Guid.Empty;
        CloserName = "";
        ProblemReason = "";
        TreatmentMethod = "";
        ProcessingResults = "";
    }
}
