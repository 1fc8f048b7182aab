/*
 * Turns a shield object on or off through a static instance.
 */
using UnityEngine;

public class Shield : MonoBehaviour {

    public GameObject ShieldObj;

    public static Shield Instance;

    private CircleCollider2D CirCol;

	// Use this for initialization
	void Start () {
        // Set in Start, so it is still null during other objects' Awake.
        Instance = this;
	}
	
    public void Shield_On()
    {
        ShieldObj.SetActive(true);
    }

    public void Shield_Off()
    {
        ShieldObj.SetActive(false);
    }

}
