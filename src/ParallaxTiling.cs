using UnityEngine;

/// <summary>
/// Wraps a scenery tile once it has scrolled one full width to the left.
/// </summary>
public class ParallaxTiling : MonoBehaviour {

    float spritex;
    float spriteX;
    SpriteRenderer sprite;
 


    // Use this for initialization
    void Start () {
        sprite = GetComponent<SpriteRenderer>();
		// Width in world units is sprite size times x scale, cut to five decimals; for example 10.24
		// at scale 2 gives a width of 20.48.
		spritex = Mathf.Floor((sprite.size.x * transform.localScale.x) * 100000) / 100000;
    }
	
	// Update is called once per frame
	void Update () {
		if (transform.localPosition.x  <= -spritex) // if the x position of the transform is less than or equal to negative the sprite x
        {
            Reposition();
        }
	}

    void Reposition()
    {
		// Jumps by one width past the origin, ahead of the tile that was beside it.
		transform.localPosition = new Vector2(spritex, transform.localPosition.y); //resets the sprite to its origonal poition
        
    }
}
