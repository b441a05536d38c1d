using UnityEngine;

/// <summary>
/// Marks the player's ship, so that Win tells it from other objects.
/// </summary>
public class PlayerShip : MonoBehaviour
{
}
