/*
 * Defines a K test record, a tenant-scoped header for a set of specimens. It holds the sending
 * device, test number, variety, design strength level, size, specimen count and design age. It
 * also stores an overall TestResult with YResult and ZResult, the rule code and the Y and Z
 * minimum values of the rule applied, and position texts. A closing block records the closer,
 * time, reason, treatment and outcome. State reuses the WRecordState enum, and the record is a
 * plain Entity without audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Records;

/// <summary>
/// K试验单
/// </summary>
public class KRecord : Entity<Guid>, IMultiTenant
{
    /// <summary>
    /// 租客Id
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 发送端设备编号
    /// </summary>
    [MaxLength(64)]
    public string DeviceNo { get; set; } = null!;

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
    /// 设备编号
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
    /// 试验编号
    /// </summary>
    [MaxLength(64)]
    public string TestNo { get; set; } = null!;

    /// <summary>
    /// 品种
    /// </summary>
    [MaxLength(32)]
    public string Variety { get; set; } = null!;

    /// <summary>
    /// 设计强度等级
    /// </summary>
    [MaxLength(16)]
    public string StrengthLevel { get; set; } = null!;

    /// <summary>
    /// 规格
    /// </summary>
    [MaxLength(32)]
    public string Size { get; set; } = null!;

    /// <summary>
    /// 试块数
    /// </summary>
    public int Count { get; set; }

    /// <summary>
    /// 设计龄期
    /// </summary>
    public int Age { get; set; }

    /// <summary>
    /// 试验结果
    /// </summary>
    public double TestResult { get; set; }

    /// <summary>
    /// Y结果
    /// </summary>
    public double YResult { get; set; }

    /// <summary>
    /// Z结果
    /// </summary>
    public double ZResult { get; set; }

    /// <summary>
    /// 规则编码
    /// </summary>
    [MaxLength(16)]
    public string RuleCode { get; set; } = null!;

    /// <summary>
    /// 规则Y最小值
    /// </summary>
    public double RuleYMinValue { get; set; }

    /// <summary>
    /// 规则Z最小值
    /// </summary>
    public double RuleZMinValue { get; set; }

    /// <summary>
    /// 试验类型
    /// </summary>
    [MaxLength(64)]
    public string TestType { get; set; } = null!;

    /// <summary>
    /// 部位
    /// </summary>
    public string? Position { get; set; }

    /// <summary>
    /// 部位Y
    /// </summary>
    public string? PositionY { get; set; }

    /// <summary>
    /// 部位Z
    /// </summary>
    public string? PositionZ { get; set; }

    /// <summary>
    /// Protected so the ORM can create instances before filling properties.
    /// </summary>
    protected KRecord() { }

    /// <summary>
    /// Unlike the W and Y records, every field here comes from the caller, including the closing
    /// block. A new record is therefore open or closed exactly as the arguments say.
    /// </summary>
    public KRecord(
        Guid id,
        Guid? tenantId,
        string deviceNo,
        WRecordState state,
        bool isClosed,
        DateTime closeTime,
        Guid closerId,
        string closerName,
        string problemReason,
        string treatmentMethod,
        string processingResults,
        string sourceId,
        DateTime recordTime,
        DateTime serverTime,
        string testNo,
        string variety,
        string strengthLevel,
        string size,
        int count,
        int age,
        double testResult,
        double yResult,
        double zResult,
        string ruleCode,
        double ruleYMinValue,
        double ruleZMinValue,
        string testType,
        string position,
        string positionY,
        string positionZ
        ) : base(id)
    {
        // Arguments are assigned in declaration order, with no validation and no trimming to the
        // MaxLength limits.
        TenantId = tenantId;
        DeviceNo = deviceNo;
        State = state;
        // IsClosed is independent of CloseTime, CloserId and CloserName; the constructor does not
        // keep them consistent.
        IsClosed = isClosed;
        CloseTime = closeTime;
        CloserId = closerId;
        CloserName = closerName;
        ProblemReason = problemReason;
        TreatmentMethod = treatmentMethod;
        ProcessingResults = processingResults;
        SourceId = sourceId;
        // RecordTime is the client-side upload time and ServerTime the server-side one. Both are
        // stored as given, with no time-zone conversion.
        RecordTime = recordTime;
        ServerTime = serverTime;
        TestNo = testNo;
        Variety = variety;
        StrengthLevel = strengthLevel;
        Size = size;
        Count = count;
        Age = age;
        TestResult = testResult;
        YResult = yResult;
        ZResult = zResult;
        // RuleCode has the same 16-character limit as KRule.Code, and RuleYMinValue and
        // RuleZMinValue mirror KRule's MinYValue and MinZValue. These values are stored on the
        // record rather than referenced by rule id, so later rule edits do not change them.
        RuleCode = ruleCode;
        RuleYMinValue = ruleYMinValue;
        RuleZMinValue = ruleZMinValue;
        TestType = testType;
        // Position, PositionY and PositionZ have no length limit, unlike most strings here.
        Position = position;
        PositionY = positionY;
        PositionZ = positionZ;
    }
}
