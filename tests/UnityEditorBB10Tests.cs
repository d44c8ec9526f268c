/*
 * Tests the BB10 post-process build step by laying out a minimal player folder in a unique temp
 * directory, calling PostProcessBB10Player.PostProcess, and checking the console log, the staged
 * bar-descriptor.xml and the package zip. Console output is captured into a StringWriter for each
 * test and restored in Dispose, along with Console.In and BB10_SDK_TOOLS. PlayerSettings and
 * EditorUserBuildSettings are static, so the constructor and Dispose both reset them to one
 * baseline, and the Collection attribute places these tests in one xUnit collection so they do not
 * run in parallel with each other.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEditor;
using UnityEditor.BB10;
using Xunit;

namespace Backend.Tests
{
    [Collection("UnityEditorBB10")]
    public class UnityEditorBB10Tests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder named with a new GUID, so paths never collide
        /// between tests; Dispose deletes it recursively.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "UnityEditorBB10-" + Guid.NewGuid().ToString("N"));
        readonly string player, staging, install;
        /// <summary>
        /// Receives everything written to Console.Out during the test; it is never cleared, so each
        /// Build returns the whole log so far.
        /// </summary>
        readonly StringWriter output = new StringWriter();
        /// <summary>
        /// Captured when the instance is created, before the constructor body redirects the console
        /// and the environment, so Dispose can put them back.
        /// </summary>
        readonly TextWriter oldOut = Console.Out;
        readonly TextReader oldIn = Console.In;
        readonly string oldTools = Environment.GetEnvironmentVariable("BB10_SDK_TOOLS");

        public UnityEditorBB10Tests()
        {
            player = Path.Combine(temp, "player");
            staging = Path.Combine(temp, "staging");
            // Only the out folder is created up front; staging is left absent, which lets tests
            // check that it stays absent when a build stops early.
            install = Path.Combine(temp, "out", "app.bar");
            Directory.CreateDirectory(Path.Combine(temp, "out"));
            // Lays out a minimal player folder: data files, ivy.xml, the player binary, the export
            // library and four PNG files, each holding only a short text.
            Write("Data/unity default resources", "res");
            Write("Data/Mono/etc/mono/2.0/machine.config", "cfg");
            Write("ivy.xml", "ivy");
            Write("BB10Player", "player");
            Write("libBB10Export.so", "so");
            foreach (string image in new[] { "Landscape-Splash", "Portrait-Splash", "Square-Splash", "icon" })
                Write("assets/" + image + ".png", image);
            // An existing BB10_SDK_TOOLS value is kept; only when it is unset is it pointed at
            // stubs/BB10Sdk under the folder holding Backend.slnx.
            Environment.SetEnvironmentVariable("BB10_SDK_TOOLS", oldTools ?? Path.Combine(FindRoot(), "stubs", "BB10Sdk"));
            ResetSettings();
            // Output is redirected last, so nothing printed during setup lands in the captured
            // log.
            Console.SetOut(output);
        }

        public void Dispose()
        {
            Console.SetOut(oldOut);
            // Console.In is restored for every test, although only the browse tests replace it.
            Console.SetIn(oldIn);
            Environment.SetEnvironmentVariable("BB10_SDK_TOOLS", oldTools);
            ResetSettings();
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Baseline: a valid identifier and version, all four autorotation directions allowed, no
        /// device address, password or token, no camera or gamepad, and a Release build type. Each
        /// test changes only the settings it needs on top of this.
        /// </summary>
        static void ResetSettings()
        {
            PlayerSettings.bundleIdentifier = "com.company.product";
            PlayerSettings.bundleVersion = "1.0";
            PlayerSettings.productName = "Product";
            PlayerSettings.companyName = "Company";
            PlayerSettings.BlackBerry.tokenAuthor = string.Empty;
            PlayerSettings.defaultInterfaceOrientation = UIOrientation.AutoRotation;
            PlayerSettings.allowedAutorotateToPortrait = PlayerSettings.allowedAutorotateToPortraitUpsideDown = true;
            PlayerSettings.allowedAutorotateToLandscapeLeft = PlayerSettings.allowedAutorotateToLandscapeRight = true;
            PlayerSettings.BlackBerry.deviceAddress = PlayerSettings.BlackBerry.devicePassword = string.Empty;
            PlayerSettings.BlackBerry.tokenPath = string.Empty;
            PlayerSettings.BlackBerry.cameraPermissions = PlayerSettings.BlackBerry.gamepadSupport = false;
            EditorUserBuildSettings.blackberryBuildType = BlackBerryBuildType.Release;
        }

        /// <summary>
        /// Searches upward from the app base directory, then from the current directory, and throws
        /// rather than returning null when neither chain reaches Backend.slnx.
        /// </summary>
        static string FindRoot()
        {
            foreach (string start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, "Backend.slnx")))
                        return dir.FullName;
                }
            }
            throw new InvalidOperationException("Backend.slnx not found");
        }

        /// <summary>
        /// relative may contain forward slashes; Path.Combine keeps them, and CreateDirectory makes
        /// any missing parent folders before the write.
        /// </summary>
        void Write(string relative, string text)
        {
            string path = Path.Combine(player, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// Data goes to staging/Data and managed assemblies to staging/Data/Managed, with fixed
        /// company and product names; the returned text is the cumulative log of this test
        /// instance.
        /// </summary>
        string Build(BuildOptions options)
        {
            string data = Path.Combine(staging, "Data");
            PostProcessBB10Player.PostProcess(BuildTarget.BB10, data, staging, Path.Combine(data, "Managed"), player, install, "Company", "Product", options);
            return output.ToString();
        }

        string Manifest()
        {
            return File.ReadAllText(Path.Combine(staging, "bar-descriptor.xml"));
        }

        /// <summary>
        /// Lists the full entry names of the package, e.g. Release/BB10Player or
        /// META-INF/SIGNATURE.SF; the archive is disposed before returning.
        /// </summary>
        static string[] Entries(string package)
        {
            using (ZipArchive zip = ZipFile.OpenRead(package))
                return zip.Entries.Select(e => e.FullName).ToArray();
        }

        /// <summary>
        /// Subclass that exposes ShowBrowseablePropertyInLine to the browse tests, which check its
        /// result and the captured output.
        /// </summary>
        class BrowseWindow : BB10EditorWindow
        {
            public string Browse(string current)
            {
                return ShowBrowseablePropertyInLine(current, "Token", "bar", ".", true, 150f);
            }
        }

        [Fact]
        public void NonDeviceBuildWritesSignedPackageToInstallPath()
        {
            // Without AutoRunPlayer the package must be written to the install path with a
            // signature entry, and nothing is installed.
            string log = Build(BuildOptions.None);

            Assert.True(File.Exists(Path.Combine(staging, "bar-descriptor.xml")));
            string[] entries = Entries(install);
            Assert.Contains("bar-descriptor.xml", entries);
            Assert.Contains("Release/BB10Player", entries);
            Assert.Contains("META-INF/SIGNATURE.SF", entries);
            Assert.DoesNotContain("Installing", log);
        }

        [Fact]
        public void DeviceBuildInstallsAndLaunches()
        {
            PlayerSettings.BlackBerry.deviceAddress = "10.0.0.7";
            PlayerSettings.BlackBerry.devicePassword = "secret";

            // AutoRunPlayer with a valid address and password is expected to log install and
            // launch steps and a launch progress of 1.00.
            string log = Build(BuildOptions.AutoRunPlayer);

            Assert.Contains("Installing app.bar on 10.0.0.7", log);
            Assert.Contains("Launching app.bar on 10.0.0.7", log);
            Assert.Contains("[Progress Launching 1.00]", log);
        }

        /// <summary>
        /// Columns are the current path, the console input, the expected result and the text the
        /// field shows. Row 1: empty current path, answer y then a path, returns the typed path and
        /// shows Not selected. Row 2: answer n keeps /old.bar. Row 3: y followed by an empty line
        /// keeps /old.bar too.
        /// </summary>
        [Theory]
        [InlineData("", "y\n/tokens/t.bar\n", "/tokens/t.bar", "Not selected.")]
        [InlineData("/old.bar", "n\n", "/old.bar", "/old.bar")]
        [InlineData("/old.bar", "y\n\n", "/old.bar", "/old.bar")]
        public void BrowseRowReturnsTypedPathOnlyWhenPressed(string current, string typed, string expected, string shown)
        {
            // Console input is replaced with the scripted answers; Dispose restores the original
            // reader.
            Console.SetIn(new StringReader(typed));

            Assert.Equal(expected, new BrowseWindow().Browse(current));
            // The text field must be reported with maxWidth=225 for the 150f width passed in
            // Browse.
            Assert.Contains("[TextField " + shown + " maxWidth=225]", output.ToString());
        }

        /// <summary>
        /// Each row breaks one device check: a loopback address, a host name instead of an IP
        /// address, or an empty password; the expected log line is the error key prefixed with
        /// PlayerSettings.
        /// </summary>
        [Theory]
        [InlineData("127.0.0.1", "pw", "BlackBerryCannotUploadLocalhostError")]
        [InlineData("device.local", "pw", "BlackBerryInvalidIPAddressError")]
        [InlineData("10.0.0.7", "", "BlackBerryDevicePWError")]
        public void DeviceChecksStopBeforeStaging(string address, string password, string error)
        {
            PlayerSettings.BlackBerry.deviceAddress = address;
            PlayerSettings.BlackBerry.devicePassword = password;

            Assert.Contains("[Dialog Error] PlayerSettings." + error, Build(BuildOptions.AutoRunPlayer));
            // The staging folder must not exist, showing that the check ran before anything was
            // staged.
            Assert.False(Directory.Exists(staging));
        }

        /// <summary>
        /// 50 characters is the longest accepted identifier; 51 must give the too-long message and
        /// no package, so exactly one of the two outcomes holds per row.
        /// </summary>
        [Theory]
        [InlineData(50, true)]
        [InlineData(51, false)]
        public void BundleIdentifierLongerThan50IsRejected(int length, bool built)
        {
            PlayerSettings.bundleIdentifier = new string('a', length);

            string log = Build(BuildOptions.None);

            Assert.Equal(built, File.Exists(install));
            Assert.Equal(!built, log.Contains("The bundle identifier is too long"));
        }

        /// <summary>
        /// Rows are five parts, a non-numeric part, a part above 999, and a fourth part of 65536.
        /// </summary>
        [Theory]
        [InlineData("1.2.3.4.5", "maximum of 4 delineated integers")]
        [InlineData("1.x", "maximum of 4 delineated integers")]
        [InlineData("1.1000", "range of 0-999")]
        [InlineData("1.2.3.65536", "less than 65535")]
        public void BadVersionIsRejected(string version, string error)
        {
            PlayerSettings.bundleVersion = version;

            Assert.Contains(error, Build(BuildOptions.None));
            // A rejected version leaves no manifest in staging.
            Assert.False(File.Exists(Path.Combine(staging, "bar-descriptor.xml")));
        }

        /// <summary>
        /// Versions of up to three parts go whole into versionNumber with no buildId; a fourth part
        /// becomes the buildId, so 1.2.3.1000 gives versionNumber 1.2.3 and buildId 1000.
        /// </summary>
        [Theory]
        [InlineData("7", "7", null)]
        [InlineData("1.2.3", "1.2.3", null)]
        [InlineData("1.2.3.1000", "1.2.3", "1000")]
        public void VersionSplitsIntoNumberAndBuildId(string version, string number, string buildId)
        {
            PlayerSettings.bundleVersion = version;

            Build(BuildOptions.None);

            string manifest = Manifest();
            Assert.Contains("<versionNumber>" + number + "</versionNumber>", manifest);
            if (buildId == null)
                Assert.DoesNotContain("<buildId>", manifest);
            else
                Assert.Contains("<buildId>" + buildId + "</buildId>", manifest);
        }

        [Fact]
        public void ManifestEscapesNames()
        {
            PlayerSettings.productName = "Tom & Jerry <2>";
            PlayerSettings.companyName = "Smith & Sons";
            PlayerSettings.BlackBerry.tokenAuthor = "A & B";

            Build(BuildOptions.None);

            // LoadXml fails on unescaped ampersands or angle brackets, and InnerText returns the
            // decoded text, so these equalities show each name was escaped and round-trips
            // unchanged.
            var manifest = new System.Xml.XmlDocument();
            manifest.LoadXml(Manifest());
            Assert.Equal("Tom & Jerry <2>", manifest.DocumentElement["name"].InnerText);
            Assert.Equal("Smith & Sons", manifest.DocumentElement["publisher"].InnerText);
            Assert.Equal("A & B", manifest.DocumentElement["author"].InnerText);
        }

        /// <summary>
        /// Columns are the default orientation, the portrait, upside-down, left and right flags,
        /// the expected aspectRatio (null for none) and autoOrients. Row 1: auto-rotation with
        /// portrait and right allowed orients freely with no aspectRatio. Row 2: only upside-down
        /// gives portrait, row 3: no direction gives landscape, both fixed. Rows 4 and 5 use a
        /// fixed default orientation and expect autoOrients false even with several flags set.
        /// </summary>
        [Theory]
        [InlineData(UIOrientation.AutoRotation, true, false, false, true, null, true)]
        [InlineData(UIOrientation.AutoRotation, false, true, false, false, "portrait", false)]
        [InlineData(UIOrientation.AutoRotation, false, false, false, false, "landscape", false)]
        [InlineData(UIOrientation.PortraitUpsideDown, false, false, true, true, "portrait", false)]
        [InlineData(UIOrientation.LandscapeLeft, true, true, true, true, "landscape", false)]
        public void OrientationLines(UIOrientation orientation, bool portrait, bool upsideDown, bool left, bool right, string aspect, bool autoOrients)
        {
            PlayerSettings.defaultInterfaceOrientation = orientation;
            PlayerSettings.allowedAutorotateToPortrait = portrait;
            PlayerSettings.allowedAutorotateToPortraitUpsideDown = upsideDown;
            PlayerSettings.allowedAutorotateToLandscapeLeft = left;
            PlayerSettings.allowedAutorotateToLandscapeRight = right;

            Build(BuildOptions.None);

            string manifest = Manifest();
            Assert.Contains("<autoOrients>" + (autoOrients ? "true" : "false") + "</autoOrients>", manifest);
            if (aspect == null)
                Assert.DoesNotContain("<aspectRatio>", manifest);
            else
                Assert.Contains("<aspectRatio>" + aspect + "</aspectRatio>", manifest);
        }

        [Fact]
        public void PermissionLinesFollowSettings()
        {
            PlayerSettings.BlackBerry.cameraPermissions = true;
            PlayerSettings.BlackBerry.gamepadSupport = true;

            Build(BuildOptions.None);

            string manifest = Manifest();
            // access_internet is expected with no setting enabling it, while geolocation and audio
            // actions must stay absent.
            Assert.Contains("<action>access_internet</action>", manifest);
            Assert.Contains("<action>use_camera</action>", manifest);
            Assert.Contains("<action>use_gamepad</action>", manifest);
            Assert.DoesNotContain("read_geolocation", manifest);
            Assert.DoesNotContain("record_audio", manifest);
        }

        [Fact]
        public void DebugBuildTypeSkipsSigning()
        {
            // A Debug build with an existing token file must leave out the signature entry and log
            // no Signing step.
            EditorUserBuildSettings.blackberryBuildType = BlackBerryBuildType.Debug;
            PlayerSettings.BlackBerry.tokenPath = Path.Combine(temp, "DebugToken.bar");
            File.WriteAllText(PlayerSettings.BlackBerry.tokenPath, "token");

            string log = Build(BuildOptions.None);

            Assert.DoesNotContain("META-INF/SIGNATURE.SF", Entries(install));
            Assert.DoesNotContain("Signing", log);
        }

        [Fact]
        public void FailedPackagingStopsTheBuild()
        {
            // A Debug build points at a token file that is never created, with device settings
            // that would otherwise lead to an install.
            EditorUserBuildSettings.blackberryBuildType = BlackBerryBuildType.Debug;
            PlayerSettings.BlackBerry.tokenPath = Path.Combine(temp, "missing.bar");
            PlayerSettings.BlackBerry.deviceAddress = "10.0.0.7";
            PlayerSettings.BlackBerry.devicePassword = "secret";

            string log = Build(BuildOptions.AutoRunPlayer);

            // The packager's exit code 2 must be logged, no package written at the install path
            // and no install attempted.
            Assert.Contains("blackberry-nativepackager failed with exit code 2", log);
            Assert.False(File.Exists(install));
            Assert.DoesNotContain("Installing", log);
        }
    }
}
