/*
 * Example of the editor's part of a BB10 build: sets PlayerSettings from key=value arguments,
 * post-processes a player package into installPath, then shows the debug-token browse row once.
 * Usage: BB10Example.exe <playerPackage> <installPath.bar> [key=value ...]
 */
using System;
using System.IO;
using UnityEditor;
using UnityEditor.BB10;

namespace BB10Example
{
    /// <summary>
    /// Browse forwards the current token path to the inherited ShowBrowseablePropertyInLine and
    /// hands back its result unchanged, so Main can show the browse row from a plain object.
    /// </summary>
    class BrowseWindow : BB10EditorWindow
    {
        public string Browse(string current)
        {
            return ShowBrowseablePropertyInLine(current, "PlayerSettings.BlackBerryDebugToken", "bar", ".", true, 150f);
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            // Both the player package and the install path are positional and required; everything
            // after them is an optional setting, and a short call exits with 1 before touching
            // PlayerSettings.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: BB10Example.exe <playerPackage> <installPath.bar> [key=value ...]");
                return 1;
            }
            BuildOptions options = BuildOptions.None;
            for (int i = 2; i < args.Length; i++)
            {
                // Splitting at the first '=' only keeps any later ones in the value, so
                // devicePassword=a=b sets the password to a=b; an argument with no '=' gets an
                // empty value.
                string[] kv = args[i].Split(new[] { '=' }, 2);
                string value = kv.Length > 1 ? kv[1] : string.Empty;
                switch (kv[0])
                {
                    case "bundleIdentifier": PlayerSettings.bundleIdentifier = value; break;
                    case "bundleVersion": PlayerSettings.bundleVersion = value; break;
                    case "productName": PlayerSettings.productName = value; break;
                    case "companyName": PlayerSettings.companyName = value; break;
                    case "deviceAddress": PlayerSettings.BlackBerry.deviceAddress = value; break;
                    case "devicePassword": PlayerSettings.BlackBerry.devicePassword = value; break;
                    case "tokenPath": PlayerSettings.BlackBerry.tokenPath = value; break;
                    // Enum.Parse is case-sensitive here and throws on a name that is not a member
                    // of BlackBerryBuildType; nothing catches it, so a bad buildType ends the
                    // program with that exception.
                    case "buildType": EditorUserBuildSettings.blackberryBuildType = (BlackBerryBuildType)Enum.Parse(typeof(BlackBerryBuildType), value); break;
                    // bool.Parse accepts true or false in any letter case and throws on anything
                    // else; autoRun=false leaves options as they are, so it does not clear a flag
                    // set by an earlier autoRun=true.
                    case "autoRun": if (bool.Parse(value)) options |= BuildOptions.AutoRunPlayer; break;
                    // An unknown key stops with exit code 1 before any build step, even when
                    // earlier arguments were already applied.
                    default: Console.WriteLine("unknown setting " + kv[0]); return 1;
                }
            }
            // A GUID in format N is 32 hex digits without dashes, so each run stages into its own
            // new folder under the temp directory.
            string stagingArea = Path.Combine(Path.GetTempPath(), "BB10Staging" + Guid.NewGuid().ToString("N"));
            string data = Path.Combine(stagingArea, "Data");
            // The data folder sits inside the staging folder and Managed inside the data folder,
            // so deleting the staging folder later removes all three.
            PostProcessBB10Player.PostProcess(BuildTarget.BB10, data, stagingArea, Path.Combine(data, "Managed"), args[0], args[1],
                PlayerSettings.companyName, PlayerSettings.productName, options);
            // Success is read from the file system, not from the PostProcess call: only a file at
            // args[1] after the call counts as a package.
            Console.WriteLine(File.Exists(args[1]) ? "Package: " + args[1] : "No package written.");
            // The browse row comes after packaging and starts from the token path that the
            // arguments may have set.
            Console.WriteLine("Debug token: " + new BrowseWindow().Browse(PlayerSettings.BlackBerry.tokenPath));
            // The folder may not exist if post-processing never created it, and Directory.Delete
            // would throw in that case; true removes it with all its contents.
            if (Directory.Exists(stagingArea))
                Directory.Delete(stagingArea, true);
            // The exit code follows the same file check as the message above: 0 with a package, 1
            // without.
            return File.Exists(args[1]) ? 0 : 1;
        }
    }
}
