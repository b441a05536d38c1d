using UnityEngine;

/// <summary>
/// To use this, simply attach it to the player.
/// When the player is destroyed, the lose text is shown, the lose clip is played and the game stops.
/// </summary>
public class Lose : MonoBehaviour
{
    /// <summary>
    /// Text to display the player has lost.
    /// </summary>
    public TextMesh loseText;

    /// <summary>
    /// Clip to play when the player has lost.
    /// </summary>
    public AudioClip loseClip;

    private void Start()
    {
        // The null check lets the component run with no lose text assigned; OnDestroy checks again
        // for the same reason.
        if (loseText != null)
        {
            loseText.gameObject.SetActive(false);
        }
        
    }

    /// <summary>
    /// This is the moment where the player will lose.
    /// </summary>
    private void OnDestroy()
    {
        //display lose text.
        if (loseText != null)
        {
            loseText.gameObject.SetActive(true);
        }
        //stop the game.
        Time.timeScale = 0;
        //play a sound..
        if (loseClip != null)
        {
            // PlayClipAtPoint creates its own temporary source, so the clip can play even though
            // this object is being destroyed.
            AudioSource.PlayClipAtPoint(loseClip, transform.position);
        }
        
    }
}
