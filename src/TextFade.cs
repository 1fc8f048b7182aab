using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Loops the label's alpha between transparent and opaque, taking t seconds each way.
/// </summary>
public class TextFade : MonoBehaviour {

	Text LoadText;
	float t = 0.75f;

	void Awake () {
		LoadText = GetComponent<Text> (); //creates reference to text to fade

	}

	void Start () {
		StartCoroutine ("FadeIn");//calls fade function
	}

	IEnumerator FadeIn () 
	{
		// Alpha rises by deltaTime / t each frame, so with t = 0.75 a full fade takes about 0.75
		// seconds whatever the frame rate.
		while (LoadText.color.a <= 1) //while the color of the text object is less than 1
		{
			LoadText.color = new Color (LoadText.color.r, LoadText.color.g, LoadText.color.b, LoadText.color.a + (Time.deltaTime / t));			//allows it to lerp to full opacity
			yield return null;
			if (LoadText.color.a >= 1)//if the text object is equal to 1 
			{
				// Each fade starts the other and then breaks, so only one coroutine runs at a
				// time.
				StartCoroutine ("FadeOut");//then fade out the text
				break;
			}
		}
	}

	IEnumerator FadeOut () 
	{
		while (LoadText.color.a >= 0)
		{
			LoadText.color = new Color (LoadText.color.r, LoadText.color.g, LoadText.color.b, LoadText.color.a - (Time.deltaTime / t));
			yield return null;
			if (LoadText.color.a <= 0) 
			{
				StartCoroutine ("FadeIn");
				break;
			}
		}
	}
}
