using UnityEngine;
using UnityEngine.UI; // Import UI library

/// <summary>
/// Guarantees the Text component that OnEnable fetches with GetComponent.
/// </summary>
[RequireComponent(typeof(Text))]

public class HighScoreText : MonoBehaviour
{
    // Reference to the text component
    private Text highscore;
    public UnityAds unityAds;

    private void OnEnable()
    {
        // Gets called when the player is at Gameover screen
        highscore = GetComponent<Text>();
        highscore.text =  "High Score: " + Save_Load.PersistentHighScore.ToString();
    }

    /// <summary>
    /// unityAds must be assigned in the Inspector, or disabling this object throws.
    /// </summary>
    private void OnDisable()
    {
        // Gets called when the players shows the unity ad and gets reward and continues
        unityAds.AdText.text = "Unlock the Ad to earn a Reward!";
    }
}
