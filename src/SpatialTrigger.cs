using UnityEngine;

/// <summary>
/// This script will detect if a tagged object (by default, the player) has entered this gameobject's collider.
/// </summary>
public class SpatialTrigger : MonoBehaviour
{
    /// <summary>
    /// Comparison is exact and case-sensitive; an empty string matches no object.
    /// </summary>
    public string   triggerTag = "Player";
    
    private void OnTriggerEnter(Collider collider)
    {
        // Both enter and exit pass through the same tag filter, so subclasses only ever see tagged
        // colliders.
        if(collider.tag == triggerTag)
        {
            OnTrigger(collider, true);
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if(collider.tag == triggerTag)
        {
            OnTrigger(collider, false);
        }
    }

    /// <summary>
    /// Called when a tagged object enters or exits the trigger
    /// </summary>
    protected virtual void OnTrigger(Collider collider, bool enter)
    {
        // By default exits are dropped; only entries reach the one-argument OnTrigger.
        if(enter)
        {
            OnTrigger(collider);
        }
    }

    /// <summary>
    /// Called when a tagged object enters the trigger
    /// </summary>
    protected virtual void OnTrigger(Collider collider)
    {
        Debug.Log(collider.name + " has entered this spatial trigger! Let's do something!");
    }
}
