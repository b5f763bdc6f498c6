/*
 * Defines a closing entry for a test record. It holds the RecordId, close time, closer id and
 * name, an optional department, and the problem reason, treatment and result texts. It is fully
 * audited but has no TenantId, and nothing in it says which record kind RecordId refers to.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Records;

/// <summary>
/// 试验室关闭
/// </summary>
public class TestRoomClose : FullAuditedEntity<Guid>
{
    /// <summary>
    /// 记录主键
    /// </summary>
    public Guid RecordId { get; set; }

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
    /// 部门
    /// </summary>
    [MaxLength(64)]
    public string? Department { get; set; }

    /// <summary>
    /// 问题原因
    /// </summary>
    [MaxLength(2048)]
    public string ProblemReason { get; set; } = null!;

    /// <summary>
    /// 处理方式
    /// </summary>
    [MaxLength(2048)]
    public string TreatmentMethod { get; set; } = null!;

    /// <summary>
    /// 处理结果
    /// </summary>
    [MaxLength(2048)]
    public string ProcessingResults { get; set; } = null!;

    /// <summary>
    /// Protected for ORM materialization.
    /// </summary>
    protected TestRoomClose() { }

    /// <summary>
    /// Copies every argument as given. department is typed non-nullable although the property
    /// allows null, and the 2048-character limits on the three text fields are not checked here.
    /// </summary>
    public TestRoomClose(
        Guid id,
        Guid recordId,
        DateTime closeTime,
        Guid closerId,
        string closerName,
        string department,
        string problemReason,
        string treatmentMethod,
        string processingResults
        ) : base(id)
    {
        RecordId = recordId;
        CloseTime = closeTime;
        CloserId = closerId;
        CloserName = closerName;
        Department = department;
        ProblemReason = problemReason;
        TreatmentMethod = treatmentMethod;
        ProcessingResults = processingResults;
    }
}
