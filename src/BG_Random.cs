using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one background of the list, chosen at random, and hides the rest. The first one is the
/// day background, for which the bonus labels turn white.
/// </summary>
public class BG_Random : MonoBehaviour
{
    public static BG_Random Instance;

    public List<GameObject> BackGroundList;

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        int chosen = Random.Range(0, BackGroundList.Count);
        for (int i = 0; i < BackGroundList.Count; i++)
        {
            BackGroundList[i].SetActive(i == chosen);
        }
    }
}
