namespace Zalvotia.Ics.Roller.WorkOrders;

/// <summary>
/// 记录类型：摊铺或碾压
/// </summary>
public enum RollerWorkOrderRecordType
{
    Paving = 1,
    Compaction = 2
}
