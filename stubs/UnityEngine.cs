// Stand-in for the Unity engine: objects in the scene, components on them, rays and random numbers.
namespace UnityEngine
{
    public class GameObject
    {
        public string name;

        public GameObject(string name) { this.name = name; }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; }

        /// <summary>
        /// Unity forbids new on components; this stub allows it.
        /// </summary>
        public MonoBehaviour() { gameObject = new GameObject(GetType().Name); }
    }

    public struct Ray { }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static float value => (float)random.NextDouble();
    }
}
