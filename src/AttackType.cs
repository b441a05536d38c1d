/// <summary>
/// Enum for attack types
/// </summary>
public enum AttackType
{
    /// <summary>
    /// Primary is the default value, 0, for any unassigned AttackType field.
    /// </summary>
    Primary,
    Secondary,
}
