// Example: a few calls to each area of ConfluenceSoapServiceService against a running wiki server.
// Usage: WikiExample.exe <baseUrl> [user] [password]
using System;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;

static class Program {
	/// <summary>
	/// Exit codes are 2 for missing arguments, 1 for a SOAP fault from any call, and 0 once every
	/// step has run; other exceptions, such as a failed connection, are not caught.
	/// </summary>
	static int Main (string[] args) {
		if (args.Length < 1) {
			Console.Error.WriteLine ("usage: WikiExample.exe <baseUrl> [user] [password]");
			return 2;
		}
		var wiki = new ConfluenceSoapServiceService (args[0].TrimEnd ('/'));
		try {
			// User and password both default to admin when not given; the returned token is the
			// first argument of every later call.
			string token = wiki.login (args.Length > 1 ? args[1] : "admin", args.Length > 2 ? args[2] : "admin");
			Console.WriteLine ("session:     token {0}, server {1}", token, wiki.getServerInfo (token).baseUrl);

			// Ticks modulo 100000 keep the key short and different between runs; ticks ending in
			// 00042 give EX42, with no zero padding.
			string key = "EX" + DateTime.Now.Ticks % 100000;
			var space = wiki.addSpace (token, new RemoteSpace { key = key, name = "Example space" });
			Console.WriteLine ("spaces:      added {0} ({1}), {2} spaces now", space.key, space.name, wiki.getSpaces (token).Length);

			// The first storePage sends a page without an id. The page it returns is edited and
			// stored again, so the second call works on that same page, and the printed version
			// comes from the second result.
			var page = wiki.storePage (token, new RemotePage { space = key, title = "Home", content = "Hello wiki" });
			page.content = "Hello again";
			page = wiki.storePage (token, page);
			Console.WriteLine ("pages:       page {0} v{1}, rendered {2}", page.id, page.version, wiki.renderContent (token, key, page.id, null));

			var blog = wiki.storeBlogEntry (token, new RemoteBlogEntry { space = key, title = "News", content = "First post" });
			Console.WriteLine ("blog:        entry {0} by {1}, {2} in space", blog.id, blog.author, wiki.getBlogEntries (token, key).Length);

			// The comment is tied to the page through pageId, taken from the page the server
			// returned.
			var comment = wiki.addComment (token, new RemoteComment { pageId = page.id, content = "Nice page" });
			Console.WriteLine ("comments:    {0} \"{1}\"", comment.id, comment.content);

			// The attachment's metadata and its bytes travel as separate arguments; the text is
			// read back as UTF-8, the same encoding it was written in.
			wiki.addAttachment (token, page.id, new RemoteAttachment { fileName = "a.txt", contentType = "text/plain" }, Encoding.UTF8.GetBytes ("attached"));
			Console.WriteLine ("attachments: a.txt -> \"{0}\"", Encoding.UTF8.GetString (wiki.getAttachmentData (token, page.id, "a.txt", 0)));

			wiki.addLabelByName (token, "example demo", page.id);
			// Labels come back as RemoteLabel objects, and only their names are printed.
			Console.WriteLine ("labels:      {0}", string.Join (", ", wiki.getLabelsById (token, page.id).Select (l => l.name)));

			Console.WriteLine ("users:       groups {0}; has user {1}: {2}", string.Join (", ", wiki.getGroups (token)), args.Length > 1 ? args[1] : "admin", wiki.hasUser (token, args.Length > 1 ? args[1] : "admin"));

			Console.WriteLine ("permissions: {0}", string.Join (", ", wiki.getPermissions (token, key)));

			// The second search has an empty query and narrows the results with a Map built from
			// alternating pairs, here spaceKey set to the new key and type set to blogpost.
			Console.WriteLine ("search:      'hello' -> {0} hit(s); blog posts in {1} -> {2} hit(s)", wiki.search (token, "hello", 10).Length,
				key, wiki.search (token, "", new Map ("spaceKey", key, "type", "blogpost"), 10).Length);

			// With no callback or state, EndgetPage blocks until the response arrives and returns
			// the same kind of RemotePage as a direct call would.
			IAsyncResult ar = wiki.BegingetPage (token, key, "Home", null, null);
			RemotePage viaAsync = wiki.EndgetPage (ar);
			Console.WriteLine ("async:       getPage -> {0} \"{1}\"", viaAsync.id, viaAsync.title);

			// Logout comes last because every call before it uses the token.
			Console.WriteLine ("logout:      {0}", wiki.logout (token));
			return 0;
		} catch (SoapException e) {
			// Faults returned by the server arrive as SoapException; the message is printed and
			// the exit code is 1.
			Console.Error.WriteLine ("SOAP fault: " + e.Message);
			return 1;
		}
	}
}
