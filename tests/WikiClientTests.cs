/*
 * Exercises the SOAP wiki client against a WikiStub.WikiServer started once per test class on a
 * loopback port. Each test instance logs in as admin in its constructor and passes that token t to
 * its calls; tests create their own spaces and users with GUID-derived names so data left on the
 * shared server by other tests does not collide. Server faults arrive as SoapException, which many
 * steps expect for missing items, bad tokens and invalid input.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web.Services.Protocols;
using Xunit;

namespace Backend.Tests {

	/// <summary>Runs the in-memory wiki stand-in on a free 127.0.0.1 port.</summary>
	public sealed class WikiServerFixture : IDisposable {
		public readonly WikiStub.WikiServer Server = new WikiStub.WikiServer ();
		public readonly string BaseUrl;

		public WikiServerFixture () {
			// Port 0 lets the OS pick a free port; the listener is stopped so the server can bind
			// the same number, with the admin account the tests log in with.
			var l = new TcpListener (IPAddress.Loopback, 0);
			l.Start ();
			int port = ((IPEndPoint) l.LocalEndpoint).Port;
			l.Stop ();
			Server.Start (port, "admin", "pw");
			BaseUrl = "http://127.0.0.1:" + port;
		}

		public void Dispose () { Server.Stop (); }
	}

	/// <summary>
	/// IClassFixture shares one fixture, and so one server, across the tests in this class, while a
	/// new instance, and so a new token, is made for each test.
	/// </summary>
	public class WikiClientTests : IClassFixture<WikiServerFixture> {
		readonly ConfluenceSoapServiceService w;
		readonly string t;

		public WikiClientTests (WikiServerFixture f) {
			w = new ConfluenceSoapServiceService (f.BaseUrl);
			t = w.login ("admin", "pw");
		}

		string NewSpace () {
			// The key is S plus eight hex digits of a new GUID, so each call makes a distinct
			// space.
			string key = "S" + Guid.NewGuid ().ToString ("N").Substring (0, 8);
			w.addSpace (t, new RemoteSpace { key = key, name = "Space " + key, description = "d" });
			return key;
		}

		/// <summary>
		/// parent 0 stores a top-level page, otherwise the page goes under that id; content is text
		/// of plus the title, which later assertions read back.
		/// </summary>
		RemotePage NewPage (string space, string title, long parent = 0) {
			return w.storePage (t, new RemotePage { space = space, title = title, content = "text of " + title, parentId = parent });
		}

		[Fact]
		public void Session () {
			// A second login must give a different token; after logout that token is refused while
			// t stays valid.
			string t2 = w.login ("admin", "pw");
			Assert.NotEqual (t, t2);
			// The reported base URL must end with the client URL cut just before /rpc.
			Assert.EndsWith (w.Url.Substring (0, w.Url.IndexOf ("/rpc")), w.getServerInfo (t2).baseUrl);
			Assert.Equal (1, w.getClusterInformation (t2).memberCount);
			Assert.Equal ("running", w.getClusterNodeStatuses (t2).Single ().status);
			Assert.True (w.logout (t2));
			Assert.Throws<SoapException> (() => w.getServerInfo (t2));
			Assert.Throws<SoapException> (() => w.login ("admin", "wrong"));
		}

		[Fact]
		public void Spaces () {
			string key = NewSpace ();
			Assert.Equal ("d", w.getSpace (t, key).description);
			Assert.Contains (w.getSpaces (t), s => s.key == key);
			// storeSpace with only key and name renames the space; the later call with only
			// spaceGroup moves it into the new group.
			w.storeSpace (t, new RemoteSpace { key = key, name = "Renamed" });
			Assert.Equal ("Renamed", w.getSpace (t, key).name);
			w.addSpaceGroup (t, new RemoteSpaceGroup { key = "g" + key, name = "G" });
			w.storeSpace (t, new RemoteSpace { key = key, spaceGroup = "g" + key });
			Assert.Equal (key, w.getSpacesInGroup (t, "g" + key).Single ().key);
			Assert.Contains (w.getSpaceGroups (t), g => g.key == "g" + key);
			Assert.True (w.removeSpaceGroup (t, "g" + key));
			NewPage (key, "Exported");
			// Export, remove and import must restore the space and its page content, so the export
			// string has to carry both.
			string export = w.exportSpace (t, key, "TYPE_XML");
			Assert.Contains ("Exported", export);
			Assert.True (w.removeSpace (t, key));
			Assert.Throws<SoapException> (() => w.getSpace (t, key));
			Assert.True (w.importSpace (t, Encoding.UTF8.GetBytes (export)));
			Assert.Equal ("text of Exported", w.getPage (t, key, "Exported").content);
			w.addUser (t, new RemoteUser { name = "p" + key, fullname = "P" }, "x");
			// Converting gives a space of type personal, keyed by a tilde plus the user name.
			w.convertToPersonalSpace (t, "p" + key, key, "Mine", false);
			Assert.Equal ("personal", w.getSpace (t, "~p" + key).type);
		}

		[Fact]
		public void Pages () {
			string key = NewSpace ();
			var root = NewPage (key, "Root");
			// Builds the chain Root, Child, Grand; descendants come back child first, ancestors
			// nearest first.
			var child = NewPage (key, "Child", root.id);
			var grand = NewPage (key, "Grand", child.id);
			Assert.Equal (root.id, w.getPage (t, root.id).id);
			Assert.Equal (child.id, w.getPage (t, key, "Child").id);
			Assert.Equal (3, w.getPages (t, key).Length);
			Assert.Equal (child.id, w.getChildren (t, root.id).Single ().id);
			Assert.Equal (new[] { child.id, grand.id }, w.getDescendents (t, root.id).Select (p => p.id).ToArray ());
			Assert.Equal (new[] { child.id, root.id }, w.getAncestors (t, grand.id).Select (p => p.id).ToArray ());
			// Updating root moves it to version 2 and leaves one history entry at version 1;
			// storing the same object again fails because it still carries version 1.
			root.content = "v2 <b>";
			var v2 = w.storePage (t, root);
			Assert.Equal (2, v2.version);
			Assert.Equal (1, w.getPageHistory (t, root.id).Single ().version);
			Assert.Throws<SoapException> (() => w.storePage (t, root)); // stale version
			// Rendered content must HTML-escape stored markup; with style clean and content x, the
			// output has no html wrapper.
			Assert.Contains ("v2 &lt;b&gt;", w.renderContent (t, key, root.id, null));
			string clean = w.renderContent (t, key, root.id, "x", new Map ("style", "clean"));
			Assert.DoesNotContain ("<html>", clean);
			Assert.Contains (">x<", clean);
			// Removing the middle page moves Grand under Root.
			Assert.True (w.removePage (t, child.id));
			Assert.Equal (root.id, w.getPage (t, grand.id).parentId);
			Assert.Throws<SoapException> (() => w.getPage (t, child.id));
		}

		[Fact]
		public void BlogEntries () {
			string key = NewSpace ();
			var day = new DateTime (2020, 5, 17, 12, 0, 0, DateTimeKind.Utc);
			var b = w.storeBlogEntry (t, new RemoteBlogEntry { space = key, title = "Post", content = "news", publishDate = day });
			Assert.Equal ("admin", b.author);
			Assert.Equal ("news", w.getBlogEntry (t, b.id).content);
			// Lookup by day of month 17 and title finds the post by its publish date.
			Assert.Equal (b.id, w.getBlogEntryByDayAndTitle (t, key, 17, "Post").id);
			Assert.Equal (b.id, w.getBlogEntries (t, key).Single ().id);
			b.content = "updated";
			// Storing the returned entry after an edit gives version 2.
			Assert.Equal (2, w.storeBlogEntry (t, b).version);
		}

		[Fact]
		public void Comments () {
			var p = NewPage (NewSpace (), "Commented");
			var c = w.addComment (t, new RemoteComment { pageId = p.id, content = "first" });
			Assert.Equal ("first", w.getComment (t, c.id).content);
			c.content = "edited";
			w.editComment (t, c);
			Assert.Equal ("edited", w.getComments (t, p.id).Single ().content);
			Assert.True (w.removeComment (t, c.id));
			Assert.Empty (w.getComments (t, p.id));
		}

		[Fact]
		public void Attachments () {
			string key = NewSpace ();
			var p = NewPage (key, "A");
			var q = NewPage (key, "B");
			// Two uploads under one file name make versions: version 1 returns the first data and
			// 0 the latest, whose fileSize is 4, the byte count of two!.
			w.addAttachment (t, p.id, new RemoteAttachment { fileName = "f.txt", contentType = "text/plain" }, Encoding.UTF8.GetBytes ("one"));
			var a2 = w.addAttachment (t, new RemoteAttachment { pageId = p.id, fileName = "f.txt" }, Encoding.UTF8.GetBytes ("two!"));
			Assert.Equal (4, a2.fileSize);
			Assert.Equal ("one", Encoding.UTF8.GetString (w.getAttachmentData (t, p.id, "f.txt", 1)));
			Assert.Equal ("two!", Encoding.UTF8.GetString (w.getAttachmentData (t, p.id, "f.txt", 0)));
			Assert.Equal (a2.id, w.getAttachment (t, p.id, "f.txt", 0).id);
			// Moving renames the file to g.txt on page B and leaves page A with no attachments.
			Assert.True (w.moveAttachment (t, p.id, "f.txt", q.id, "g.txt"));
			Assert.Empty (w.getAttachments (t, p.id));
			Assert.Equal ("g.txt", w.getAttachments (t, q.id).Single ().fileName);
			Assert.True (w.removeAttachment (t, q.id, "g.txt"));
			Assert.Throws<SoapException> (() => w.getAttachmentData (t, q.id, "g.txt", 0));
		}

		[Fact]
		public void Labels () {
			string key = NewSpace ();
			var p = NewPage (key, "L");
			// One space-separated string adds two labels, red and green, in one call.
			Assert.True (w.addLabelByName (t, "red green", p.id));
			var red = w.getLabelsById (t, p.id).Single (l => l.name == "red");
			w.addLabelByNameToSpace (t, "team", key);
			Assert.Equal (p.id, w.getLabelContentByName (t, "red").Single ().id);
			Assert.Equal (p.id, w.getLabelContentById (t, red.id).Single ().id);
			Assert.Contains (w.getRelatedLabels (t, "red", 10), l => l.name == "green");
			Assert.Equal (key, w.getSpacesWithLabel (t, "team").Single ().key);
			Assert.Equal (key, w.getSpacesContainingContentWithLabel (t, "red").Single ().key);
			Assert.Contains (w.getMostPopularLabelsInSpace (t, key, 10), l => l.name == "green");
			// With a limit of 1 the most recently used label is team, added after red and green.
			Assert.Equal ("team", w.getRecentlyUsedLabels (t, 1).Single ().name);
			Assert.Equal (red.id, w.getLabelsByDetail (t, "red", null, key, "admin").Single ().id);
			Assert.True (w.removeLabelByObject (t, red, p.id));
			Assert.True (w.removeLabelByNameFromSpace (t, "team", key));
			Assert.Equal ("green", w.getLabelsById (t, p.id).Single ().name);
			// red was already removed, so removing it by id must fault.
			Assert.Throws<SoapException> (() => w.removeLabelById (t, red.id, p.id));
		}

		[Fact]
		public void UsersAndGroups () {
			string u = "u" + Guid.NewGuid ().ToString ("N").Substring (0, 6);
			// The user name is u plus six GUID hex digits.
			w.addUser (t, new RemoteUser { name = u, fullname = "User", email = "u@x" }, "pw1");
			Assert.True (w.hasUser (t, u));
			Assert.True (w.addGroup (t, "grp" + u));
			Assert.True (w.addUserToGroup (t, u, "grp" + u));
			Assert.Contains ("grp" + u, w.getUserGroups (t, u));
			w.editUser (t, new RemoteUser { name = u, fullname = "Renamed" });
			Assert.Equal ("Renamed", w.getUser (t, u).fullname);
			w.setUserInformation (t, new RemoteUserInformation { username = u, content = "bio" });
			Assert.Equal ("bio", w.getUserInformation (t, u).content);
			string ut = w.login (u, "pw1");
			// The password change uses the user's own token, not the admin one.
			Assert.True (w.changeMyPassword (ut, "pw1", "pw2"));
			Assert.True (w.addProfilePicture (t, u, "me.png", "image/png", new byte[] { 1 }));
			// A deactivated user drops out of the active list and cannot log in; reactivation
			// restores login with the new password.
			Assert.True (w.deactivateUser (t, u));
			Assert.DoesNotContain (u, w.getActiveUsers (t, false));
			Assert.Throws<SoapException> (() => w.login (u, "pw2"));
			Assert.True (w.reactivateUser (t, u));
			w.login (u, "pw2");
			Assert.True (w.removeGroup (t, "grp" + u, null));
			Assert.False (w.hasGroup (t, "grp" + u));
			Assert.True (w.removeUser (t, u));
			Assert.Throws<SoapException> (() => w.getUser (t, u));
		}

		[Fact]
		public void Permissions () {
			string key = NewSpace ();
			// A new space already lists VIEWSPACE among its permissions.
			Assert.Contains ("VIEWSPACE", w.getPermissions (t, key));
			w.addUser (t, new RemoteUser { name = "perm" + key }, "x");
			Assert.True (w.addPermissionsToSpace (t, new[] { "VIEWSPACE", "COMMENT" }, "perm" + key, key));
			Assert.Equal (2, w.getPermissionsForUser (t, key, "perm" + key).Length);
			Assert.True (w.removePermissionFromSpace (t, "COMMENT", "perm" + key, key));
			Assert.Equal ("VIEWSPACE", w.getPermissionsForUser (t, key, "perm" + key).Single ());
			// An anonymous permission must also show up in a named user's permissions for that
			// space.
			Assert.True (w.addAnonymousPermissionToSpace (t, "EDITSPACE", key));
			Assert.Contains ("EDITSPACE", w.getPermissionsForUser (t, key, "perm" + key));
			Assert.True (w.removeAnonymousPermissionFromSpace (t, "EDITSPACE", key));
			// An unknown permission name faults.
			Assert.Throws<SoapException> (() => w.addPermissionToSpace (t, "NOPE", "admin", key));
			Assert.True (w.addGlobalPermissions (t, new[] { "a", "b" }, "perm" + key));
			Assert.True (w.removeGlobalPermission (t, "a", "perm" + key));
			Assert.True (w.addAnonymousUsePermission (t));
			Assert.True (w.removeAnonymousUsePermission (t));
			var p = NewPage (key, "Locked");
			// A View restriction for admin must give one View permission set and mark the page as
			// locked by admin.
			w.setContentPermissions (t, p.id, "View", new[] { new RemoteContentPermission { userName = "admin" } });
			Assert.Equal ("admin", w.getContentPermissionSet (t, p.id, "View").contentPermissions.Single ().userName);
			Assert.Equal ("View", w.getContentPermissionSets (t, p.id).Single ().type);
			Assert.Equal ("admin", w.getPagePermissions (t, p.id).Single ().lockedBy);
		}

		[Fact]
		public void Search () {
			string key = NewSpace ();
			NewPage (key, "Zebra " + key);
			w.storeBlogEntry (t, new RemoteBlogEntry { space = key, title = "zebra blog", content = "c" });
			// Counts only results that a search for this space's key also returns, or that are
			// blog posts; the page title includes the key, so the page and the blog entry make 2.
			Assert.Equal (2, w.search (t, "zebra", 10).Count (r => w.search (t, key, 10).Any (x => x.id == r.id) || r.type == "blogpost"));
			// The map filters by space key and type; maxResults 1 limits the space-filtered search
			// to a single result.
			var blogOnly = w.search (t, "zebra", new Map ("spaceKey", key, "type", "blogpost"), 10);
			Assert.Equal ("zebra blog", blogOnly.Single ().title);
			Assert.Single (w.search (t, "zebra", new Map ("spaceKey", key), 1));
		}

		[Fact]
		public void BeginEndPairs () {
			string key = NewSpace ();
			var p = NewPage (key, "Async");
			// BegingetPage1 is the by-id overload and BegingetPage the by-title one; both must
			// resolve to the same page through their End calls.
			var byId = w.BegingetPage1 (t, p.id, null, null);
			var byTitle = w.BegingetPage (t, key, "Async", null, null);
			Assert.Equal (w.EndgetPage1 (byId).id, w.EndgetPage (byTitle).id);
			Assert.Single (w.Endsearch1 (w.Beginsearch1 (t, "Async", new Map ("spaceKey", key), 5, null, null)));
			Assert.Equal (w.getSpace (t, key).name, w.EndgetSpace (w.BegingetSpace (t, key, null, null)).name);
			// Only the End call sits inside Assert.Throws, so the fault for id -1 must surface
			// from End, not Begin.
			var bad = w.BeginremovePage (t, -1, null, null);
			Assert.Throws<SoapException> (() => w.EndremovePage (bad));
		}

		[Fact]
		public void ErrorPaths () {
			// A bad token's fault message mentions token, and an unknown page id's message
			// contains No such.
			var e = Assert.Throws<SoapException> (() => w.getSpace ("not-a-token", "X"));
			Assert.Contains ("token", e.Message);
			Assert.Contains ("No such", Assert.Throws<SoapException> (() => w.getPage (t, 424242L)).Message);
			Assert.Throws<SoapException> (() => w.addSpace (t, new RemoteSpace { name = "no key" }));
			Assert.Throws<SoapException> (() => w.importSpace (t, new byte[] { 1, 2 }));
			// The non-short-circuit | runs both calls; the assertion holds if flush returns true
			// or clear returns false.
			Assert.True (w.flushIndexQueue (t) | !w.clearIndexQueue (t));
		}
	}
}
