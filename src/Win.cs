using UnityEngine;

/// <summary>
/// To use this, attach it to an object with a trigger collider.
/// When the player's ship enters it, the win text is shown, the win clip is played and the game stops.
/// </summary>
[RequireComponent(typeof(Collider))]
public class Win : MonoBehaviour
{
    /// <summary>
    /// Text to display the player has won.
    /// </summary>
    public TextMesh winText;

    /// <summary>
    /// Clip to play when the player has won.
    /// </summary>
    public AudioClip winClip;

    private void Start()
    {
        // Unlike Lose, there is no null check here, so winText must be assigned or Start throws.
        winText.gameObject.SetActive(false);
    }

    private void OnTriggerEnter(Collider collider)
    {
        // Only a collider carrying a PlayerShip counts; other objects entering the trigger are
        // ignored.
        if (collider.GetComponent<PlayerShip>() != null)
        {
            //show text
            winText.gameObject.SetActive(true);
            //play clip
            if (winClip != null)
            {
                // With timeScale set to zero below, the clip still plays because audio playback is
                // not scaled by time.
                AudioSource.PlayClipAtPoint(winClip, transform.position);
            }
            //stop time
            Time.timeScale = 0;
        }
    }
}
