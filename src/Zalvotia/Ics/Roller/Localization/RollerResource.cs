namespace Zalvotia.Ics.Roller.Localization;

/// <summary>
/// Texts in Localization/Roller/*.json.
/// </summary>
public class RollerResource
{
}
