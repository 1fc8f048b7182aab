using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Drives timed power-ups by changing GameManager's ScrollSpeed and scoremultiplier. Update then
/// derives the shield, fire and multiplier indicators from those values every frame.
/// </summary>
public class PowerupManager : MonoBehaviour
{
    public static PowerupManager powerupInstance;

    public GameObject Shield;
    public GameObject Fire;

    public float MapScrollSpeedBoost = 8f;

    private int RadbeakMultiplier = 1;
    private int BeakolaBuff = 2;

    public bool ShieldOn;

    public GameObject RBT;

    private ParticleSystem FireParticles;

    private void Awake()
    {
        // Set in Awake so other scripts can use it from their Start. The Fire object must carry a
        // ParticleSystem for the next line.
        powerupInstance = this;

        //Assign FireParticles to the ParticleSystem coming
        //out of the GameObject attached to Fire
        FireParticles = Fire.GetComponent<ParticleSystem>();
    }
    
    
    /// <summary>
    /// A ScrollSpeed of -5 marks no active speed boost. Any other value shows Shield and Fire and
    /// sets ShieldOn, so the boost and the shield always run together.
    /// </summary>
    void Update()
    {
        //Turn off all coroutines if the game ends
        if(GameManager.Instance.GameOver == true)
        {
            //Stop Coroutines
            StopAllCoroutines();
            Shield.SetActive(false);                                    //Turn off Shield Sprite
            Fire.SetActive(false);                                      //Turn off Fire Fighter Powerup
            ShieldOn = false;                                           //Turn Off Shield
            GameManager.Instance.ScrollSpeed = -5f;                     //Undo the speed boost the stopped coroutine would have undone
            GameManager.Instance.scoremultiplier = 1;                   //Undo the Radbeak multiplier the stopped coroutine would have undone
        }

        //Get the ScrollSpeed Values outside the coroutine
        //This is to avoid overwriting values.
        //ScrollSpeed MUST have a value that isn't -5.0f
        //to make this script operable
        if(GameManager.Instance.ScrollSpeed != -5.0f)
        {
            //Turn on Shield Sprite
            Shield.SetActive(true);                                     

            //Turn on Shield
            ShieldOn = true;

            //Turn on Fire Fighter Powerup
            Fire.SetActive(true);                                       
        }

        //If ScrollSpeed HITS -5.0f, shut everything down!
        if (GameManager.Instance.ScrollSpeed == -5.0f)
        {
            Shield.SetActive(false);
            ShieldOn = false;
            Fire.SetActive(false);
        }

        // Turn on Radbeak UI
        if(GameManager.Instance.scoremultiplier > 1.0f)
        {
            // The indicator shows while the multiplier is above 1 and hides at exactly 1. A value
            // below 1 leaves it as it was.
            RBT.SetActive(true);
        }

        //Turn Off Radbeak UI
        if(GameManager.Instance.scoremultiplier == 1.0f)
        {
            RBT.SetActive(false);
        }
    }
    public void StartBGScrollCoRoutine()
    {
        StartCoroutine("BGScrollMod");

        //Play Particle Effect of the FireParticles for Fire Fighter
        FireParticles.Clear();
        FireParticles.Play();
    }

    IEnumerator BGScrollMod()
    {
        //Subtract x amount of MapScrollSpeedBoost from the ScrollSpeed to speed it up.
        GameManager.Instance.ScrollSpeed -= MapScrollSpeedBoost;

        //Wait 5 seconds
        yield return new WaitForSeconds(5f);

        // Undoes the boost after 5 seconds, but never ends above -5. From -5 the boost gives -13,
        // and -13 + 8 = -5 restores it. If a Beakola buff moved it to -11, then -11 + 8 = -3 is
        // above -5, so it snaps to -5.
        if (GameManager.Instance.ScrollSpeed + MapScrollSpeedBoost > -5.0f)
        {
            GameManager.Instance.ScrollSpeed = -5;
        }
        else
        {
            GameManager.Instance.ScrollSpeed += MapScrollSpeedBoost;
        }
    }



    public void StartRadBeakBuff()
    {
        StartCoroutine("RadbeakScore");
    }

    IEnumerator RadbeakScore()
    {
        //Adds Multiplier to the Score;
        GameManager.Instance.scoremultiplier += RadbeakMultiplier;
        // Each call adds 1 and removes it 5 seconds later, so overlapping pickups stack (two give
        // +2) and unwind one at a time.
        yield return new WaitForSeconds(5f);

        //Remove Multiplier from the Score
        GameManager.Instance.scoremultiplier -= RadbeakMultiplier;
    }


    public void StartBeakolaBuff()
    {
        StartCoroutine("BeakolaSpeedBuff");
    }

    IEnumerator BeakolaSpeedBuff()
    {
        // The loop runs at most once because of the yield break. A call raises ScrollSpeed by 2
        // only while it is below -5, e.g. -13 becomes -11. At -5 or above it does nothing.
        while (GameManager.Instance.ScrollSpeed < -5.0f)
        {
            //Add to the map scroll speed.
            GameManager.Instance.ScrollSpeed += BeakolaBuff;

            yield break;
        }
    }


    public void RewindTime()
    {
        StartCoroutine("RewindTime");
        Debug.Log("Rewind Time Ran");
    }

}
