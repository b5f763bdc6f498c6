/*
 * Defines a W rule, a named, fully audited entity with a remark and the threshold values MinReL,
 * MinRm, MinA and MinAgt, plus MinRmReL and MaxRelRel. It has no TenantId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.TestRoom.Rules;

public class WRule: FullAuditedEntity<Guid>
{
    /// <summary>
    /// 名称
    /// </summary>
    [MaxLength(64)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(2048)]
    public string? Remark { get; set; }

    #region 数据值
    /// <summary>
    /// Rel最小值
    /// </summary>
    public double MinReL { get; set; }
    /// <summary>
    /// Rm最小值
    /// </summary>
    public double MinRm { get; set; }
    /// <summary>
    /// A最小值
    /// </summary>
    public double MinA { get; set; }
    /// <summary>
    /// Agt最小值
    /// </summary>
    public double MinAgt { get; set; }

    public double MinRmReL { get; set; }

    public double MaxRelRel { get; set; }
    #endregion

    /// <summary>
    /// Protected for ORM materialization.
    /// </summary>
    protected WRule() { }

    /// <summary>
    /// Copies all six threshold values without checking their range or that minimums stay below any
    /// maximum.
    /// </summary>
    public WRule(Guid id,
        string name,
        string? remark,
        double minReL,
        double minRm,
        double minA,
        double minAgt,
        double minRmReL,
        double maxRelRel
        ) : base(id)
    {
        // Name is limited to 64 characters by its attribute, which this constructor does not
        // enforce.
        Name = name;
        Remark = remark;
        MinReL = minReL;
        MinRm = minRm;
        MinA = minA;
        MinAgt = minAgt;
        MinRmReL = minRmReL;
        MaxRelRel = maxRelRel;
    }
}
