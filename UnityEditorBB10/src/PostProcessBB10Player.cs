/*
 * Post-processes a built player for the BB10 target. PostProcess checks device settings when the
 * build is to run on a device. It then copies engine data, streaming assets and plugins into the
 * staging area, and writes bar-descriptor.xml through parseVersion, InstallDefaultImages and
 * CreateManifest. Default images must be installed before the manifest is written, because the
 * manifest lists only images found on disk at that point. BB10Utilities then packages the staging
 * area and the package is copied to the install folder; release builds are signed there, and
 * device builds are installed and launched from that copy.
 */
using System;
using System.IO;
using UnityEditor;

namespace UnityEditor.BB10
{
    class PostProcessBB10Player
    {
        internal static void PostProcess(BuildTarget target, string stagingAreaData, string stagingArea, string stagingAreaDataManaged, string playerPackage, string installPath, string companyName, string productName, BuildOptions options)
        {
            // AutoRunPlayer marks a build that is pushed to a device, which adds the address and
            // password checks up front and the install and launch steps at the end.
            bool DebugDeviceBuild = ((options & BuildOptions.AutoRunPlayer) != 0);

            // Progress is shown in ticks over ProgressWork. For a device build that is 5: staging
            // shows 1/5, packaging 2/5, signing 3/5, installing 4/5 and launching 5/5. A
            // debug-token device build skips signing and ends at 4/5.
            float ProgressPos = 0.0f;
            float ProgressWork = DebugDeviceBuild ? 5.0f : 3.0f; // Install step takes 2 additional ticks

            string Host = string.Empty;
            string Password = string.Empty;
            if (DebugDeviceBuild)
            {
                Host = PlayerSettings.BlackBerry.deviceAddress;
                Password = PlayerSettings.BlackBerry.devicePassword;

                // The loopback address cannot receive an upload, so it is rejected before any file
                // is staged.
                if (Host.Equals("127.0.0.1"))
                {
                    EditorUtility.DisplayDialog("Error", EditorGUIUtility.TextContent("PlayerSettings.BlackBerryCannotUploadLocalhostError").text, "Ok");
                    return;
                }
                // Matches four dot-separated runs of digits anywhere in the host string; a host
                // with no such run gets the invalid-address dialog.
                var filter = "(\\d+\\.){3}\\d+";
                var regex = new System.Text.RegularExpressions.Regex(filter, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                var match = regex.Match(Host);
                if (!match.Success)
                {
                    EditorUtility.DisplayDialog("Error", EditorGUIUtility.TextContent("PlayerSettings.BlackBerryInvalidIPAddressError").text, "Ok");
                    return;
                }

                // All device checks run before staging, so a missing password stops the build with
                // nothing copied.
                if (string.IsNullOrEmpty(Password))
                {
                    EditorUtility.DisplayDialog("Error", EditorGUIUtility.TextContent("PlayerSettings.BlackBerryDevicePWError").text, "Ok");
                    return;
                }
            }


            // Only this first progress bar's cancel result is checked; cancelling here stops
            // before the staging area is touched.
            if (EditorUtility.DisplayCancelableProgressBar("Creating staging area", EditorGUIUtility.TextContent("PlayerSettings.BlackBerryCreateStagingArea").text, (++ProgressPos) / ProgressWork))
                return;

            // Create data folder
            Directory.CreateDirectory(Path.Combine(stagingAreaData, @"Managed/mono/2.0"));

            FileUtil.CopyFileOrDirectory(playerPackage + "/Data/unity default resources", stagingAreaData + "/unity default resources");
            // The Managed/mono/2.0 folder created just above is the destination of this copy and
            // must exist first.
            FileUtil.CopyFileOrDirectory(Path.Combine(playerPackage, @"Data/Mono/etc/mono/2.0/machine.config"), Path.Combine(stagingAreaData, @"Managed/mono/2.0/machine.config"));
            FileUtil.CopyFileOrDirectory(playerPackage + "/ivy.xml", stagingAreaData + "/ivy.xml");

            // Streaming assets go to Raw under the staging data folder, and only when the project
            // has that folder.
            if (Directory.Exists("Assets/StreamingAssets"))
            {
                FileUtil.CopyDirectoryRecursive("Assets/StreamingAssets", Path.Combine(stagingAreaData, "Raw"), true, true);
            }

            string manifestPath = Path.Combine(stagingArea, @"bar-descriptor.xml");

            // The bundle identifier becomes the manifest id. Any identifier longer than
            // MAX_PACKAGE_ID_LENGTH stops the build with an error log; for example, a 51-character
            // id fails.
            string packageName = PlayerSettings.bundleIdentifier;
            if(packageName.Length > MAX_PACKAGE_ID_LENGTH)
            {
                UnityEngine.Debug.LogError("The bundle identifier is too long (maximum 50 characters) please shorten it");           
                return;
            }

            // parseVersion logs its own error before returning null, so the caller only has to
            // stop.
            string[] version_buildId = parseVersion(PlayerSettings.bundleVersion);

            if (version_buildId == null) //Version string was formatted incorrectly
            {
                return;
            }

            // The defaults are installed before the existence checks below, so the flags cover
            // default images as well as those the project supplied.
            InstallDefaultImages(stagingArea, Path.Combine(playerPackage, "assets"));

            bool splashLandscape = File.Exists(Path.Combine(stagingArea, @"app_splash_landscape.png"));
            bool splashPortrait = File.Exists(Path.Combine(stagingArea, @"app_splash_portrait.png"));
            bool splashSquare = File.Exists(Path.Combine(stagingArea, @"app_splash_square.png"));
            bool iconExists = File.Exists(Path.Combine(stagingArea, @"app_icon.png"));

            // An image name is passed only when its file exists. An empty name leaves that splash
            // entry out of the manifest and writes an empty icon image element.
            bool manifestResult = CreateManifest(manifestPath, packageName, PlayerSettings.productName,
                            PlayerSettings.companyName, iconExists ? "app_icon.png" : string.Empty,
                            splashSquare ? "app_splash_square.png" : string.Empty,
                            splashLandscape ? "app_splash_landscape.png" : string.Empty,
                            splashPortrait ? "app_splash_portrait.png" : string.Empty,
                            version_buildId, options);

            if (!manifestResult)
            {
                UnityEngine.Debug.LogError(EditorGUIUtility.TextContent("PlayerSettings.BlackBerryManifestCreateError").text + " " + manifestPath);
                return;
            }

            // lib must exist before the engine plugins, the project's .so files and
            // libBB10Export.so are copied into it.
            Directory.CreateDirectory(stagingArea + @"/lib");

            PostprocessBuildPlayer.InstallPlugins(stagingArea + @"/lib/", target);

			PostprocessBuildPlayer.InstallPluginsByExtension("Assets/Plugins/BlackBerry/libs/", ".so", string.Empty, stagingArea + @"/lib/", false);
			
            Directory.CreateDirectory(Path.Combine(stagingArea, "Release"));

            // The player executable lands at Release/BB10Player, the path written into the
            // manifest's filename element.
            FileUtil.CopyFileOrDirectory(Path.Combine(playerPackage, @"BB10Player"), Path.Combine(Path.Combine(stagingArea, "Release"), @"BB10Player"));
            FileUtil.CopyFileOrDirectory(Path.Combine(playerPackage, @"libBB10Export.so"), Path.Combine(stagingArea + @"/lib/", @"libBB10Export.so"));

            // installPath is split into the package file name and its folder. Packaging writes
            // that file name inside the staging area, and the package is then copied to the
            // folder.
            string packageTargetName = FileUtil.UnityGetFileName(installPath);
            string packageTargetPath = FileUtil.UnityGetDirectoryName(installPath);

            // The Debug build type means a debug-token package that is not signed; every other
            // build type goes through signBarPackage after the copy.
            bool debugToken = EditorUserBuildSettings.blackberryBuildType == BlackBerryBuildType.Debug;

            EditorUtility.DisplayCancelableProgressBar("Packaging", EditorGUIUtility.TextContent("PlayerSettings.BlackBerryCreateApplicationPackage").text, (++ProgressPos) / ProgressWork);
            // When packaging reports failure, the method ends here: nothing is copied, signed,
            // installed or launched.
            if(BB10Utilities.createBarPackage(packageTargetName, iconExists, debugToken, splashSquare, splashLandscape, splashPortrait, stagingArea))
            {
                // The copy overwrites, so a package left at the install path by an earlier build
                // is replaced. Signing, install and launch all work on this copy, not on the
                // staged one.
                FileUtil.UnityFileCopy(Path.Combine(stagingArea,packageTargetName),Path.Combine(packageTargetPath,packageTargetName), true);

                if(!debugToken)
                {
                    EditorUtility.DisplayCancelableProgressBar("Signing", EditorGUIUtility.TextContent("PlayerSettings.BlackBerrySigningApplication").text, (++ProgressPos) / ProgressWork);
                    // A failed signature ends the build before the install step, so an unsigned
                    // release package is not pushed to the device.
                    if (!BB10Utilities.signBarPackage(packageTargetName, packageTargetPath))
                        return;
                }

                if (DebugDeviceBuild)
                {
                    EditorUtility.DisplayCancelableProgressBar("Installing", EditorGUIUtility.TextContent("PlayerSettings.BlackBerryInstallingApplication").text, (++ProgressPos) / ProgressWork);

                    // The launch is attempted only after the install succeeds.
                    if (BB10Utilities.installBarPackage(packageTargetName, packageTargetPath))
                    {
                        EditorUtility.DisplayCancelableProgressBar("Launching", EditorGUIUtility.TextContent("PlayerSettings.BlackBerryLaunchingApplication").text, (++ProgressPos) / ProgressWork);
                        BB10Utilities.launchBarPackage(packageTargetName, packageTargetPath);
                    }
                }

            }
        }

        static string[] parseVersion(string version)
        {
            string[] version_buildId = new string[2] { "-1", "-1" }; // default values

            string[] parts = version.Split('.');

            // The part count is checked before any value, so "1.2.3.4.5" reports the length error
            // even though every part is numeric.
            if (parts.Length > MAX_VERSION_REV)
            {
                UnityEngine.Debug.LogError(VERSION_LENGTH_ERROR);
                return null;
            }

            for (int i = 0; i < parts.Length; i++)
            {
                int x;
                if(int.TryParse(parts[i], out x))
                {
                    // The 999 cap applies only to the first three values (indices 0 to 2).
                    if(i < 3 && x > MAX_VERSION_VAL)
                    {
                        UnityEngine.Debug.LogError(VERSION_OUT_OF_BOUNDS);
                        return null;
                    }

                    // This check runs for every part, but only the fourth can reach it, because
                    // the first three are already capped at 999.
                    if(x > MAX_BUILD_ID_VAL)
                    {
                        UnityEngine.Debug.LogError(BUILD_ID_OUT_OF_BOUNDS);
                        return null;
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError(VERSION_LENGTH_ERROR);
                    return null;
                }
            }

            // Fewer than four parts keep the whole string as the version number with no build id.
            if (parts.Length < MAX_VERSION_REV)
            {
                version_buildId[0] = version;
            }
            else // parts.Length == MAX_VERSION_REV
            {
                int index = version.LastIndexOf(".");
                version_buildId[0] = version.Substring(0, index);
                version_buildId[1] = parts[3];
            }

            return version_buildId;
        }

        /// <summary>
        /// Writes the descriptor line by line as text, placing values from the arguments and
        /// PlayerSettings between fixed tags, with the author, name and publisher escaped. It returns
        /// true once the writer is closed; the caller logs an error only on false.
        /// </summary>
        static bool CreateManifest(string manifestPath, string packageName, string appName, string publisherName, string iconName,
                                   string splashSquare, string splashLandscape, string splashPortrait, string[] version_buildId, BuildOptions options)
        {
            TextWriter sw = new StreamWriter(manifestPath);

            sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sw.WriteLine("<qnx xmlns=\"http://www.BB10.com/schemas/application/1.0\">");
            sw.WriteLine("\t<env var=\"LD_LIBRARY_PATH\" value=\"$LD_LIBRARY_PATH:app/native/lib\"/>");

            // Author and author id come from the token settings in PlayerSettings.BlackBerry, not
            // from the publisherName argument.
            sw.WriteLine("\t<author>" + System.Security.SecurityElement.Escape(PlayerSettings.BlackBerry.tokenAuthor) + "</author>");
            sw.WriteLine("\t<authorId>" + PlayerSettings.BlackBerry.tokenAuthorId + "</authorId>");

            sw.WriteLine("\t<id>" + packageName + "</id>");
            sw.WriteLine("\t<filename>Release/BB10Player</filename>");
            sw.WriteLine("\t<name>" + System.Security.SecurityElement.Escape(appName) + "</name>");
            sw.WriteLine("\t<description>Powered by Unity3D</description>");
            sw.WriteLine("\t<publisher>" + System.Security.SecurityElement.Escape(publisherName) + "</publisher>");
            sw.WriteLine("\t<versionNumber>" + version_buildId[0] + "</versionNumber>");

            // A buildId element is written only when parseVersion found a fourth part; the "-1"
            // default means there is none.
            if(!version_buildId[1].Equals("-1"))
            {
                sw.WriteLine("\t<buildId>" + version_buildId[1] + "</buildId>");
            }

            sw.WriteLine("\t<icon>");
            sw.WriteLine("\t\t<image>" + iconName + "</image>");
            sw.WriteLine("\t</icon>");

            sw.WriteLine("\t<splashScreens>");
            // Each splash image is listed only when its name is non-empty, so with no splash files
            // the splashScreens element is written empty.
            if (!string.IsNullOrEmpty(splashSquare))
                sw.WriteLine("\t\t<image>" + splashSquare + "</image>");
            if (!string.IsNullOrEmpty(splashLandscape))
                sw.WriteLine("\t\t<image>" + splashLandscape + "</image>");
            if (!string.IsNullOrEmpty(splashPortrait))
                sw.WriteLine("\t\t<image>" + splashPortrait + "</image>");
            sw.WriteLine("\t</splashScreens>");

            sw.WriteLine("\t<initialWindow>");
            if (PlayerSettings.defaultInterfaceOrientation == UIOrientation.AutoRotation) //no default, is setting
            {
                // With AutoRotation, allowing both a portrait and a landscape direction writes
                // autoOrients true with no aspectRatio. Allowing only portrait directions gives
                // portrait. Anything else, including no allowed direction, gives landscape.
                if ((PlayerSettings.allowedAutorotateToPortrait || PlayerSettings.allowedAutorotateToPortraitUpsideDown) &&
                    (PlayerSettings.allowedAutorotateToLandscapeLeft || PlayerSettings.allowedAutorotateToLandscapeRight))
                {
                    //enable auto orient
                    sw.WriteLine("\t\t<autoOrients>true</autoOrients>"); //if this option is enabled, there is no need for aspect ratio
                }
                else if (PlayerSettings.allowedAutorotateToPortrait || PlayerSettings.allowedAutorotateToPortraitUpsideDown)
                {
                    sw.WriteLine("\t\t<aspectRatio>portrait</aspectRatio>");
                    sw.WriteLine("\t\t<autoOrients>false</autoOrients>");
                }
                else
                {
                    sw.WriteLine("\t\t<aspectRatio>landscape</aspectRatio>");
                    sw.WriteLine("\t\t<autoOrients>false</autoOrients>");
                }
            }
            else
            {
                // A fixed default orientation never auto-rotates.
                sw.WriteLine("\t\t<autoOrients>false</autoOrients>");
                
                // The two portrait values map to portrait; every other value, including unlisted
                // ones, falls through to landscape.
                switch (PlayerSettings.defaultInterfaceOrientation)
                {
                    case UIOrientation.Portrait:
                    case UIOrientation.PortraitUpsideDown:
                        sw.WriteLine("\t\t<aspectRatio>portrait</aspectRatio>");
                        break;
                    case UIOrientation.LandscapeLeft:
                    case UIOrientation.LandscapeRight:
                    default:
                        sw.WriteLine("\t\t<aspectRatio>landscape</aspectRatio>");
                        break;
                }
            }
            sw.WriteLine("\t\t<systemChrome>none</systemChrome>");
            sw.WriteLine("\t\t<transparent>false</transparent>");
            sw.WriteLine("\t</initialWindow>");

            sw.WriteLine("\t<category>core.games</category>");
            sw.WriteLine("\t<action system=\"true\">run_native</action>");

            sw.WriteLine("\t<action>play_audio</action>"); //required 

            // Internet access is requested for every build. Each permission below is added only
            // when its PlayerSettings.BlackBerry check returns true.
            sw.WriteLine("\t<action>access_internet</action>");

            if (PlayerSettings.BlackBerry.HasSharedPermissions())
                sw.WriteLine("\t<action>access_shared</action>");

            if (PlayerSettings.BlackBerry.HasCameraPermissions())
                sw.WriteLine("\t<action>use_camera</action>");

            if (PlayerSettings.BlackBerry.HasGPSPermissions())
                sw.WriteLine("\t<action>read_geolocation</action>");

            if (PlayerSettings.BlackBerry.HasIdentificationPermissions())
                sw.WriteLine("\t<action>read_device_identifying_information</action>");

            if (PlayerSettings.BlackBerry.HasMicrophonePermissions())
                sw.WriteLine("\t<action>record_audio</action>");

            if (PlayerSettings.BlackBerry.HasGamepadSupport())
                sw.WriteLine("\t<action>use_gamepad</action>");

            sw.WriteLine("</qnx>");
            sw.Close();

            return true;
        }

        /// <summary>
        /// Puts default splash images and an icon from the player package's assets folder into the
        /// staging area. Without an advanced license, Landscape-Splash.png, Portrait-Splash.png and
        /// Square-Splash.png always replace the staged landscape, portrait and square splash files.
        /// With one, no splash files are added or changed. The default icon is copied only when no
        /// app_icon.png is already staged, so a staged icon is kept.
        /// </summary>
        static void InstallDefaultImages(string stagingArea, string assetFolder)
        {
            string bigSplashLandscape = Path.Combine(stagingArea, @"app_splash_landscape.png");
            string bigSplashPortrait = Path.Combine(stagingArea, @"app_splash_portrait.png");
            string square = Path.Combine(stagingArea, @"app_splash_square.png");
            string icon = Path.Combine(stagingArea, @"app_icon.png");

            if (!PlayerSettings.advancedLicense)
            {
                // Each staged file is deleted before its copy, so the default replaces whatever
                // was there.
                FileUtil.DeleteFileOrDirectory(bigSplashLandscape);
                FileUtil.CopyFileOrDirectory(assetFolder + "/Landscape-Splash.png", bigSplashLandscape);

                FileUtil.DeleteFileOrDirectory(bigSplashPortrait);
                FileUtil.CopyFileOrDirectory(assetFolder + "/Portrait-Splash.png", bigSplashPortrait);

                FileUtil.DeleteFileOrDirectory(square);
                FileUtil.CopyFileOrDirectory(assetFolder + "/Square-Splash.png", square);

                // The replaced splash files get the current time as their last-write time.
                File.SetLastWriteTime(bigSplashLandscape, DateTime.Now);
                File.SetLastWriteTime(bigSplashPortrait, DateTime.Now);
                File.SetLastWriteTime(square, DateTime.Now);
            }
            if (!File.Exists(icon))
            {
                FileUtil.CopyFileOrDirectory(assetFolder + "/icon.png", icon);
            }
        }

        internal const string BB10Plugins = "Assets/Plugins/BlackBerry";

        private const int MAX_PACKAGE_ID_LENGTH = 50;
        /// <summary>
        /// These limits drive parseVersion: at most four dot-separated parts, the first three from
        /// 0 to 999, and the fourth the build id.
        /// </summary>
        private const int MAX_VERSION_REV = 4;
        private const int MAX_VERSION_VAL = 999;
        private const int MAX_BUILD_ID_VAL = 65535;
        private const string VERSION_LENGTH_ERROR = "The version id can only have a maximum of 4 delineated integers, such as: 12.3.45.6";
        private const string VERSION_OUT_OF_BOUNDS = "The first three version values must be within the range of 0-999";
        private const string BUILD_ID_OUT_OF_BOUNDS = "The fourth version value is the build id, it must be an integer less than 65535";
    }
}
