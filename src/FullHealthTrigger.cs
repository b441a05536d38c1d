using UnityEngine;

/// <summary>
/// Tgis script can be used as a template for making own logic.
/// It will just display a message if the object has full heath.
/// To use it, simply attach it to an object that has a Health component.
/// 'health' variable of this object should be assigned to the object with Health script.
/// </summary>
public class FullHealthTrigger : MonoBehaviour
{
    public Health health;
    
    void Update () 
    {
        // Using >= rather than == still fires if health overshoots maxHealth.
        if(health.health >= health.maxHealth)
        {
            // Subclasses override this hook; the script then disables itself so it fires only
            // once.
            OnFullHealthTrigger();
            //deactivate this script.
            this.enabled = false; 
        }
    }

    /// <summary>
    /// If the Health component 'health' reaches it's maximum.
    /// </summary>
    protected virtual void OnFullHealthTrigger()
    {
        Debug.Log(health.name + " is at full health! Let's do something!");
    }
}
