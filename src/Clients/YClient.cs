/*
 * Defines the Y client, a tenant-scoped, fully audited entity with a code, name, remark,
 * comma-separated SMS numbers, message-center group id and a YAlarmRule value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Clients;

/// <summary>
/// 客户端
/// </summary>
public class YClient : FullAuditedEntity<Guid>, IMultiTenant
{
    /// <summary>
    /// 租客Id
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// 客户端编码
    /// </summary>
    [MaxLength(64)]
    public string Code { get; set; } = null!;

    /// <summary>
    /// 客户端名称
    /// </summary>
    [MaxLength(256)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// 备注
    /// </summary>
    [MaxLength(2048)]
    public string? Remark { get; set; }

    /// <summary>
    /// 短信手机号码(多个使用','隔开)
    /// </summary>
    [MaxLength(2048)]
    public string? SmsPhoneNumbers { get; set; }

    /// <summary>
    /// 报警规则
    /// </summary>
    public YAlarmRule AlarmRule { get; set; }

    /// <summary>
    /// 消息中心通知组Id
    /// </summary>
    public Guid? MessageCenterGroupId { get; set; }

    /// <summary>
    /// Protected parameterless constructor for ORM materialization only.
    /// </summary>
    protected YClient() { }

    /// <summary>
    /// Stores each argument as given. AlarmRule is set only here or through its setter, and the
    /// constructor checks none of the MaxLength limits.
    /// </summary>
    public YClient(
        Guid id,
        Guid? tenantId,
        string code,
        string name,
        string? remark,
        string? smsPhoneNumbers,
        YAlarmRule alarmRule,
        Guid? messageCenterGroupId
        ) : base(id)
    {
        // A null tenantId places the client on the host side rather than in a tenant.
        TenantId = tenantId;
        Code = code;
        Name = name;
        Remark = remark;
        SmsPhoneNumbers = smsPhoneNumbers;
        AlarmRule = alarmRule;
        MessageCenterGroupId = messageCenterGroupId;
    }
}
