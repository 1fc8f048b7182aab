using UnityEngine;

public class Test : MonoBehaviour {
    private SpriteRenderer sprite;
    float spritex;

    // Start is called before the first frame update
    void Start() {
        // Needs a SpriteRenderer on this object.
        sprite = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update() {
        // Uses localScale, so parent scaling is not included.
        spritex = sprite.size.x * transform.localScale.x;
        Debug.Log(gameObject + " scaled sprite x: " + spritex);
    }
}
