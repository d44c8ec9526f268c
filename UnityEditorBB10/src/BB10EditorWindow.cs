/*
 * Base editor window with a shared helper that draws one labelled path row with a Browse button,
 * opens a save or open file dialog on click, and returns the chosen path.
 */
using UnityEngine;
using UnityEditor;

namespace UnityEditor.BB10
{

    public class BB10EditorWindow : EditorWindow
    {
        protected const float kSpace = 5f;
        protected Rect r;

        protected static float windowWidth = 500f;
        protected static readonly GUILayoutOption kButtonWidth = GUILayout.Width(110f);
        protected string ShowBrowseablePropertyInLine(string property, string textContent, string extension, string dir, bool saveFile, float labelWidth)
        {
            GUILayout.BeginHorizontal();
            GUILayout.Label(EditorGUIUtility.TextContent(textContent), GUILayout.Width(labelWidth));

            string label = property.Length == 0 ? "Not selected." : property;
            // The field width leaves room for the 110-pixel button, the label and 15 pixels; with
            // labelWidth 150 it is 500-110-150-15 = 225. The field's return value is not used, so
            // the path changes only through Browse.
            GUILayout.TextField(label, GUILayout.MaxWidth(windowWidth - 110f - labelWidth - 15f));
            if (GUILayout.Button(EditorGUIUtility.TextContent("PlayerSettings.BrowseGeneric"), kButtonWidth))
            {
                string chosen;
                if (saveFile)
                    chosen = EditorUtility.SaveFilePanel(EditorGUIUtility.TextContent("PlayerSettings.BrowseGeneric").text, dir, "DebugToken.bar", extension);
                else
                    chosen = EditorUtility.OpenFilePanel(EditorGUIUtility.TextContent("PlayerSettings.BrowseGeneric").text, dir, extension);
                // A cancelled panel returns an empty string, which keeps the path already chosen.
                if (chosen.Length != 0)
                    property = chosen;
            }
            GUILayout.EndHorizontal();
            return property;
        }
    }
}
