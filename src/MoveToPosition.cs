using UnityEngine;

/// <summary>
/// Moves this object to the MoveTarget gameobject's position when Move is called.
/// </summary>
public class MoveToPosition : MonoBehaviour
{
    public Transform moveTarget;

    /// <summary>
    /// Puts this object at moveTarget's position.
    /// </summary>
    public void Move()
    {
        transform.position = moveTarget.position;
    }
}
