using UnityEngine;

/// <summary>
/// Shows the warning text while the player is in a danger zone.
/// </summary>
public class DangerZoneManager : MonoBehaviour
{
    public static DangerZoneManager instance;

    /// <summary>
    /// Text to display while the player is in a danger zone.
    /// </summary>
    public TextMesh warningText;

    void Awake()
    {
        // Set before Start, so the instance is there before anything enters a danger zone.
        instance = this;
    }

    void Start()
    {
        warningText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the warning text.
    /// </summary>
    public void EnteredDangerZone()
    {
        warningText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the warning text.
    /// </summary>
    public void ExitedDangerZone()
    {
        warningText.gameObject.SetActive(false);
    }
}
