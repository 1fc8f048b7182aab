/*
 * Moves a background layer sideways each frame at the game's scroll speed divided by the layer's
 * starting z, and holds it still once the game is over.
 */
using UnityEngine;

public class ParallaxScript : MonoBehaviour {

	float scrollSpeed;
	float zPos;


    void Start ()
    {
		zPos = transform.localPosition.z;
    }

	void Update () 
	{

		// zPos is read once in Start, so a ScrollSpeed of 6 at z 3 moves the layer 2 units per
		// second.
		scrollSpeed = GameManager.Instance.ScrollSpeed / zPos;

		if (GameManager.Instance.GameOver == true)
		{
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
		}
		else 
		{
			transform.localPosition = new Vector3(transform.localPosition.x + scrollSpeed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z); //moves scenary based on the speed of the bird
		}

	}


}
