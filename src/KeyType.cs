/// <summary>
/// This script allows us to differentiate which door we're getting locked by
/// </summary>
public enum KeyType
{
    /// <summary>
    /// Normal is the default value, 0, for any unassigned KeyType field.
    /// </summary>
    Normal,
    Blue,
    Red,
}
