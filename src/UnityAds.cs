using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rewarded-ad button; HighScoreText resets its label when the game over page closes.
/// </summary>
public class UnityAds : MonoBehaviour
{
    public Text AdText;
}
