// A plain stand-in for the game engine, which can't run here. It holds only the members that
// src/ uses, so that the scripts build and run on the .NET SDK. It draws nothing.

namespace UnityEngine
{
    /// <summary>
    /// The base class of every script; here it holds nothing.
    /// </summary>
    public class MonoBehaviour
    {
    }

    /// <summary>
    /// A point or direction in three dimensions.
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
    }

    /// <summary>
    /// The placement of a UI element within its parent.
    /// </summary>
    public class RectTransform
    {
        public Vector3 anchoredPosition;
    }

    /// <summary>
    /// The running program.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// Set once a quit has been asked for; whoever drives the scripts reads it to stop.
        /// </summary>
        public static bool QuitRequested;

        public static void Quit()
        {
            QuitRequested = true;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A picture on screen, which can be shown partly filled.
    /// </summary>
    public class Image
    {
        public RectTransform rectTransform = new RectTransform();
        public float fillAmount = 1f;
    }

    /// <summary>
    /// A field that the user types text into.
    /// </summary>
    public class InputField
    {
        public string text = "";
    }

    /// <summary>
    /// A handle dragged along a bar to pick a number.
    /// </summary>
    public class Slider
    {
        public float value;
    }
}
