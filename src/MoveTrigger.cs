using UnityEngine;

/// <summary>
/// Moves a ship ton a designated object in play area when called
/// </summary>
public class MoveTrigger : SpatialTrigger
{
    public MoveToPosition[] moves;
    
    /// <summary>
    /// Runs the move action of each MoveToPosition
    /// </summary>
    protected override void OnTrigger(Collider collider)
    {
        // Every move runs on each entry, not only the first one.
        for(int i = 0; i < moves.Length; ++i)
        {
            moves[i].Move();
        }
    }
}
