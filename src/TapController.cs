using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's bird. Acts on the tag of whatever it touches: pickups score and count, power-ups
/// start, enemy birds are lit up while the shield is on and end the run otherwise.
/// </summary>
public class TapController : MonoBehaviour
{
    public static TapController tapControllerInstance;

    // Points per kind, before the score multiplier
    public float EagleScore = 10f;
    public float MapScore = 50f;
    public float MoneyScore = 1f;
    public float FlagScore = 20f;
    public float BurgerScore = 5f;
    public float CupScore = 5f;
    public float FriesScore = 5f;
    public float BombPopScore = 5f;

    // The score of this run
    public float Score;

    private void Awake()
    {
        tapControllerInstance = this;
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (GameManager.Instance.GameOver)
        {
            return;
        }

        switch (col.tag)
        {
            case "Money":
                Save_Load.PersistentCoinsCollected += 1;
                AddPoints(MoneyScore, ScoreBonusFade.Instance.CoinScore);
                break;
            case "MapPiece":
                Save_Load.PersistentMapsCollected += 1;
                AddPoints(MapScore, ScoreBonusFade.Instance.MapScore);
                break;
            case "Flag":
                Save_Load.PersistentFlag2018 += 1;
                AddPoints(FlagScore, ScoreBonusFade.Instance.FlagScore);
                break;
            case "Burger":
                Save_Load.PersistentBurger2018 += 1;
                AddPoints(BurgerScore, ScoreBonusFade.Instance.BurgerScore);
                break;
            case "Cup":
                Save_Load.PersistentCup2018 += 1;
                AddPoints(CupScore, ScoreBonusFade.Instance.CupScore);
                break;
            case "Fries":
                Save_Load.PersistentFries2018 += 1;
                AddPoints(FriesScore, ScoreBonusFade.Instance.FriesScore);
                break;
            case "BombPop":
                Save_Load.PersistentBombPop2018 += 1;
                AddPoints(BombPopScore, ScoreBonusFade.Instance.BombPopScore);
                break;
            case "Radbeak":
                Save_Load.PersistentRadbeakCollected += 1;
                PowerupManager.powerupInstance.StartRadBeakBuff();
                ScoreBonusFade.Instance.CollisionTest(ScoreBonusFade.Instance.RadbeakScore);
                break;
            case "Chili":
                Save_Load.PersistentChilisCollected += 1;
                PowerupManager.powerupInstance.StartBGScrollCoRoutine();
                break;
            case "Beakola":
                Save_Load.PersistentBeakolaCollected += 1;
                PowerupManager.powerupInstance.StartBeakolaBuff();
                break;
            case "Eagle":
            case "Hawk":
            case "BlueJay":
                // Without the shield an enemy bird ends the run
                if (!PowerupManager.powerupInstance.ShieldOn)
                {
                    GameManager.Instance.PlayerDied();
                    return;
                }
                Save_Load.PersistentBirdsLitUp += 1;
                AddPoints(EagleScore, ScoreBonusFade.Instance.EnemyScore);
                break;
            default:
                return;
        }

        // Back to its pool
        col.gameObject.SetActive(false);
    }

    // Adds the points times the multiplier and floats the label over the player
    void AddPoints(float points, Text label)
    {
        Score += points * GameManager.Instance.scoremultiplier;
        ScoreBonusFade.Instance.CollisionTest(label);
    }
}
