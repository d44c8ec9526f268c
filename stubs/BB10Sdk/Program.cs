/*
 * Stand-in for the BB10 SDK command-line tools. The first argument names the tool:
 * blackberry-nativepackager writes the .bar as a zip of the given files and folders,
 * blackberry-signer adds a signature entry to an existing package, and blackberry-deploy
 * checks the package, device address and password for -installApp or -launchApp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace BB10Sdk
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
                return Fail("usage: BB10Sdk.exe <tool> [arguments]");
            var rest = new List<string>(args);
            rest.RemoveAt(0);
            switch (args[0])
            {
                case "blackberry-nativepackager": return Package(rest);
                case "blackberry-signer": return Sign(rest);
                case "blackberry-deploy": return Deploy(rest);
                default: return Fail("unknown tool " + args[0]);
            }
        }

        static int Fail(string message)
        {
            Console.Error.WriteLine("Error: " + message);
            return 2;
        }

        static string Option(List<string> args, string name)
        {
            int i = args.IndexOf(name);
            if (i < 0 || i + 1 >= args.Count)
                return null;
            string value = args[i + 1];
            args.RemoveRange(i, 2);
            return value;
        }

        static int Package(List<string> args)
        {
            string package = Option(args, "-package");
            string token = Option(args, "-debugToken");
            bool devMode = args.Remove("-devMode");
            if (package == null || args.Count == 0)
                return Fail("-package <file> and at least one input are required");
            if (devMode && (token == null || !File.Exists(token)))
                return Fail("debug token not found: " + token);
            foreach (string input in args)
            {
                if (!File.Exists(input) && !Directory.Exists(input))
                    return Fail("file not found: " + input);
            }
            if (File.Exists(package))
                File.Delete(package);
            using (ZipArchive zip = ZipFile.Open(package, ZipArchiveMode.Create))
            {
                foreach (string input in args)
                {
                    if (File.Exists(input))
                        zip.CreateEntryFromFile(input, input.Replace('\\', '/'));
                    else
                        foreach (string file in Directory.GetFiles(input, "*", SearchOption.AllDirectories))
                            zip.CreateEntryFromFile(file, file.Replace('\\', '/').Replace("//", "/"));
                }
            }
            Console.WriteLine("Info: Package created: " + package + (devMode ? " (development mode)" : string.Empty));
            return 0;
        }

        static int Sign(List<string> args)
        {
            if (args.Count == 0 || !File.Exists(args[args.Count - 1]))
                return Fail("package not found: " + (args.Count == 0 ? string.Empty : args[args.Count - 1]));
            string package = args[args.Count - 1];
            string hash;
            using (var sha = SHA256.Create())
                hash = BitConverter.ToString(sha.ComputeHash(File.ReadAllBytes(package))).Replace("-", "");
            // The signature entry holds only a SHA-256 of the package bytes, with no signing key
            // or password, unlike the BB10 SDK's signer, which signs with the developer's
            // registered keys.
            using (ZipArchive zip = ZipFile.Open(package, ZipArchiveMode.Update))
            {
                ZipArchiveEntry old = zip.GetEntry("META-INF/SIGNATURE.SF");
                if (old != null)
                    old.Delete();
                using (var writer = new StreamWriter(zip.CreateEntry("META-INF/SIGNATURE.SF").Open()))
                    writer.WriteLine("SHA-256: " + hash);
            }
            Console.WriteLine("Info: Package signed: " + package);
            return 0;
        }

        static int Deploy(List<string> args)
        {
            string device = Option(args, "-device");
            string password = Option(args, "-password");
            string package = Option(args, "-package");
            bool install = args.Contains("-installApp");
            if (!install && !args.Contains("-launchApp"))
                return Fail("-installApp or -launchApp is required");
            if (string.IsNullOrEmpty(device) || string.IsNullOrEmpty(password))
                return Fail("-device and -password are required");
            if (package == null || !File.Exists(package))
                return Fail("package not found: " + package);
            Console.WriteLine("Info: " + (install ? "Installing " : "Launching ") + Path.GetFileName(package) + " on " + device);
            // Nothing is sent to a device: after the argument checks this only prints success,
            // whereas the SDK's blackberry-deploy connects to the device at the given address.
            Console.WriteLine("result::success");
            return 0;
        }
    }
}
