/*
 * Starts a web server script on a free port, polls until the TreeView page answers, then replays
 * expand-node postbacks one level deeper each time and checks the child labels that come back.
 * State passes between requests only through the HTML: each postback reuses the __VIEWSTATE and
 * __EVENTVALIDATION values scraped from the previous response, so the steps must run in order. The
 * server process is signalled and awaited in the finally block even when an assertion fails.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

public class PopulateTests
{
    // Serves Populate/src/Populate.aspx with Populate/serve.sh (fastcgi-mono-server4 behind nginx)
    // and expands the first node at each depth with the postback its expand link makes.
    [Fact]
    public void ServedTreeViewPopulatesOnDemandUpToDepthFive()
    {
        // Looks for the folder holding Backend.slnx starting from the test assembly's folder, then
        // the current directory, then PWD, and takes the first hit; null means none was found.
        string root = FindRoot(Path.GetDirectoryName(typeof(PopulateTests).Assembly.Location))
            ?? FindRoot(Environment.CurrentDirectory) ?? FindRoot(Environment.GetEnvironmentVariable("PWD"));
        Assert.NotNull(root);
        int port = FreePort();
        var serve = Process.Start(new ProcessStartInfo("bash",
            $"\"{Path.Combine(root, "Populate", "serve.sh")}\" {port}") { UseShellExecute = false });
        try
        {
            var web = new WebClient { Proxy = null, Encoding = Encoding.UTF8 };
            string url = $"http://127.0.0.1:{port}/Populate.aspx", html = null;
            // Polls up to 120 times and sleeps a second after each WebException, so a server that
            // takes up to about two minutes to start is still reached; any other exception type
            // ends the test at once.
            for (int i = 0; i < 120 && html == null; i++)
            {
                try { html = web.DownloadString(url); } catch (WebException) { Thread.Sleep(1000); }
            }
            Assert.NotNull(html);
            // The decoded page must already carry an expand argument for the root path 0.
            Assert.Contains("ec|0", WebUtility.HtmlDecode(html));

            string path = "0";
            string[] first = { "Node 0", "Node 0 A", "Node 0 A 0", "Node 0 A 0 A", "Node 0 A 0 A 0", null };
            // path grows by _0 each pass, so depth 0 expands 0, depth 1 expands 0_0 and depth 2
            // expands 0_0_0, following the first child each time.
            for (int depth = 0; depth <= 5; depth++, path += "_0")
            {
                html = Encoding.UTF8.GetString(web.UploadValues(url, new NameValueCollection {
                    { "__EVENTTARGET", "TreeView1" }, { "__EVENTARGUMENT", "ec|" + path },
                    { "__VIEWSTATE", Field(html, "__VIEWSTATE") },
                    { "__EVENTVALIDATION", Field(html, "__EVENTVALIDATION") } }));
                // Only spans whose ID starts with TreeView1_{path}_ followed by a number and _txt
                // count, so only nodes directly under the expanded path are read; for path 0_0,
                // TreeView1_0_0_1_txt matches.
                var labels = Regex.Matches(html, $"id=\"TreeView1_{path}_\\d+_txt\"[^>]*>([^<]*)<")
                    .Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                if (depth == 0) Assert.Equal(new[] { "Node 0", "Node 1" }, labels);
                if (depth == 1) Assert.Equal(new[] { "Node 0 A", "Node 0 B", "Node 0 C", "Node 0 D" }, labels);
                // The expected count is (depth+1)*2: 2 at depth 0, 4 at depth 1 and 10 at depth 4;
                // at depth 5 none, where first holds null, so FirstOrDefault must be null too.
                Assert.Equal(depth < 5 ? (depth + 1) * 2 : 0, labels.Count);
                Assert.Equal(first[depth], labels.FirstOrDefault());
            }
        }
        finally
        {
            // SIGTERM goes to the bash process by its Id, and it then has up to 30 seconds to
            // exit.
            Process.Start("kill", "-TERM " + serve.Id).WaitForExit();
            Assert.True(serve.WaitForExit(30000), "serve.sh did not stop");
        }
    }

    /// <summary>
    /// Returns the value attribute of the element with that id; when the regex finds nothing,
    /// Groups[1] of the failed match gives an empty string.
    /// </summary>
    static string Field(string html, string id) =>
        Regex.Match(html, $"id=\"{id}\" value=\"([^\"]*)\"").Groups[1].Value;

    /// <summary>
    /// Walks up through each parent until one holds Backend.slnx; a null start, which an unset PWD
    /// gives, returns null at once.
    /// </summary>
    static string FindRoot(string dir)
    {
        for (; dir != null; dir = Path.GetDirectoryName(dir))
            if (File.Exists(Path.Combine(dir, "Backend.slnx"))) return dir;
        return null;
    }

    // A port whose successor (the FastCGI port serve.sh uses) is free too.
    static int FreePort()
    {
        // Binds an ephemeral loopback port, then tries port+1 while the first is still held; a
        // SocketException releases the first in finally and another pair is tried. Both listeners
        // are stopped before the port is returned, so serve.sh can bind them.
        while (true)
        {
            var a = new TcpListener(IPAddress.Loopback, 0);
            a.Start();
            int port = ((IPEndPoint)a.LocalEndpoint).Port;
            try
            {
                var b = new TcpListener(IPAddress.Loopback, port + 1);
                b.Start();
                b.Stop();
                return port;
            }
            catch (SocketException) { }
            finally { a.Stop(); }
        }
    }
}
