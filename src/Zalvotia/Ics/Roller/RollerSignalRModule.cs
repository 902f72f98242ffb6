using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Roller;

/// <summary>
/// The real-time module of the larger program; nothing in this module uses a hub.
/// </summary>
public class RollerSignalRModule : AbpModule
{
}
