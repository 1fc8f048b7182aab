using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShareButton : MonoBehaviour {
    Texture2D _texture;
    RenderTexture _renderTexture;

    GameCenterAchievements objectGameCenterAchievements = null;

    public void buttonClick()
    {
        // The achievement is reported at full progress on every press. The callback ignores the
        // result, so sharing goes ahead either way.
        Social.ReportProgress("70578355", 100f, delegate (bool success) {
        });
        StartCoroutine(PostToInstagram());
        Debug.Log("Posting iOS Screenshot");
    }

    byte[] GrabScreenshot()
    {
        //Destroy Existing Texture before taking the image
        if (_texture != null)
        {
            // Only the latest screenshot's texture is kept alive.
            Destroy(_texture);
        }

        //Render the width and height of the screen to the render texture
        _renderTexture = new RenderTexture(Screen.width, Screen.height, 24);

        //Render the camera to the texture
        Camera.main.targetTexture = _renderTexture;
        Camera.main.Render();

        //Copy the size of the render texture into the texture
        RenderTexture.active = _renderTexture;

        //Make a texture type with RGB24
        _texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

        // ReadPixels copies from RenderTexture.active, so that must be set first.
        _texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);

        //Deactivate the Render Texture
        Camera.main.targetTexture = null;
        // Both are reset before the destroy, so the main camera draws to the screen again and no
        // destroyed target stays active.
        RenderTexture.active = null;

        //Destroy the RenderTexture
        DestroyImmediate(_renderTexture);

        return _texture.EncodeToPNG();
    }

    IEnumerator PostToInstagram()
    {
        // Waits until the frame has finished drawing before capturing it.
        yield return new WaitForEndOfFrame();
        InstagramShare.PostToInstagram("Nerf that! @sinpigames #hoothoot #noticemesinpi", GrabScreenshot());
    }
}
