/*
 * Exits the application by calling Application.Quit from OnApplicationQuit.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitOnClick : MonoBehaviour
{
    public void OnApplicationQuit()
    {
        Application.Quit();
    }
}
