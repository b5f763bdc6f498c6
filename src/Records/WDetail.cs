using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TestRoom.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.TestRoom.Records;

/// <summary>
/// W试件明细
/// </summary>
public class WDetail : Entity<Guid>, IMultiTenant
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
    /// 设备起始目录名称
    /// </summary>
    [MaxLength(64)]
    public string? SourceId { get; set; }

    /// <summary>
    /// 试件到达格式 {TestNo}-{标示数字(1~99)}
    /// </summary>
    [MaxLength(64)]
    public string Index { get; set; } = null!;

    /// <summary>
    /// 直径
    /// </summary>
    public double CircleDo { get; set; }

    /// <summary>
    /// 原始长度
    /// </summary>
    public double Lo { get; set; }

    /// <summary>
    /// 最大力
    /// </summary>
    public double FmLoad { get; set; }

    /// <summary>
    /// 上屈服力
    /// </summary>
    public double FeHLoad { get; set; }

    /// <summary>
    /// 下屈服力
    /// </summary>
    public double FeLLoad { get; set; }

    /// <summary>
    /// 断后标距
    /// </summary>
    public double Lu { get; set; }

    /// <summary>
    /// 首断后标距
    /// </summary>
    public double At { get; set; }

    /// <summary>
    /// 抗拉强度
    /// </summary>
    public double Rm { get; set; }

    /// <summary>
    /// 上屈服强度
    /// </summary>
    public double ReH { get; set; }

    /// <summary>
    /// 下屈服强度
    /// </summary>
    public double ReL { get; set; }

    /// <summary>
    /// 最大力总延伸率
    /// </summary>
    public double DLm { get; set; }

    /// <summary>
    /// 断裂总延伸率
    /// </summary>
    public double Agt { get; set; }

    /// <summary>
    /// 载荷应力/伸长率
    /// </summary>
    public string? Data { get; set; }

    /// <summary>
    /// 备用数据
    /// </summary>
    public string? Data2 { get; set; }

    /// <summary>
    /// 试件状态
    /// </summary>
    public WRecordState State { get; set; }

    /// <summary>
    /// 断后面积
    /// </summary>
    public double So { get; set; }

    /// <summary>
    /// 开始时间
    /// </summary>
    public DateTime? StartTime { get; set; }

    /// <summary>
    /// 完成时间
    /// </summary>
    public DateTime? EndTime { get; set; }

    /// <summary>
    /// 试验时间 (s)
    /// </summary>
    public long TestTime { get; set; }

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
    protected WDetail() { }

    /// <summary>
    /// Index is a string such as the test number followed by a dash and a specimen number from 1 to
    /// 99, not a numeric position.
    /// </summary>
    public WDetail(
        Guid id,
        Guid? tenantId,
        Guid recordId,
        string sourceId,
        string index,
        double circleDo,
        double lo,
        double fmLoad,
        double feHLoad,
        double feLLoad,
        double lu,
        double at,
        double rm,
        double reH,
        double reL,
        double dLm,
        double agt,
        string data,
        string data2,
        WRecordState state,
        double so,
        DateTime? startTime,
        DateTime? endTime,
        long testTime,
        string? videoUrl,
        string? videoImgUrl
        ) : base(id)
    {
        TenantId = tenantId;
        RecordId = recordId;
        SourceId = sourceId;
        Index = index;
        CircleDo = circleDo;
        Lo = lo;
        FmLoad = fmLoad;
        FeHLoad = feHLoad;
        FeLLoad = feLLoad;
        Lu = lu;
        At = at;
        Rm = rm;
        ReH = reH;
        ReL = reL;
        DLm = dLm;
        Agt = agt;
        Data = data;
        Data2 = data2;
        State = state;
        So = so;
        StartTime = startTime;
        EndTime = endTime;
        // TestTime is in seconds and is taken as given, not derived from StartTime and EndTime,
        // which may be null.
        TestTime = testTime;
        VideoUrl = videoUrl;
        VideoImgUrl = videoImgUrl;
    }
}
