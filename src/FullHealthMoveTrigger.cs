using UnityEngine;

/// <summary>
/// Tgis script extends FullHealthTrigger and
/// can be used as a template for making own logic.
/// It  allows to move the entity which is attached
/// to the object with this script to MoveTarget gameobject's position
/// In unity editor assing variable 'moves'  to the gameobject that is a moving location
/// </summary>
public class FullHealthMoveTrigger : FullHealthTrigger
{
    public MoveToPosition[] moves;
    
    /// <summary>
    /// Each MoveToPosition in order has Move called once; moves must be assigned and hold no null
    /// entries.
    /// </summary>
    protected override void OnFullHealthTrigger()
    {
		//Moves the object with the Health script to the set target position.
        for (int i = 0; i < moves.Length; ++i)
        {
            // Runs only once, because the base class disables itself right after this call.
            moves[i].Move();
        }
    }
}
