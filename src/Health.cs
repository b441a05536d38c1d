using UnityEngine;

/// <summary>
/// Keeps an object's health. Once it runs out, the object comes back at its respawn checkpoint with
/// full health, or is destroyed when it has none.
/// </summary>
public class Health : MonoBehaviour
{
    public float health;
    public float maxHealth;
    private Transform respawnCheckpoint;

    /// <summary>
    /// Keeps the checkpoint the object comes back to when its health runs out.
    /// </summary>
    public void SetRespawnCheckpoint(Transform checkpoint)
    {
        respawnCheckpoint = checkpoint;
    }

    void Update()
    {
        if(health <= 0)
        {
            if(respawnCheckpoint != null)
            {
                transform.position = respawnCheckpoint.position;
                health = maxHealth;
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }
}
