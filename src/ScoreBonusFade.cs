using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Floating bonus labels, each with a FadeIn/FadeOut coroutine pair named after its field.
/// CollisionTest finds the pair by the label object's name minus "Text", e.g. "CoinScoreText"
/// starts "CoinScoreFadeIn". A name that doesn't follow this gives a coroutine name with no match.
/// </summary>
public class ScoreBonusFade : MonoBehaviour
{
    public static ScoreBonusFade Instance;

    //Score Text UI Variables
    public Text CoinScore;
    public Text MapScore;
    public Text RadbeakScore;
    public Text EnemyScore;
    public Text FlagScore;
    public Text BurgerScore;
    public Text CupScore;
    public Text FriesScore;
    public Text BombPopScore;


    //Hoot HootGameObject
    public GameObject HootHoot;

    /// <summary>
    /// Built once in Awake from the Inspector fields. Every entry must be assigned, since Update
    /// reads each one every frame.
    /// </summary>
    private List<Text> Buffs;
    /// <summary>
    /// Fade time in seconds. Alpha moves by deltaTime / t per frame, so at 60 fps each step is
    /// about 0.067 and a full fade takes about 15 frames.
    /// </summary>
    private float t = 0.25f;

    private void Awake()
    {
        //Add the Text Values to the Buff List
        Buffs = new List<Text> { CoinScore, MapScore, RadbeakScore, EnemyScore, FlagScore, BurgerScore, CupScore, FriesScore, BombPopScore };
    }

    /// <summary>
    /// Set in Start rather than Awake, so it is still unset while other scripts run their Awake.
    /// </summary>
    void Start()
    {
        //Instance this script
        Instance = this;
    }


    void Update()
    {
        //Turn off all text alpha if the game ends.
        if(GameManager.Instance.GameOver == true)
        {
            //For-Loop goes over every Text Element and sets alpha to 0
            for(int i = 0; i < Buffs.Count; i++)
            {
                // Keeps the colour and zeroes only alpha. The colour block below keeps alpha, so
                // the labels stay hidden.
                Buffs[i].color = new Color(Buffs[i].color.r, Buffs[i].color.g, Buffs[i].color.b, 0);
            }

            // Coroutines resume after Update, so stopping them here keeps a running fade from
            // raising alpha again this frame.
            StopAllCoroutines();
        }

        //Change the Color of the Score Text Bonus when in Night Mode or Day Mode
        if (BG_Random.Instance.BackGroundList[0].activeInHierarchy)
        {
            // While the first background is active the labels are white, otherwise black. Alpha is
            // carried over so running fades are not disturbed.
            for (int i = 0; i < Buffs.Count; i++)
            {
                Buffs[i].color = new Color(1, 1, 1, Buffs[i].color.a);
            }
        }
        else
            for (int i = 0; i < Buffs.Count; i++)
            {
                Buffs[i].color = new Color(0, 0, 0, Buffs[i].color.a);
            }
    }



    //Works with the prefabs for Collision Tests.
    public void CollisionTest(Text CollisionType)
    {
        //Set the value of the Text UI to the position of the Player
        //Make sure to change the positioning points in the CollisionTest script.
        CollisionType.transform.position = HootHoot.transform.position;

        //Get the name of the text value which triggered
        //ex. CoinScoreText
        string _CollisionType = CollisionType.name;

        //Convert the string from above, and remove the
        // characters which read as "Text"
        // CoinScoreText = CoinScore
        _CollisionType = _CollisionType.Replace("Text", string.Empty);


        // Get the startcoroutine from the name above and start it
        // CoinScore = CoinScoreFadeIn
        StartCoroutine(_CollisionType + "FadeIn");
    }




//Checks for different objects the player triggers, then adds points onto the UI
#region

    IEnumerator EnemyScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        EnemyScore.text = Mathf.Round(TapController.tapControllerInstance.EagleScore * GameManager.Instance.scoremultiplier).ToString();
        // The shown value is EagleScore times the current multiplier, rounded, e.g. 10 × 2 shows
        // "20". Alpha restarts at 0 on every pickup.
        EnemyScore.color = new Color(EnemyScore.color.r, EnemyScore.color.g, EnemyScore.color.b, 0);


        // The loop only ends through the check after the yield. Color does not clamp alpha, so the
        // last step can go past 1.
        while (EnemyScore.color.a <= 1)
        {
            // The label drifts up 10 units per second from the player's position, and only while
            // fading in.
            EnemyScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            EnemyScore.color = new Color(EnemyScore.color.r, EnemyScore.color.g, EnemyScore.color.b, EnemyScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (EnemyScore.color.a >= 1)
            {
                StartCoroutine("EnemyScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator EnemyScoreFadeOut()
    {
        // Alpha is forced to exactly 1 because the fade-in may have overshot.
        EnemyScore.color = new Color(EnemyScore.color.r, EnemyScore.color.g, EnemyScore.color.b, 1);
        // Reaches 0 in about 0.25 s. The last step can leave alpha slightly below 0.
        while (EnemyScore.color.a > 0)
        {
            EnemyScore.color = new Color(EnemyScore.color.r, EnemyScore.color.g, EnemyScore.color.b, EnemyScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }
    
    /// <summary>
    /// Unlike the other labels, this one's text is never set here, so it shows whatever it already
    /// holds.
    /// </summary>
    IEnumerator RadbeakScoreFadeIn()
    {
        RadbeakScore.color = new Color(RadbeakScore.color.r, RadbeakScore.color.g, RadbeakScore.color.b, 0);
        while (RadbeakScore.color.a <= 1)
        {
            RadbeakScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            RadbeakScore.color = new Color(RadbeakScore.color.r, RadbeakScore.color.g, RadbeakScore.color.b, RadbeakScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (RadbeakScore.color.a >= 1)
            {
                StartCoroutine("RadbeakScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator RadbeakScoreFadeOut()
    {
        RadbeakScore.color = new Color(RadbeakScore.color.r, RadbeakScore.color.g, RadbeakScore.color.b, 1);
        while (RadbeakScore.color.a > 0)
        {
            RadbeakScore.color = new Color(RadbeakScore.color.r, RadbeakScore.color.g, RadbeakScore.color.b, RadbeakScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    /// <summary>
    /// Same pattern as EnemyScoreFadeIn, showing MapScore times the multiplier.
    /// </summary>
    IEnumerator MapScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        MapScore.text = Mathf.Round(TapController.tapControllerInstance.MapScore * GameManager.Instance.scoremultiplier).ToString();
        MapScore.color = new Color(MapScore.color.r, MapScore.color.g, MapScore.color.b, 0);

        while (MapScore.color.a <= 1)
        {
            MapScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            MapScore.color = new Color(MapScore.color.r, MapScore.color.g, MapScore.color.b, MapScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (MapScore.color.a >= 1)
            {
                StartCoroutine("MapScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator MapScoreFadeOut()
    {
        MapScore.color = new Color(MapScore.color.r, MapScore.color.g, MapScore.color.b, 1);
        while (MapScore.color.a > 0)
        {
            MapScore.color = new Color(MapScore.color.r, MapScore.color.g, MapScore.color.b, MapScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    /// <summary>
    /// Same pattern as EnemyScoreFadeIn, showing MoneyScore times the multiplier.
    /// </summary>
    IEnumerator CoinScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        CoinScore.text = Mathf.Round(TapController.tapControllerInstance.MoneyScore * GameManager.Instance.scoremultiplier).ToString();
        CoinScore.color = new Color(CoinScore.color.r, CoinScore.color.g, CoinScore.color.b, 0);

        while (CoinScore.color.a <= 1)
        {
            CoinScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            CoinScore.color = new Color(CoinScore.color.r, CoinScore.color.g, CoinScore.color.b, CoinScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (CoinScore.color.a >= 1)
            {
                StartCoroutine("CoinScoreFadeOut");
                yield break;

            }
        }
    }

    IEnumerator CoinScoreFadeOut()
    {
        CoinScore.color = new Color(CoinScore.color.r, CoinScore.color.g, CoinScore.color.b, 1);
        while (CoinScore.color.a > 0)
        {
            CoinScore.color = new Color(CoinScore.color.r, CoinScore.color.g, CoinScore.color.b, CoinScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    /// <summary>
    /// Same pattern as EnemyScoreFadeIn, showing FlagScore times the multiplier.
    /// </summary>
    IEnumerator FlagScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        FlagScore.text = Mathf.Round(TapController.tapControllerInstance.FlagScore * GameManager.Instance.scoremultiplier).ToString();
        FlagScore.color = new Color(FlagScore.color.r, FlagScore.color.g, FlagScore.color.b, 0);

        while (FlagScore.color.a <= 1)
        {
            FlagScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            FlagScore.color = new Color(FlagScore.color.r, FlagScore.color.g, FlagScore.color.b, FlagScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (FlagScore.color.a >= 1)
            {
                StartCoroutine("FlagScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator FlagScoreFadeOut()
    {
        FlagScore.color = new Color(FlagScore.color.r, FlagScore.color.g, FlagScore.color.b, 1);
        while (FlagScore.color.a > 0)
        {
            FlagScore.color = new Color(FlagScore.color.r, FlagScore.color.g, FlagScore.color.b, FlagScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    /// <summary>
    /// Same pattern as EnemyScoreFadeIn, showing BurgerScore times the multiplier.
    /// </summary>
    IEnumerator BurgerScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        BurgerScore.text = Mathf.Round(TapController.tapControllerInstance.BurgerScore * GameManager.Instance.scoremultiplier).ToString();
        BurgerScore.color = new Color(BurgerScore.color.r, BurgerScore.color.g, BurgerScore.color.b, 0);

        while (BurgerScore.color.a <= 1)
        {
            BurgerScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            BurgerScore.color = new Color(BurgerScore.color.r, BurgerScore.color.g, BurgerScore.color.b, BurgerScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (BurgerScore.color.a >= 1)
            {
                StartCoroutine("BurgerScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator BurgerScoreFadeOut()
    {
        BurgerScore.color = new Color(BurgerScore.color.r, BurgerScore.color.g, BurgerScore.color.b, 1);
        while (BurgerScore.color.a > 0)
        {
            BurgerScore.color = new Color(BurgerScore.color.r, BurgerScore.color.g, BurgerScore.color.b, BurgerScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    /// <summary>
    /// Same pattern as EnemyScoreFadeIn, showing CupScore times the multiplier.
    /// </summary>
    IEnumerator CupScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        CupScore.text = Mathf.Round(TapController.tapControllerInstance.CupScore * GameManager.Instance.scoremultiplier).ToString();
        CupScore.color = new Color(CupScore.color.r, CupScore.color.g, CupScore.color.b, 0);

        while (CupScore.color.a <= 1)
        {
            CupScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            CupScore.color = new Color(CupScore.color.r, CupScore.color.g, CupScore.color.b, CupScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (CupScore.color.a >= 1)
            {
                StartCoroutine("CupScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator CupScoreFadeOut()
    {
        CupScore.color = new Color(CupScore.color.r, CupScore.color.g, CupScore.color.b, 1);
        while (CupScore.color.a > 0)
        {
            CupScore.color = new Color(CupScore.color.r, CupScore.color.g, CupScore.color.b, CupScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    /// <summary>
    /// Same pattern as EnemyScoreFadeIn, showing FriesScore times the multiplier.
    /// </summary>
    IEnumerator FriesScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        FriesScore.text = Mathf.Round(TapController.tapControllerInstance.FriesScore * GameManager.Instance.scoremultiplier).ToString();
        FriesScore.color = new Color(FriesScore.color.r, FriesScore.color.g, FriesScore.color.b, 0);

        while (FriesScore.color.a <= 1)
        {
            FriesScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            FriesScore.color = new Color(FriesScore.color.r, FriesScore.color.g, FriesScore.color.b, FriesScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (FriesScore.color.a >= 1)
            {
                StartCoroutine("FriesScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator FriesScoreFadeOut()
    {
        FriesScore.color = new Color(FriesScore.color.r, FriesScore.color.g, FriesScore.color.b, 1);
        while (FriesScore.color.a > 0)
        {
            FriesScore.color = new Color(FriesScore.color.r, FriesScore.color.g, FriesScore.color.b, FriesScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    /// <summary>
    /// Same pattern as EnemyScoreFadeIn, showing BombPopScore times the multiplier.
    /// </summary>
    IEnumerator BombPopScoreFadeIn()
    {
        //Set the value of the Text mid coroutine instead of at
        //the start due to no value present from original score
        BombPopScore.text = Mathf.Round(TapController.tapControllerInstance.BombPopScore * GameManager.Instance.scoremultiplier).ToString();
        BombPopScore.color = new Color(BombPopScore.color.r, BombPopScore.color.g, BombPopScore.color.b, 0);

        while (BombPopScore.color.a <= 1)
        {
            BombPopScore.transform.position += new Vector3(0, 10f, 0) * Time.deltaTime;
            BombPopScore.color = new Color(BombPopScore.color.r, BombPopScore.color.g, BombPopScore.color.b, BombPopScore.color.a + Time.deltaTime / t);
            yield return null;

            //Runs Fade out Coroutine when fadein coroutine finishes
            if (BombPopScore.color.a >= 1)
            {
                StartCoroutine("BombPopScoreFadeOut");
                yield break;
            }
        }
    }

    IEnumerator BombPopScoreFadeOut()
    {
        BombPopScore.color = new Color(BombPopScore.color.r, BombPopScore.color.g, BombPopScore.color.b, 1);
        while (BombPopScore.color.a > 0)
        {
            BombPopScore.color = new Color(BombPopScore.color.r, BombPopScore.color.g, BombPopScore.color.b, BombPopScore.color.a - Time.deltaTime / t);
            yield return null;
        }
    }

    #endregion
}
