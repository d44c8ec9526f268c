/*
 * Runs the BB10 SDK command-line tools for PostProcessBB10Player: packaging the staging area,
 * signing, installing and launching. Tools are taken from the BB10_SDK_TOOLS folder when that
 * variable is set, otherwise from PATH. Each call returns whether the tool exited with 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEditor.BB10
{
    /// <summary>
    /// Holds no state: every call reads the device and token settings from
    /// PlayerSettings.BlackBerry at call time, so those must be set before packaging with a token
    /// or deploying.
    /// </summary>
    class BB10Utilities
    {
        /// <summary>
        /// A set value is made absolute with Path.GetFullPath, so a relative folder is resolved
        /// against the current directory, not the staging area.
        /// </summary>
        internal const string ToolsVariable = "BB10_SDK_TOOLS";

        // Writes the package named name inside stagingArea, where PostProcess picks it up.
        internal static bool createBarPackage(string name, bool icon, bool debugToken, bool splashSquare, bool splashLandscape, bool splashPortrait, string stagingArea)
        {
            // Input paths are relative to stagingArea, which is why runTool starts the packager
            // there; the descriptor, the player binary and lib/ go into every package, the other
            // files only when asked for.
            var args = new List<string> { "-package", name, "bar-descriptor.xml", "Release/BB10Player", "lib/" };
            // Data/ is added only when it exists, so a build without a data folder still packages
            // instead of failing on a missing input.
            if (Directory.Exists(Path.Combine(stagingArea, "Data")))
                args.Add("Data/");
            if (icon)
                args.Add("app_icon.png");
            if (splashSquare)
                args.Add("app_splash_square.png");
            if (splashLandscape)
                args.Add("app_splash_landscape.png");
            if (splashPortrait)
                args.Add("app_splash_portrait.png");
            // A debug token switches the packager to development mode. GetFullPath is needed
            // because the tool runs in stagingArea, where a relative tokenPath would point
            // somewhere else; an empty tokenPath makes GetFullPath throw ArgumentException before
            // any tool starts.
            if (debugToken)
            {
                args.Add("-devMode");
                args.Add("-debugToken");
                args.Add(Path.GetFullPath(PlayerSettings.BlackBerry.tokenPath));
            }
            return runTool("blackberry-nativepackager", args, stagingArea);
        }

        internal static bool signBarPackage(string name, string path)
        {
            // No working directory is given, so a relative path here resolves against the current
            // directory of this process.
            return runTool("blackberry-signer", new List<string> { Path.Combine(path, name) }, null);
        }

        internal static bool installBarPackage(string name, string path)
        {
            // Install and launch differ only in the action flag passed to deploy.
            return deploy("-installApp", Path.Combine(path, name));
        }

        internal static bool launchBarPackage(string name, string path)
        {
            return deploy("-launchApp", Path.Combine(path, name));
        }

        /// <summary>
        /// Builds one blackberry-deploy call in this order: action, device address, password, then
        /// the package path.
        /// </summary>
        static bool deploy(string action, string package)
        {
            return runTool("blackberry-deploy", new List<string> { action, "-device", PlayerSettings.BlackBerry.deviceAddress,
                "-password", PlayerSettings.BlackBerry.devicePassword, "-package", package }, null);
        }

        static bool runTool(string tool, List<string> args, string workingDirectory)
        {
            string folder = Environment.GetEnvironmentVariable(ToolsVariable);
            // With BB10_SDK_TOOLS set to C:\sdk\bin the packager starts as
            // C:\sdk\bin\blackberry-nativepackager; when unset or empty, only the bare tool name
            // is given.
            var info = new ProcessStartInfo(string.IsNullOrEmpty(folder) ? tool : Path.Combine(Path.GetFullPath(folder), tool));
            // Every argument is quoted, so a path with spaces stays one argument: C:\My Game\a.bar
            // is passed as "C:\My Game\a.bar".
            info.Arguments = string.Join(" ", args.ConvertAll(quote).ToArray());
            // Redirecting the output streams requires UseShellExecute to be false.
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            if (workingDirectory != null)
                info.WorkingDirectory = workingDirectory;
            try
            {
                using (Process process = Process.Start(info))
                {
                    // Standard error is read asynchronously while standard output is read to the
                    // end on this thread; reading both synchronously could block if the tool fills
                    // one pipe while this side waits on the other. Null Data marks the end of the
                    // stream.
                    process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.WriteLine(e.Data); };
                    process.BeginErrorReadLine();
                    Console.Write(process.StandardOutput.ReadToEnd());
                    // WaitForExit after ReadToEnd makes sure the process has ended, so ExitCode
                    // can be read.
                    process.WaitForExit();
                    if (process.ExitCode == 0)
                        return true;
                    // A nonzero exit is logged through UnityEngine.Debug.LogError and reported to
                    // the caller as false.
                    UnityEngine.Debug.LogError(tool + " failed with exit code " + process.ExitCode);
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                // Process.Start throws Win32Exception when the executable cannot be found or run;
                // any other exception is not caught and reaches the caller.
                UnityEngine.Debug.LogError(tool + " could not be started: " + e.Message);
            }
            return false;
        }

        static string quote(string arg)
        {
            // Embedded quotes are escaped with a backslash before wrapping, so say "hi" is passed
            // as "say \"hi\"".
            return "\"" + arg.Replace("\"", "\\\"") + "\"";
        }
    }
}
