// Stand-in for the Unity engine's built-in components and the screen (SpriteRenderer,
// ParticleSystem, Collider2D, CircleCollider2D, Camera, Screen): a plain replacement, not Unity.
// Nothing is drawn and there is no physics: the host delivers OnTriggerEnter2D itself.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Vector2 size { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        // There are no particles to remove.
        public void Clear()
        {
        }
    }

    public class Collider2D : Component
    {
    }

    public class CircleCollider2D : Collider2D
    {
    }

    public class Camera : Component
    {
        public Camera()
        {
            orthographicSize = 5;
        }

        // The first active camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                GameObject[] cameras = EngineLoop.FindGameObjects(gameObject => gameObject.activeSelf && gameObject.tag == "MainCamera" && gameObject.GetComponent<Camera>() != null);
                return cameras.Length == 0 ? null : cameras[0].GetComponent<Camera>();
            }
        }

        public float aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        public float orthographicSize { get; set; }

        public RenderTexture targetTexture { get; set; }

        // There is no renderer: the target's pixels stay blank.
        public void Render()
        {
        }
    }

    // A fixed phone screen, held in landscape.
    public static class Screen
    {
        public static int width
        {
            get { return 1334; }
        }

        public static int height
        {
            get { return 750; }
        }
    }
}
