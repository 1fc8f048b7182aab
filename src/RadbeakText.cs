/*
 * Shows the shared score multiplier as text on this object's Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class RadbeakText : MonoBehaviour
{
    private Text Radbeak_Multiplier;

    public static RadbeakText Instance;

    private void Awake()
    {
        Radbeak_Multiplier = GetComponent<Text>();

        Instance = this;
    }

    void Update()
    {
        // Rebuilt every frame, so any multiplier change appears without notification.
        Radbeak_Multiplier.text = "Score Multiplier: " + GameManager.Instance.scoremultiplier.ToString();
    }
}
