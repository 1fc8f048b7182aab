using UnityEngine;

/// <summary>
/// Recycles a small object once it leaves the left edge of the view, sending it back in from the
/// right.
/// </summary>
public class ParallaxTiling_SmallObject : MonoBehaviour {

    SpriteRenderer sprite;

    float spritextent;
    float camextent;
    float TilePos;
    float TileOffset = 0.2f;

    // Use this for initialization
    void Start () {
        sprite = GetComponent<SpriteRenderer>(); //gets sprite render of small object
        // Half the scaled width, so the object's centre must pass the edge by this much before it
        // is fully off-screen.
        spritextent = sprite.size.x * transform.localScale.x / 2;         // halve the sprite x value

		// Half the view width is aspect times orthographic size; for example 16:9 with size 5
		// gives about 8.89.
		camextent =  Camera.main.aspect * (Camera.main.orthographicSize * 2) / 2;// aspect ratio of main camera mulitplied the by the the orthographic size of camera - gets the cameras x extent,
        // The extra 0.2 offset ensures the object is completely hidden before it moves.
        TilePos = (-camextent - spritextent - TileOffset);
    }
	
	void Update () {

		if (transform.localPosition.x <= (TilePos))
		{ //when the x position of the transform component is less than the tile position
			Reposition(); //its calls repostion
		}
	}


    void Reposition()
    {
        // The integer overload of Random.Range excludes its maximum, so the offset is always 2 or
        // 3 units past the right edge.
        transform.localPosition = new Vector2(camextent + Random.Range(2, 4), transform.localPosition.y);
        
    }
}
