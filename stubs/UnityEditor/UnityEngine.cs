/*
 * Stand-in for the UnityEngine side of the Unity editor host: only the members UnityEditorBB10 calls.
 * Drawn controls write a line to the console; Button reads one line, "y" means pressed.
 */
using System;

namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUILayoutOption
    {
        internal readonly string description;

        internal GUILayoutOption(string description)
        {
            this.description = description;
        }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption("width=" + width); }
        public static GUILayoutOption MaxWidth(float maxWidth) { return new GUILayoutOption("maxWidth=" + maxWidth); }
        public static void BeginHorizontal() { Console.WriteLine("[row"); }
        public static void EndHorizontal() { Console.WriteLine("row]"); }

        public static void Label(GUIContent content, params GUILayoutOption[] options)
        {
            Console.WriteLine("[Label " + content.text + Describe(options) + "]");
        }

        public static string TextField(string text, params GUILayoutOption[] options)
        {
            Console.WriteLine("[TextField " + text + Describe(options) + "]");
            // Returns the text unchanged; in Unity the return value carries the user's edits.
            return text;
        }

        public static bool Button(GUIContent content, params GUILayoutOption[] options)
        {
            Console.WriteLine("[Button " + content.text + Describe(options) + "] press? (y/n)");
            string answer = Console.In.ReadLine();
            // The answer comes from a console line; Unity returns true only when the button is
            // clicked.
            return answer != null && answer.Trim().Equals("y", StringComparison.OrdinalIgnoreCase);
        }

        static string Describe(GUILayoutOption[] options)
        {
            string s = string.Empty;
            foreach (GUILayoutOption o in options)
                s += " " + o.description;
            return s;
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
