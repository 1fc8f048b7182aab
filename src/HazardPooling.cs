/*
 * Pre-creates a fixed number of inactive copies of thirteen prefabs and spawns items by
 * reactivating a free copy at x = 11 and a random integer height, instead of creating new objects.
 * Start fills one list per prefab. StartSpawn then launches two starter coroutines that start
 * looping spawn coroutines by name: buff loops 0.5 s apart and hazard loops 20 s apart. Each loop
 * calls its spawn method and waits a random interval until GameManager.Instance.GameOver turns
 * true, and Update then stops all coroutines on this component. Instance is set in Awake so other
 * scripts can call StartSpawn, which needs Start to have run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HazardPooling : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened HazardPooling, so if a scene holds two of these
    /// components, the last one to awake is the one other code reaches.
    /// </summary>
    public static HazardPooling Instance;
    /// <summary>
    /// Each list holds the pre-made copies of one prefab, and a copy counts as free while it is
    /// inactive in the hierarchy; the lists never grow after Start, so when every copy is active a
    /// spawn call is simply skipped.
    /// </summary>
    List<GameObject> EagleList;
    List<GameObject> BlueJayList;
    List<GameObject> HawkList;
    List<GameObject> ChiliList;
    List<GameObject> BeakolaList;
    List<GameObject> RadbeakList;
    List<GameObject> MoneyList;
    List<GameObject> MapPieceList;
    List<GameObject> FlagList;
    List<GameObject> BurgerList;
    List<GameObject> CupList;
    List<GameObject> FriesList;
    List<GameObject> BombPopList;
    /// <summary>
    /// Names of the spawn-loop coroutines, which the two starter coroutines start by string; the
    /// order of entries sets the order and timing in which the loops begin.
    /// </summary>
    List<string> HazardList;
    List<string> BuffsList;

    public GameObject Eagle;
    /// <summary>
    /// Each count is how many copies of the prefab above Start makes, which caps how many can be
    /// active at once; for example, at most 3 eagles can be out together.
    /// </summary>
    int EpooledAmount = 3;

    public GameObject BlueJay;
    int BlpooledAmount = 3;

    public GameObject Hawk;
    int HpooledAmount = 5;

    public GameObject Chili;
    int CpooledAmount = 2;
    
    public GameObject Beakola;
    int BpooledAmount = 3;
    
    public GameObject Radbeak;
    int RpooledAmount = 3;
    
    public GameObject Money;
    int MopooledAmount = 6;
    
    public GameObject MapPiece;
    int MapooledAmount = 2;

    public GameObject Flag;
    int FlagpooledAmount = 1;

    public GameObject Burger;
    int BurgerpooledAmount = 3;

    public GameObject Cup;
    int CuppooledAmount = 5;

    public GameObject Fries;
    int FriespooledAmount = 2;

    public GameObject BombPop;
    int BombpoppooledAmount = 2;

    /// <summary>
    /// Awake runs before any Start in the scene, so Instance is already set when other scripts
    /// start.
    /// </summary>
    private void Awake() 
    {
        Instance = this;
    }
    /// <summary>
    /// Creates every list and fills the pools; StartSpawn and every spawn method rely on these
    /// lists, so StartSpawn must not be called before this Start has run.
    /// </summary>
    void Start()
    {
        EagleList = new List<GameObject>();
        HawkList = new List<GameObject>();
        ChiliList = new List<GameObject>();
        BeakolaList = new List<GameObject>();
        RadbeakList = new List<GameObject>();
        MoneyList = new List<GameObject>();
        MapPieceList = new List<GameObject>();
        BlueJayList = new List<GameObject>();
        FlagList = new List<GameObject>();
        BurgerList = new List<GameObject>();
        CupList = new List<GameObject>();
        FriesList = new List<GameObject>();
        BombPopList = new List<GameObject>();
        HazardList = new List<string>();
        BuffsList = new List<string>();

        // List of string containing functions of Buffs
        BuffsList.Add("BInstantiate");
        // Each string must match a coroutine method name in this class exactly, because
        // StartCoroutine(string) finds the method by name; renaming a method without updating its
        // entry stops that item from ever spawning.
        BuffsList.Add("RInstantiate");
        BuffsList.Add("MoInstantiate");
        BuffsList.Add("MaInstantiate");
        BuffsList.Add("CInstantiate");

        BuffsList.Add("FlagInstantiate");
        BuffsList.Add("BurgerInstantiate");
        BuffsList.Add("CupInstantiate");
        BuffsList.Add("FriesInstantiate");
        BuffsList.Add("BombPopInstantiate");

        // List of string containing functions of Hazards
        HazardList.Add("HInstantiate");
        // Hazard order sets the delays: HInstantiate starts at once, EInstantiate 20 s later and
        // BlInstantiate 40 s after StartSpawn.
        HazardList.Add("EInstantiate");
        HazardList.Add("BlInstantiate");

        // Eagle
        for (int i = 0; i < EpooledAmount; i++)
        {
            // Each copy is made with no parent and disabled straight away, so it stays hidden
            // until a spawn method moves and enables it.
            GameObject aEagle = Instantiate(Eagle);
            aEagle.SetActive(false);
            EagleList.Add(aEagle);
        }
        
        // BlueJay
        for (int i = 0; i < BlpooledAmount; i++)
        {
            GameObject aBlueJay = Instantiate(BlueJay);
            aBlueJay.SetActive(false);
            BlueJayList.Add(aBlueJay);
        }

        // Hawk
        for (int i = 0; i < HpooledAmount; i++)
        {
            GameObject aHawk = Instantiate(Hawk);
            aHawk.SetActive(false);
            HawkList.Add(aHawk);
        }

        // Chili
        for (int i = 0; i < CpooledAmount; i++)
        {
            GameObject aChili = Instantiate(Chili);
            aChili.SetActive(false);
            ChiliList.Add(aChili);
        }

        // Beakola
        for (int i = 0; i < BpooledAmount; i++)
        {
            GameObject aBeakola = Instantiate(Beakola);
            aBeakola.SetActive(false);
            BeakolaList.Add(aBeakola);
        }

        // Radbeak
        for (int i = 0; i < RpooledAmount; i++)
        {
            GameObject aRadbeak = Instantiate(Radbeak);
            aRadbeak.SetActive(false);
            RadbeakList.Add(aRadbeak);
        }
        
        // Money
        for (int i = 0; i < MopooledAmount; i++)
        {
            GameObject aMoney = Instantiate(Money);
            aMoney.SetActive(false);
            MoneyList.Add(aMoney);
        }
        
        // MapPiece
        for (int i = 0; i < MapooledAmount; i++)
        {
            GameObject aMapPiece = Instantiate(MapPiece);
            aMapPiece.SetActive(false);
            MapPieceList.Add(aMapPiece);
        }

        // Flag
        for (int i = 0; i < FlagpooledAmount; i++)
        {
            GameObject aFlag = Instantiate(Flag);
            aFlag.SetActive(false);
            FlagList.Add(aFlag);
        }

        // Burger
        for (int i = 0; i < BurgerpooledAmount; i++)
        {
            GameObject aBurger = Instantiate(Burger);
            aBurger.SetActive(false);
            BurgerList.Add(aBurger);
        }

        // Cup
        for (int i = 0; i < CuppooledAmount; i++)
        {
            GameObject aCup = Instantiate(Cup);
            aCup.SetActive(false);
            CupList.Add(aCup);
        }

        // Fries
        for (int i = 0; i < FriespooledAmount; i++)
        {
            GameObject aFries = Instantiate(Fries);
            aFries.SetActive(false);
            FriesList.Add(aFries);
        }

        // BombPop
        for (int i = 0; i < BombpoppooledAmount; i++)
        {
            GameObject aBombPop = Instantiate(BombPop);
            aBombPop.SetActive(false);
            BombPopList.Add(aBombPop);
        }
    }
    void Update()
    {
        // Checked every frame; once GameOver is true, StopAllCoroutines halts every spawn loop and
        // both starter coroutines on this component, including starters still waiting to launch
        // later entries.
        if(GameManager.Instance.GameOver)
        {
            StopAllCoroutines();
        }
    }

    /// <summary>
    /// Launches both starter coroutines by name; calling this twice runs two copies of each loop
    /// and so doubles every spawn rate.
    /// </summary>
    public void StartSpawn()
    {
        StartCoroutine("StartHazardSpawnCoroutine");
        StartCoroutine("StartBuffsSpawnCoroutine");
    }

    // Starts the buffs in the buffs list
    IEnumerator StartBuffsSpawnCoroutine()
    {
        // Starts one buff loop per entry with a 0.5 s gap, so with ten entries the last,
        // BombPopInstantiate, begins 4.5 s after StartSpawn; this coroutine then ends while the
        // loops it started keep running.
        for(int i = 0; i < BuffsList.Count; i++)
        {
            StartCoroutine(BuffsList[i]);
            yield return new WaitForSeconds(0.5f);
        }
    }
    // Starts the hazard in the hazard list
    IEnumerator StartHazardSpawnCoroutine()
    {
        for(int i = 0; i < HazardList.Count; i++)
        {
            StartCoroutine(HazardList[i]);
            // The 20 s wait also follows the last entry before this coroutine finishes, which has
            // no effect on spawning.
            yield return new WaitForSeconds(20.0f);
        }    
    }
    
    IEnumerator EInstantiate()
    {
        // Each loop spawns first and then waits, so the first item appears as soon as its loop
        // starts; the GameOver test runs again only after each wait ends.
        while(!GameManager.Instance.GameOver)
        {
            EagleInstantiate();
            // Random.Range with int arguments excludes the upper bound, so this waits 2, 3 or 4
            // whole seconds.
            yield return new WaitForSeconds(Random.Range(2, 5));
        }
    }
    IEnumerator BlInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            BlueJayInstantiate();
            yield return new WaitForSeconds(Random.Range(2, 6));
        }
    }
    IEnumerator HInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            HawkInstantiate();

            // The spawn rate depends on the scroll speed: at any speed other than exactly -5, a
            // hawk is tried every 2 s, otherwise every 4 to 7 s; the float is compared for exact
            // equality.
            if(GameManager.Instance.ScrollSpeed != -5f)
            {
                yield return new WaitForSeconds(2.0f);
            }
            else
            {
                yield return new WaitForSeconds(Random.Range(4, 8));
            }
        }
    }
    IEnumerator BInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            BeakolaInstantiate();
            yield return new WaitForSeconds(Random.Range(2, 6));
        }
    }
    IEnumerator CInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            ChiliInstantiate();
            yield return new WaitForSeconds(Random.Range(4, 15));
        }
    }
    IEnumerator RInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            RadbeakInstantiate();
            yield return new WaitForSeconds(Random.Range(6, 10));
        }
    }
    IEnumerator MoInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            MoneyInstantiate();
            // Same speed rule as the hawk loop: every 0.5 s at a speed other than -5, otherwise
            // every 1 to 3 s; at the fast rate, the 6 pooled copies can limit how many Money items
            // are out rather than the timer.
            if(GameManager.Instance.ScrollSpeed != -5f)
            {
                yield return new WaitForSeconds(0.5f);
            }
            else
            {
                yield return new WaitForSeconds(Random.Range(1, 4));
            }
        }
    }    
    IEnumerator MaInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            MapPieceInstantiate();
            // Random.Range(20, 25) gives a wait of 20 to 24 s between map piece spawns.
            yield return new WaitForSeconds(Random.Range(20, 25));
        }
    }
    IEnumerator FlagInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            FlagItemInstantiate();
            yield return new WaitForSeconds(Random.Range(20, 25));
        }
    }
    IEnumerator BurgerInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            BurgerItemInstantiate();
            yield return new WaitForSeconds(Random.Range(10, 20));
        }
    }
    IEnumerator CupInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            CupItemInstantiate();
            yield return new WaitForSeconds(Random.Range(5, 10));
        }
    }
    IEnumerator FriesInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            FriesItemInstantiate();
            yield return new WaitForSeconds(Random.Range(2, 8));
        }
    }
    IEnumerator BombPopInstantiate()
    {
        while(!GameManager.Instance.GameOver)
        {
            BombPopItemInstantiate();
            yield return new WaitForSeconds(Random.Range(8, 16));
        }
    }
    
    // Spawn the hazards once the object is off the screen
    void HawkInstantiate()
    {
        // Scans from the front and reuses the first inactive copy; if every copy is active,
        // nothing spawns on this call.
        for(int i = 0; i < HawkList.Count; i++)
        {
            if(!HawkList[i].activeInHierarchy)
            {
                // x is fixed at 11 and y is an integer from -2 to 4, because Random.Range with
                // ints excludes the maximum; position is set before SetActive so that scripts
                // enabled on the copy already see the new position.
                HawkList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                // Copies take this pooling object's rotation, not the prefab's own rotation.
                HawkList[i].transform.rotation = transform.rotation;
                HawkList[i].SetActive(true);
                // break ends the scan, so one call spawns at most one copy.
                break;
            }
            // Set the hazard not active if the user died
            if(GameManager.Instance.GameOver)
            {
                HawkList[i].SetActive(false);
            }
        }
    }
    void EagleInstantiate()
    {
        for(int i = 0; i < EagleList.Count; i++)
        {
            if(!EagleList[i].activeInHierarchy)
            {
                EagleList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                EagleList[i].transform.rotation = transform.rotation;
                EagleList[i].SetActive(true);
                break;
            }
            if(GameManager.Instance.GameOver)
            {
                EagleList[i].SetActive(false);
            }
        }
    }
    void BlueJayInstantiate()
    {
        for(int i = 0; i < BlueJayList.Count; i++)
        {
            if(!BlueJayList[i].activeInHierarchy)
            {
                BlueJayList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                BlueJayList[i].transform.rotation = transform.rotation;
                BlueJayList[i].SetActive(true);
                break;
            }
            if(GameManager.Instance.GameOver)
            {
                BlueJayList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same reuse scan as the hawk spawner but without the GameOver branch; every spawner below
    /// follows this pattern with its own list.
    /// </summary>
    void BeakolaInstantiate()
    {
        for(int i = 0; i < BeakolaList.Count; i++)
        {
            if(!BeakolaList[i].activeInHierarchy)
            {
                BeakolaList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                BeakolaList[i].transform.rotation = transform.rotation;
                BeakolaList[i].SetActive(true);
                break;
            }
        }
    }
    void ChiliInstantiate()
    {
        for(int i = 0; i < ChiliList.Count; i++)
        {
            if(!ChiliList[i].activeInHierarchy)
            {
                ChiliList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                ChiliList[i].transform.rotation = transform.rotation;
                ChiliList[i].SetActive(true);
                break;
            }
        }
    }
    
    void MapPieceInstantiate()
    {
        for(int i = 0; i < MapPieceList.Count; i++)
        {
            if(!MapPieceList[i].activeInHierarchy)
            {
                MapPieceList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                MapPieceList[i].transform.rotation = transform.rotation;
                MapPieceList[i].SetActive(true);
                break;
            }
        }
    }
    void RadbeakInstantiate()
    {
        for(int i = 0; i < RadbeakList.Count; i++)
        {
            if(!RadbeakList[i].activeInHierarchy)
            {
                RadbeakList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                RadbeakList[i].transform.rotation = transform.rotation;
                RadbeakList[i].SetActive(true);
                break;
            }
        }
    }
    void MoneyInstantiate()
    {
        for(int i = 0; i < MoneyList.Count; i++)
        {
            if(!MoneyList[i].activeInHierarchy)
            {
                // With 6 pooled copies, a seventh Money spawn is skipped until one of the active
                // copies is deactivated.
                MoneyList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                MoneyList[i].transform.rotation = transform.rotation;
                MoneyList[i].SetActive(true);
                break;
            }
        }
    }
    void FlagItemInstantiate()
    {
        for(int i = 0; i < FlagList.Count; i++)
        {
            if(!FlagList[i].activeInHierarchy)
            {
                FlagList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                FlagList[i].transform.rotation = transform.rotation;
                FlagList[i].SetActive(true);
                break;
            }
        }
    }
    void BurgerItemInstantiate()
    {
        for(int i = 0; i < BurgerList.Count; i++)
        {
            if(!BurgerList[i].activeInHierarchy)
            {
                BurgerList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                BurgerList[i].transform.rotation = transform.rotation;
                BurgerList[i].SetActive(true);
                break;
            }
        }
    }
    void CupItemInstantiate()
    {
        for(int i = 0; i < CupList.Count; i++)
        {
            if(!CupList[i].activeInHierarchy)
            {
                CupList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                CupList[i].transform.rotation = transform.rotation;
                CupList[i].SetActive(true);
                break;
            }
        }
    }
    void FriesItemInstantiate()
    {
        for(int i = 0; i < FriesList.Count; i++)
        {
            if(!FriesList[i].activeInHierarchy)
            {
                FriesList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                FriesList[i].transform.rotation = transform.rotation;
                FriesList[i].SetActive(true);
                break;
            }
        }
    }
    /// <summary>
    /// With 2 pooled copies, a third BombPop spawn is skipped while both are still active.
    /// </summary>
    void BombPopItemInstantiate()
    {
        for(int i = 0; i < BombPopList.Count; i++)
        {
            if(!BombPopList[i].activeInHierarchy)
            {
                BombPopList[i].transform.position = new Vector3(11, Random.Range(-2, 5), 0);
                BombPopList[i].transform.rotation = transform.rotation;
                BombPopList[i].SetActive(true);
                break;
            }
        }
    }
}
