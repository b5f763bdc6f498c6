/*
 * Defines a K rule with a code, strength level, age in days, minimum Y and Z values and a remark.
 * It is a fully audited entity with no TenantId, so ABP's tenant filter does not apply to it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.TestRoom.Rules;

public class KRule : FullAuditedEntity<Guid>
{
    /// <summary>
    /// 编码
    /// </summary>
    [MaxLength(16)]
    public string Code { get; set; } = null!;

    /// <summary>
    /// 强度等级
    /// </summary>
    [MaxLength(16)]
    public string StrengthLevel { get; set; } = null!;

    /// <summary>
    /// 天数
    /// </summary>
    public int Age { get; set; }

    /// <summary>
    /// y轴最小值
    /// </summary>
    public double MinYValue { get; set; }

    /// <summary>
    /// z轴最小值
    /// </summary>
    public double MinZValue { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(2048)]
    public string? Remark { get; set; }

    /// <summary>
    /// Protected for ORM materialization.
    /// </summary>
    protected KRule() { }

    /// <summary>
    /// Assigns each argument with no check that Code or StrengthLevel fit their 16-character
    /// limits.
    /// </summary>
    public KRule(
        Guid id,
        string code,
        string strengthLevel,
        int age,
        double minYValue,
        double minZValue,
        string? remark
    ) : base(id)
    {
        Code = code;
        StrengthLevel = strengthLevel;
        Age = age;
        MinYValue = minYValue;
        MinZValue = minZValue;
        Remark = remark;
    }
}
