// Stand-in for the native Instagram sharing plug-in and the Instagram app: a plain replacement.
// It writes the image to a PNG file under Application.persistentDataPath and logs the caption and
// that file's path.
using System.IO;
using UnityEngine;

public static class InstagramShare
{
    public static void PostToInstagram(string caption, byte[] image)
    {
        string path = Path.Combine(Application.persistentDataPath, "InstagramShare.png");
        File.WriteAllBytes(path, image);
        Debug.Log("Instagram post \"" + caption + "\": " + path);
    }
}
