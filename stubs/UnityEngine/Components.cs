// Stand-in for the Unity engine: the built-in components that the scripts get from scene objects.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
    }

    // Every collider touches by its box: position plus or minus localScale / 2.
    public class Collider : Component
    {
    }

    public class SphereCollider : Collider
    {
    }

    public class Collision
    {
    }

    public class Camera : Component
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float fieldOfView = 60;

        public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();
    }

    public class Light : Component
    {
        public float intensity = 1;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts name this namespace and call nothing in it.
    public static class SceneManager
    {
    }
}
