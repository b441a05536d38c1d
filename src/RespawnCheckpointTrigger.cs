using UnityEngine;

/// <summary>
/// Allows us tohave physical checkpoints in our set.
/// Also sets gameobject as a respawn point for the designated player tag
/// </summary>
public class RespawnCheckpointTrigger :SpatialTrigger
{

    /// <summary>
    /// Sets this object as the respawn checkpoint of the entering object's Health
    /// </summary>
    protected override void OnTrigger(Collider collider)
    {
        Health health = collider.GetComponent<Health>();
        // A tagged collider with no Health component is ignored.
        if(health != null)
        {
            // The checkpoint is this trigger's transform, so moving the trigger moves the respawn
            // point.
            health.SetRespawnCheckpoint(transform);
        }
    }
}
