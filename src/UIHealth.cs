using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Displays health in real time on a slider.
/// </summary>
public class UIHealth : MonoBehaviour
{
    public Slider slider;       // Slider that displays the health
    public Health health;       // Health component whose health is displayed

    /// <summary>
    /// Over each frame, update the health bar to take up a certain ammount of spacde based on your remaining health
    /// </summary>
    void Update()
    {
        // Yields a fraction, for example 25 / 100 gives 0.25, so the slider range should be 0 to
        // 1; float fields are assumed here.
        slider.value = health.health / health.maxHealth;    //changes the value of the  public slider created above  to update  healthbar
    }
}
