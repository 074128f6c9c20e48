// Plain stand-in for the Unity engine: what SwitchPage calls, and the engine's frame.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public struct Color { public float a; }

    public static class Application { public const string streamingAssetsPath = "Assets/StreamingAssets"; }

    public class GameObject
    {
        public bool activeSelf;
        public void SetActive(bool value) { activeSelf = value; }
    }

    public class WaitForSeconds
    {
        public DateTime end;
        public WaitForSeconds(float seconds) { end = DateTime.Now.AddSeconds(seconds); }
    }

    public class MonoBehaviour
    {
        private bool started;
        private Dictionary<IEnumerator, DateTime> resumeTimes = new Dictionary<IEnumerator, DateTime>();

        public static void print(object message) { Console.WriteLine(message); }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                resumeTimes[routine] = routine.Current is WaitForSeconds wait ? wait.end : DateTime.Now;
            }
        }

        public void Frame()
        {
            if (!started) Call("Start");
            started = true;
            List<IEnumerator> running = resumeTimes.Keys.ToList();
            Call("Update");
            foreach (IEnumerator routine in running)
            {
                if (DateTime.Now < resumeTimes[routine]) continue;
                resumeTimes.Remove(routine);
                StartCoroutine(routine);
            }
        }

        private void Call(string name)
        {
            // Start and Update are looked up only among non-public methods, and a missing one
            // throws here; Unity calls them whether public or private and skips absent ones.
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image { public Color color; }
}
