using UnityEngine;

/// <summary>
/// Destroys its own GameObject once destroyTime seconds of scaled game time have passed.
/// </summary>
public class DestroyTimer : MonoBehaviour
{
    public float destroyTime;                                   // This variable stores the total amount of time 
    private float destroyTimer;                                 // This is the real time measurement of time, 
                                                                // destoryTimer is then compared to destroyTime


    /// <summary>
    /// This is run when started so set timer to zero.
    /// </summary>
    void Start()
    {
        // With destroyTime zero or negative, the object is destroyed on its first Update.
        destroyTimer = 0; 
    }
    
    /// <summary>
    /// This is run every frame
    /// </summary>
    void Update()
    {
        // deltaTime is scaled, so while timeScale is zero the timer stops counting.
        destroyTimer += Time.deltaTime;                          // computes total time in game
        if(destroyTimer >= destroyTime)                          // checks if total time elapsed in game greater thand or = to amunt of time set in inspector
        {
            Destroy(gameObject);                                 // destroys variable gameobject
        }
    }
}
