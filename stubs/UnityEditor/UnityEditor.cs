/*
 * Stand-in for the UnityEditor side of the Unity editor host: only the members UnityEditorBB10 calls.
 * Dialogs and progress bars write a line to the console; file panels read the path from one line
 * of Console.In. File operations really copy and delete.
 */
using System;
using System.IO;
using UnityEngine;

namespace UnityEditor
{
    public enum BuildTarget { BB10 }

    [Flags]
    public enum BuildOptions { None = 0, AutoRunPlayer = 4 }

    public enum BlackBerryBuildType { Debug, Release }

    public enum UIOrientation { Portrait, PortraitUpsideDown, LandscapeRight, LandscapeLeft, AutoRotation }

    /// <summary>
    /// Empty here, so new BrowseWindow() works; in Unity, EditorWindow is a ScriptableObject
    /// normally created through GetWindow or CreateInstance.
    /// </summary>
    public class EditorWindow
    {
    }

    public static class EditorGUIUtility
    {
        public static GUIContent TextContent(string name) { return new GUIContent(name); }
    }

    public static class EditorUserBuildSettings
    {
        public static BlackBerryBuildType blackberryBuildType = BlackBerryBuildType.Release;
    }

    public static class EditorUtility
    {
        public static bool DisplayDialog(string title, string message, string ok)
        {
            Console.WriteLine("[Dialog " + title + "] " + message + " [" + ok + "]");
            // Always returns true without waiting, unlike Unity, where the modal dialog blocks
            // until the user closes it.
            return true;
        }

        public static bool DisplayCancelableProgressBar(string title, string info, float progress)
        {
            Console.WriteLine("[Progress " + title + " " + progress.ToString("0.00") + "] " + info);
            // Always false, so a build never sees a cancel; in Unity it returns true once the user
            // presses Cancel.
            return false;
        }

        public static string SaveFilePanel(string title, string directory, string defaultName, string extension)
        {
            return Panel(title + " (save, " + directory + ", " + defaultName + ", ." + extension + ")");
        }

        public static string OpenFilePanel(string title, string directory, string extension)
        {
            return Panel(title + " (open, " + directory + ", ." + extension + ")");
        }

        static string Panel(string prompt)
        {
            Console.WriteLine("[FilePanel " + prompt + "] path:");
            // Reads the path from standard input instead of opening a file dialog; the end of
            // input gives an empty string.
            return (Console.In.ReadLine() ?? string.Empty).Trim();
        }
    }

    public static class FileUtil
    {
        public static string UnityGetFileName(string path) { return Path.GetFileName(path); }
        public static string UnityGetDirectoryName(string path) { return Path.GetDirectoryName(path); }

        public static void UnityFileCopy(string from, string to, bool overwrite)
        {
            File.Copy(from, to, overwrite);
        }

        public static void CopyFileOrDirectory(string from, string to)
        {
            if (Directory.Exists(from))
                CopyDirectoryRecursive(from, to, false, false);
            else
                File.Copy(from, to);
        }

        public static void CopyDirectoryRecursive(string source, string target, bool overwrite, bool ignoreMeta)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                if (!ignoreMeta || !file.EndsWith(".meta"))
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)), overwrite);
            }
            foreach (string dir in Directory.GetDirectories(source))
                CopyDirectoryRecursive(dir, Path.Combine(target, Path.GetFileName(dir)), overwrite, ignoreMeta);
        }

        public static bool DeleteFileOrDirectory(string path)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            else if (File.Exists(path))
                File.Delete(path);
            else
                return false;
            return true;
        }
    }

    public static class PostprocessBuildPlayer
    {
        // Plugins for every target are the plain files directly under Assets/Plugins.
        public static void InstallPlugins(string destPluginFolder, BuildTarget target)
        {
            InstallPluginsByExtension("Assets/Plugins", string.Empty, string.Empty, destPluginFolder, false);
        }

        public static void InstallPluginsByExtension(string pluginSourceFolder, string extension, string debugExtension, string destPluginFolder, bool copyDirectories)
        {
            if (!Directory.Exists(pluginSourceFolder))
                return;
            foreach (string file in Directory.GetFiles(pluginSourceFolder))
            {
                if (file.EndsWith(".meta") || !file.EndsWith(extension) || (debugExtension.Length > 0 && file.EndsWith(debugExtension)))
                    continue;
                Console.WriteLine("Installing plugin " + file);
                File.Copy(file, Path.Combine(destPluginFolder, Path.GetFileName(file)), true);
            }
            if (copyDirectories)
            {
                foreach (string dir in Directory.GetDirectories(pluginSourceFolder))
                {
                    if (dir.EndsWith(extension))
                        FileUtil.CopyDirectoryRecursive(dir, Path.Combine(destPluginFolder, Path.GetFileName(dir)), true, true);
                }
            }
        }
    }

    /// <summary>
    /// Plain static fields that start from fixed defaults on every run; in Unity these are
    /// properties stored in the project's settings and kept between sessions.
    /// </summary>
    public static class PlayerSettings
    {
        public static string bundleIdentifier = "com.company.product";
        public static string bundleVersion = "1.0";
        public static string productName = "Product";
        public static string companyName = "Company";
        public static bool advancedLicense;
        public static UIOrientation defaultInterfaceOrientation = UIOrientation.AutoRotation;
        public static bool allowedAutorotateToPortrait = true;
        public static bool allowedAutorotateToPortraitUpsideDown = true;
        public static bool allowedAutorotateToLandscapeLeft = true;
        public static bool allowedAutorotateToLandscapeRight = true;

        public static class BlackBerry
        {
            public static string deviceAddress = string.Empty;
            public static string devicePassword = string.Empty;
            public static string tokenAuthor = string.Empty;
            public static string tokenAuthorId = string.Empty;
            public static string tokenPath = string.Empty;
            public static bool sharedPermissions, cameraPermissions, gpsPermissions, identificationPermissions, microphonePermissions, gamepadSupport;

            public static bool HasSharedPermissions() { return sharedPermissions; }
            public static bool HasCameraPermissions() { return cameraPermissions; }
            public static bool HasGPSPermissions() { return gpsPermissions; }
            public static bool HasIdentificationPermissions() { return identificationPermissions; }
            public static bool HasMicrophonePermissions() { return microphonePermissions; }
            public static bool HasGamepadSupport() { return gamepadSupport; }
        }
    }
}
