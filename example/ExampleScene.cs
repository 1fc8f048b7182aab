/*
 * Builds the game's scene in code and keeps handles to the objects the host drives. Every object
 * goes through Create, which switches it off at once and, unless active is false, lists it in
 * activeAtLoad, so components are added and fields are wired while nothing is active. Load then
 * switches the listed objects on in creation order. Labels and hazard prefabs are named after the
 * public fields they fill, found by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene as its scene file would hold it: the objects, their components and the
/// Inspector's wiring, built inactive, then activated together as a scene load does. The pools'
/// prefabs, the game over page, the stats page and the player's shield stay inactive.
/// </summary>
public class ExampleScene
{
    public GameObject DayBackground;
    public GameObject NightBackground;
    public List<GameObject> GroundTiles = new List<GameObject>();
    public GameObject Cloud;
    public GameManager GameManager;
    public HazardPooling HazardPooling;
    public List<GameObject> Prefabs = new List<GameObject>();
    public PowerupManager PowerupManager;
    public TapController Player;
    public Shield Shield;
    public ScoreBonusFade ScoreBonusFade;
    public List<Text> BonusLabels;
    public Text RadbeakLabel;
    public Text LoadingLabel;
    public GameObject GameOverPage;
    public UnityAds UnityAds;
    public PlayerStats PlayerStats;
    public List<Text> StatsLabels;
    public GameCenterAchievements GameCenterAchievements;
    public GooglePlayScript GooglePlayScript;
    public ShareButton ShareButton;
    public QuitOnClick QuitOnClick;
    public GameObject TestSprite;

    /// <summary>
    /// Objects that Load switches on after Build, in the order Create made them.
    /// </summary>
    readonly List<GameObject> activeAtLoad = new List<GameObject>();

    public static ExampleScene Load()
    {
        ExampleScene scene = new ExampleScene();
        scene.Build();
        foreach (GameObject gameObject in scene.activeAtLoad)
        {
            gameObject.SetActive(true);
        }
        return scene;
    }

    // A new object, inactive while it is wired
    GameObject Create(string name, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        // The object is switched off even when active is true; only the listing below brings it
        // back on in Load.
        gameObject.SetActive(false);
        if (active)
        {
            activeAtLoad.Add(gameObject);
        }
        return gameObject;
    }

    /// <summary>
    /// The SpriteRenderer is width units wide and one unit high, and the object is listed for
    /// activation like any other Create call.
    /// </summary>
    GameObject Sprite(string name, float width, Vector3 position)
    {
        GameObject gameObject = Create(name);
        gameObject.AddComponent<SpriteRenderer>().size = new Vector2(width, 1);
        gameObject.transform.position = position;
        return gameObject;
    }

    /// <summary>
    /// The label is white at the given alpha: the bonus and loading labels start at 0, fully
    /// transparent, and the others at 1.
    /// </summary>
    Text Label(string name, float alpha)
    {
        Text label = Create(name).AddComponent<Text>();
        label.color = new Color(1, 1, 1, alpha);
        return label;
    }

    // Every public Text field of the script gets a label named by the field
    List<Text> Labels(MonoBehaviour script, string suffix, float alpha)
    {
        List<Text> labels = new List<Text>();
        // GetFields without flags returns only public fields, and the type test is exact, so
        // private fields and fields of a Text subclass get no label. A field named CoinScore with
        // the suffix Text gives a label named CoinScoreText.
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(Text))
            {
                Text label = Label(field.Name + suffix, alpha);
                field.SetValue(script, label);
                labels.Add(label);
            }
        }
        return labels;
    }

    void Build()
    {
        GameObject camera = Create("Main Camera");
        // Camera.main finds the camera by this tag.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        // The page is made inactive before GameManager so it can be wired in at once, and it stays
        // off after Load.
        GameOverPage = Create("GameOverPage", false);
        GameManager = Create("GameManager").AddComponent<GameManager>();
        GameManager.gameOverPage = GameOverPage;

        DayBackground = Create("DayBackground");
        NightBackground = Create("NightBackground");
        // Index 0 is DayBackground, which Program checks to print day or night.
        Create("Backgrounds").AddComponent<BG_Random>().BackGroundList = new List<GameObject> { DayBackground, NightBackground };

        GroundTiles.Add(Sprite("Ground1", 20.48f, new Vector3(0, -4, 1)));
        // The second tile starts one tile width, 20.48, to the right of the first, so the two
        // equal-width tiles sit edge to edge.
        GroundTiles.Add(Sprite("Ground2", 20.48f, new Vector3(20.48f, -4, 1)));
        foreach (GameObject tile in GroundTiles)
        {
            tile.AddComponent<ParallaxScript>();
            tile.AddComponent<ParallaxTiling>();
        }
        Cloud = Sprite("Cloud", 2, new Vector3(4, 3, 4));
        Cloud.AddComponent<ParallaxScript>();
        Cloud.AddComponent<ParallaxTiling_SmallObject>();

        // Each prefab is tagged with the name of its field
        HazardPooling = Create("HazardPooling").AddComponent<HazardPooling>();
        // Each public GameObject field of HazardPooling gets an inactive object whose name and tag
        // are the field name. A field named Money yields a prefab tagged Money, which is the tag
        // TapController switches on and the tag Touch in Program looks up. The collider is what
        // Touch sends as the trigger's argument.
        foreach (FieldInfo field in typeof(HazardPooling).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject prefab = Create(field.Name, false);
                prefab.tag = field.Name;
                prefab.AddComponent<CircleCollider2D>();
                field.SetValue(HazardPooling, prefab);
                Prefabs.Add(prefab);
            }
        }

        PowerupManager = Create("PowerupManager").AddComponent<PowerupManager>();
        PowerupManager.Shield = Create("Shield");
        PowerupManager.Fire = Create("Fire");
        PowerupManager.Fire.AddComponent<ParticleSystem>();
        RadbeakLabel = Label("RBT", 1);
        RadbeakLabel.gameObject.AddComponent<RadbeakText>();
        PowerupManager.RBT = RadbeakLabel.gameObject;

        GameObject player = Create("Player");
        Player = player.AddComponent<TapController>();
        player.AddComponent<CircleCollider2D>();
        Shield = player.AddComponent<Shield>();
        Shield.ShieldObj = Create("PlayerShield", false);

        ScoreBonusFade = Create("ScoreBonusFade").AddComponent<ScoreBonusFade>();
        ScoreBonusFade.HootHoot = player;
        BonusLabels = Labels(ScoreBonusFade, "Text", 0);

        LoadingLabel = Label("Loading", 0);
        LoadingLabel.gameObject.AddComponent<TextFade>();

        UnityAds = Create("AdButton").AddComponent<UnityAds>();
        UnityAds.AdText = Label("AdText", 1);
        GameOverPage.AddComponent<HighScoreText>().unityAds = UnityAds;

        PlayerStats = Create("StatsPage", false).AddComponent<PlayerStats>();
        // With no suffix, each stats label bears its PlayerStats field's name, which Program
        // prints beside the text.
        StatsLabels = Labels(PlayerStats, "", 1);

        GameObject buttons = Create("Buttons");
        GameCenterAchievements = buttons.AddComponent<GameCenterAchievements>();
        GooglePlayScript = buttons.AddComponent<GooglePlayScript>();
        ShareButton = buttons.AddComponent<ShareButton>();
        QuitOnClick = buttons.AddComponent<QuitOnClick>();

        TestSprite = Sprite("TestSprite", 3, new Vector3(0, 0, 0));
        TestSprite.transform.localScale = new Vector3(2, 2, 1);
        TestSprite.AddComponent<Test>();
    }
}
