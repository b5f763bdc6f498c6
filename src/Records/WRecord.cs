/*
 * Defines a W test record header with test type, device source directory name, client and server
 * upload times, tester, group number, optional material and machine details, design strength
 * level, position, record type and a WRecordState. It also carries a closing block, which the
 * public constructor always starts as open with default closer details. It is a plain
 * tenant-scoped Entity without audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Records;

/// <summary>
/// W试验单
/// </summary>
public class WRecord : Entity<Guid>, IMultiTenant
{
    /// <summary>
    /// 租客Id
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 试验类型
    /// </summary>
    [MaxLength(64)]
    public string TestType { get; set; } = null!;

    /// <summary>
    /// 设备起始目录名称
    /// </summary>
    [MaxLength(64)]
    public string SourceId { get; set; } = null!;

    /// <summary>
    /// 客户端上传时间
    /// </summary>
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// 服务器上传时间
    /// </summary>
    public DateTime ServerTime { get; set; }

    /// <summary>
    /// 操作人
    /// </summary>
    [MaxLength(64)]
    public string? Tester { get; set; }

    /// <summary>
    /// 组号
    /// </summary>
    [MaxLength(64)]
    public string? GroupNo { get; set; }

    /// <summary>
    /// 温度(类型40)
    /// </summary>
    [MaxLength(64)]
    public string? Temperature { get; set; }

    /// <summary>
    /// 材料类型(类型40)
    /// </summary>
    [MaxLength(64)]
    public string? MaterialType { get; set; }

    /// <summary>
    /// 设备(类型40)
    /// </summary>
    [MaxLength(64)]
    public string? Machine { get; set; }

    /// <summary>
    /// 方法(类型40)
    /// </summary>
    [MaxLength(64)]
    public string? Method { get; set; }

    /// <summary>
    /// 标准(类型40)
    /// </summary>
    [MaxLength(64)]
    public string? Standard { get; set; }

    /// <summary>
    /// 状态
    /// </summary>
    public WRecordState State { get; set; }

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
    /// 设计强度等级
    /// </summary>
    [MaxLength(64)]
    public string? DesignStrengthLevel { get; set; }

    /// <summary>
    /// 部位
    /// </summary>
    [MaxLength(256)]
    public string? Position { get; set; }

    /// <summary>
    /// 记录类型
    /// </summary>
    public WRecordType RecordType { get; set; }

    /// <summary>
    /// Protected so the ORM can build the entity without arguments.
    /// </summary>
    protected WRecord() { }

    /// <summary>
    /// Closing fields are not parameters: the constructor resets them, so closing a record has to
    /// be done afterwards through the setters. KRecord, by contrast, takes them as arguments.
    /// </summary>
    public WRecord(
        Guid id,
        Guid? tenantId,
        string testType,
        string sourceId,
        DateTime recordTime,
        DateTime serverTime,
        string tester,
        string groupNo,
        string temperature,
        string materialType,
        string machine,
        string method,
        string standard,
        WRecordState state,
        string designStrengthLevel,
        string position,
        WRecordType recordType
        ) : base(id)
    {
        TenantId = tenantId;
        TestType = testType;
        SourceId = sourceId;
        RecordTime = recordTime;
        ServerTime = serverTime;
        // Tester, GroupNo and the material and machine fields are typed non-nullable in the
        // parameters but stored in nullable properties. None of them is checked against its
        // 64-character limit.
        Tester = tester;
        GroupNo = groupNo;
        Temperature = temperature;
        MaterialType = materialType;
        Machine = machine;
        Method = method;
        Standard = standard;
        State = state;
        // A new record always starts open. CloseTime uses DateTime.MinValue as its unset value
        // because the property is not nullable.
        IsClosed = false;
        CloseTime = DateTime.MinValue;
        CloserId = Guid.Empty;
        // The closer name and the three text fields are set to a fixed value rather than null, so
        // new rows never carry null there.
        CloserName = "";
        ProblemReason = "";
        TreatmentMethod = "";
        ProcessingResults = "";
        DesignStrengthLevel = designStrengthLevel;
        Position = position;
        // RecordType is stored as given; the enum value is not validated.
        RecordType = recordType;
    }
}
