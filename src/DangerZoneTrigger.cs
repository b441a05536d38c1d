using UnityEngine;

/// <summary>
/// The script tells the DangerZoneManager when the player enters or exits the danger zone.
/// </summary>
public class DangerZoneTrigger : SpatialTrigger
{
	/// <summary>
	/// Tells the DangerZoneManager whether the trigger was entered or exited.
	/// </summary>
    protected override void OnTrigger(Collider collider, bool enter)
    {
        // This overrides the two-argument hook, so exits are reported too and not only entries.
        if(enter)
        {
            // Needs DangerZoneManager.instance to be set before any tagged object enters, or this
            // throws.
            DangerZoneManager.instance.EnteredDangerZone();
        }
        else
        {
            DangerZoneManager.instance.ExitedDangerZone();
        }
    }
}
