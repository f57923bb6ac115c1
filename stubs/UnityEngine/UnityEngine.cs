// Stand-in for Unity, the engine that hosts this project's scripts. Unity can't run here and is not
// rebuilt: this holds only the UnityEngine members that the scripts use, and what the host's part
// (the example and the tests) needs to create objects and feed input. There are no scenes, tiles,
// rendering or frame loop: the host's part calls each script's Update itself.
// One screen pixel is one world unit: Camera.ScreenToWorldPoint gives the screen point back as it is.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// A point in the plane. It converts to a Vector3 with z 0.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }
    }

    /// <summary>
    /// A point in space.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    /// <summary>
    /// A point in space with whole coordinates.
    /// </summary>
    public struct Vector3Int
    {
        public int x;
        public int y;
        public int z;

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    /// <summary>
    /// Float maths. RoundToInt rounds .5 to the even integer: 2.5 gives 2, 3.5 gives 4.
    /// </summary>
    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f, MidpointRounding.ToEven);
        }

        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }

        public static float Pow(float f, float p)
        {
            return (float)Math.Pow(f, p);
        }
    }

    /// <summary>
    /// Writes each message to standard output.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The mouse as it is in the coming frame. The host's part sets both before it calls Update.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        /// <summary>
        /// One entry a button (0 left, 1 right, 2 middle): true in the frame that the button is
        /// pressed.
        /// </summary>
        public static bool[] mouseButtonsDown = new bool[3];

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonsDown[button];
        }
    }

    /// <summary>
    /// An object of the scene. It always has a transform, and is active until SetActive(false).
    /// </summary>
    public class GameObject
    {
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return new T { gameObject = this };
        }
    }

    /// <summary>
    /// A part added to a GameObject.
    /// </summary>
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// The camera. Camera.main is set by the host's part, as Unity finds the one tagged MainCamera.
    /// </summary>
    public class Camera : Component
    {
        public static Camera main;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}

namespace UnityEngine.Tilemaps
{
    /// <summary>
    /// A tilemap; only its transform is used.
    /// </summary>
    public class Tilemap : Component
    {
    }
}
