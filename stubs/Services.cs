// Stand-in for the Unity engine's services and components (UnityEngine): time, scenes, PlayerPrefs,
// input, logging, the raycast against sphere colliders, the camera's projection, animator, audio.
// Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // Both loads take effect at the end of the frame.
        public static void LoadLevel(int index)
        {
            Engine.pending = index;
        }

        public static void LoadLevel(string name)
        {
            Engine.pending = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }

        public static void Quit()
        {
            Engine.Quit = true;
        }
    }

    // In memory; the host may name a file that they are read from (Open) and written to on Save.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static string file;

        public static void Open(string path)
        {
            file = path;
            DeleteAll();
            if (!File.Exists(path)) return;
            foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=')))
            {
                ints[pair[0]] = int.Parse(pair[1]);
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        // True in the one frame after the host pressed the key.
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    // Every collider is a sphere round its object's position.
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        // The nearest collider that the ray enters within maxDistance; hidden objects and a collider that
        // holds the origin are passed over.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float nearest = maxDistance;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                Vector3 fromCentre = origin - c.transform.position;
                float outside = fromCentre.sqrMagnitude - c.radius * c.radius;
                float b = Vector3.Dot(fromCentre, d);
                if (outside <= 0 || b * b < outside) continue;
                float distance = -b - MathF.Sqrt(b * b - outside);
                if (distance < 0 || distance > nearest) continue;
                nearest = distance;
                hitInfo.collider = c;
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        // fieldOfView is vertical; x grows to the right, z is the depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float focal = Screen.height / 2f / MathF.Tan(fieldOfView * MathF.PI / 360f);
            return new Vector3(Screen.width / 2f + p.x * focal / p.z, Screen.height / 2f + p.y * focal / p.z, p.z);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            ints[name] = value;
        }

        public int GetInteger(string name) => ints.TryGetValue(name, out int value) ? value : 0;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Material : Object
    {
    }

    public class SkinnedMeshRenderer : Component
    {
        public Material material;
    }
}
