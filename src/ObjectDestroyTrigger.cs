using UnityEngine;

/// <summary>
/// This script can serve as a template to make your own logic.
/// To use this script, simply drag a couple of objects
/// into the objects array in this script and when all of them are 
/// destroyed, this script will say that all the objects have been destroyed.
/// When the list is empty, we will run the OnTrigger script and disable this script.
/// </summary>
public class ObjectDestroyTrigger : MonoBehaviour
{
    public GameObject[] objects;
    
    void Update()
    {
		// Unity's null check also counts destroyed objects as null, so destroyed entries are
		// skipped.
		for (int i = 0; i < objects.Length; ++i)
        {
            if(objects[i] != null)
            { 
                // Any live object means we wait another frame.
                return;
            }
        }
        //if not returned, then clearly no 'objects' remaining, meaning that..
        OnTrigger();
		//..deactivate this script.
        this.enabled = false;
    }

    /// <summary>
    /// What happen if all  objects have  been destroyed?
    /// </summary>
    protected virtual void OnTrigger()
    {
        Debug.Log("All objects have been destroyed! Let's do something!");	
    }
}
