// In-memory data behind the wiki stand-in. One public method per SOAP operation (overloads use the
// client's MessageName, e.g. search1), same parameter types as the client; in0 is the login token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace WikiStub {

	/// <summary>Space export format read back by importSpace.</summary>
	public class WikiExport {
		public RemoteSpace[] Spaces;
		public RemotePage[] Pages;
	}

	/// <summary>
	/// Each public operation only checks that the token belongs to a logged-in user. The space,
	/// global and content permissions stored here are recorded and reported, but no call is ever
	/// allowed or refused because of them. The real wiki server does enforce them.
	/// </summary>
	public class WikiStore {
		public string BaseUrl;
		long nextId = 1000;
		readonly Dictionary<string, string> sessions = new Dictionary<string, string> ();
		readonly Dictionary<string, RemoteUser> users = new Dictionary<string, RemoteUser> ();
		readonly Dictionary<string, string> passwords = new Dictionary<string, string> ();
		readonly HashSet<string> inactive = new HashSet<string> ();
		readonly Dictionary<string, RemoteUserInformation> infos = new Dictionary<string, RemoteUserInformation> ();
		readonly Dictionary<string, string> pictures = new Dictionary<string, string> ();
		readonly Dictionary<string, HashSet<string>> groups = new Dictionary<string, HashSet<string>> ();
		readonly Dictionary<string, RemoteSpace> spaces = new Dictionary<string, RemoteSpace> ();
		readonly Dictionary<string, RemoteSpaceGroup> spaceGroups = new Dictionary<string, RemoteSpaceGroup> ();
		readonly Dictionary<long, RemotePage> pages = new Dictionary<long, RemotePage> ();
		readonly Dictionary<long, List<RemotePage>> history = new Dictionary<long, List<RemotePage>> ();
		readonly Dictionary<long, RemoteBlogEntry> blogs = new Dictionary<long, RemoteBlogEntry> ();
		readonly Dictionary<long, RemoteComment> comments = new Dictionary<long, RemoteComment> ();
		// Attachment versions per content id + file name, oldest first; data by attachment id.
		readonly Dictionary<string, List<RemoteAttachment>> atts = new Dictionary<string, List<RemoteAttachment>> ();
		readonly Dictionary<long, byte[]> attData = new Dictionary<long, byte[]> ();
		readonly Dictionary<long, RemoteLabel> labels = new Dictionary<long, RemoteLabel> ();
		readonly List<KeyValuePair<string, long>> labelUse = new List<KeyValuePair<string, long>> (); // (content id or "space:key", label id)
		readonly List<long> recentLabels = new List<long> ();
		readonly HashSet<string> spacePerms = new HashSet<string> (); // "space|perm|entity", entity "" = anonymous
		readonly HashSet<string> globalPerms = new HashSet<string> (); // "perm|entity"
		readonly Dictionary<long, Dictionary<string, RemoteContentPermission[]>> contentPerms = new Dictionary<long, Dictionary<string, RemoteContentPermission[]>> ();
		int indexQueue;

		static readonly string[] SpacePermNames = { "VIEWSPACE", "EDITSPACE", "COMMENT", "CREATEATTACHMENT", "EDITBLOG", "REMOVEPAGE", "SETSPACEPERMISSIONS" };

		public WikiStore (string user, string password) {
			users[user] = new RemoteUser { name = user, fullname = user, email = user + "@localhost" };
			passwords[user] = password;
			groups["wiki-administrators"] = new HashSet<string> { user };
			groups["wiki-users"] = new HashSet<string> { user };
			globalPerms.Add ("administer|wiki-administrators");
		}

		// ---- helpers ----
		static WikiFault Fail (string msg) { return new WikiFault (msg); }
		static T Need<T> (T x, string what) where T : class { if (x == null) throw Fail ("No such " + what); return x; }
		static TV Get<TK, TV> (Dictionary<TK, TV> d, TK k, string what) where TV : class {
			TV v; if (k == null || !d.TryGetValue (k, out v)) throw Fail ("No such " + what + ": " + k); return v;
		}
		string User (string token) {
			string u;
			if (token == null || !sessions.TryGetValue (token, out u)) throw Fail ("Invalid or expired token");
			return u;
		}
		long NewId () { return ++nextId; }
		static T Copy<T> (object src) where T : new() {
			var t = new T ();
			foreach (var f in typeof (T).GetFields ()) f.SetValue (t, f.GetValue (src));
			return t;
		}
		static IEnumerable<T> Take<T> (IEnumerable<T> e, int max) { return max > 0 ? e.Take (max) : e; }
		RemoteSpace Space (string key) { return Get (spaces, key, "space"); }
		RemotePage Page (long id) { return Get (pages, id, "page"); }
		AbstractRemotePageSummary Content (long id) {
			if (pages.ContainsKey (id)) return pages[id];
			if (blogs.ContainsKey (id)) return blogs[id];
			throw Fail ("No such content: " + id);
		}
		string Url (string kind, object id) { return BaseUrl + "/" + kind + "/" + id; }
		RemotePageSummary[] Summ (IEnumerable<RemotePage> ps) { return ps.Select (Copy<RemotePageSummary>).ToArray (); }
		IEnumerable<string> Entities (string user) {
			yield return user;
			foreach (var g in groups) if (g.Value.Contains (user)) yield return g.Key;
		}

		// ---- session ----
		public string login (string in0, string in1) {
			string pw;
			if (in0 == null || !passwords.TryGetValue (in0, out pw) || pw != in1 || inactive.Contains (in0))
				throw Fail ("Authentication failed for " + in0);
			// A session stays valid until logout or until its user is removed, because this stub
			// never expires a token on its own. The real server drops idle sessions.
			string token = Guid.NewGuid ().ToString ("N");
			sessions[token] = in0;
			return token;
		}
		public bool logout (string in0) { return sessions.Remove (in0 ?? ""); }
		public RemoteServerInfo getServerInfo (string in0) {
			User (in0);
			// The version numbers are fixed at 1.0.0 and developmentBuild is always true. buildId
			// only carries the current page count. A real server reports its own release here.
			return new RemoteServerInfo { majorVersion = 1, minorVersion = 0, patchLevel = 0, buildId = "stub-" + pages.Count, baseUrl = BaseUrl, developmentBuild = true };
		}
		public RemoteClusterInformation getClusterInformation (string in0) {
			User (in0);
			// This is a fixed single-node answer. It is the same whatever the setup, and no
			// cluster is ever reported as running.
			return new RemoteClusterInformation { isRunning = false, name = "standalone", memberCount = 1, description = "single in-memory node" };
		}
		public RemoteNodeStatus[] getClusterNodeStatuses (string in0) {
			User (in0);
			return new[] { new RemoteNodeStatus { nodeId = 0, status = "running", props = new Map ("sessions", sessions.Count.ToString (), "pages", pages.Count.ToString ()) } };
		}
		/// <summary>
		/// This stub has no search index behind it. The counter only rises on page and blog stores,
		/// and flushing just resets it, so the return value only says whether anything was stored
		/// since the last flush. Search here scans the stored content directly, so flushing changes
		/// no results, unlike a real server, whose search depends on its index.
		/// </summary>
		public bool flushIndexQueue (string in0) { User (in0); bool had = indexQueue > 0; indexQueue = 0; return had; }
		public bool clearIndexQueue (string in0) { return flushIndexQueue (in0); }

		// ---- spaces ----
		public RemoteSpace getSpace (string in0, string in1) { User (in0); return Space (in1); }
		public RemoteSpaceSummary[] getSpaces (string in0) { User (in0); return spaces.Values.Select (Copy<RemoteSpaceSummary>).ToArray (); }
		public RemoteSpace addSpace (string in0, RemoteSpace in1) {
			string u = User (in0);
			Need (in1, "space");
			if (string.IsNullOrEmpty (in1.key) || spaces.ContainsKey (in1.key)) throw Fail ("Space key missing or taken: " + in1.key);
			var s = Copy<RemoteSpace> (in1);
			s.type = s.type ?? "global";
			s.url = Url ("display", s.key);
			spaces[s.key] = s;
			foreach (var p in SpacePermNames) spacePerms.Add (s.key + "|" + p + "|" + u);
			return s;
		}
		public RemoteSpace addPersonalSpace (string in0, RemoteSpace in1, string in2) {
			Get (users, in2, "user");
			var s = Copy<RemoteSpace> (Need (in1, "space"));
			s.key = "~" + in2;
			s.type = "personal";
			return addSpace (in0, s);
		}
		public RemoteSpace storeSpace (string in0, RemoteSpace in1) {
			User (in0);
			var s = Space (Need (in1, "space").key);
			s.name = in1.name ?? s.name;
			s.description = in1.description ?? s.description;
			s.spaceGroup = in1.spaceGroup ?? s.spaceGroup;
			if (in1.homePage != 0) s.homePage = in1.homePage;
			return s;
		}
		public bool removeSpace (string in0, string in1) {
			User (in0);
			Space (in1);
			foreach (var p in pages.Values.Where (p => p.space == in1).ToList ()) DropContent (p.id);
			foreach (var b in blogs.Values.Where (b => b.space == in1).ToList ()) DropContent (b.id);
			spacePerms.RemoveWhere (x => x.StartsWith (in1 + "|"));
			labelUse.RemoveAll (x => x.Key == "space:" + in1);
			return spaces.Remove (in1);
		}
		public bool convertToPersonalSpace (string in0, string in1, string in2, string in3, bool in4) {
			User (in0);
			Get (users, in1, "user");
			var s = Space (in2);
			string key = "~" + in1;
			if (spaces.ContainsKey (key)) throw Fail ("User already has a personal space");
			spaces.Remove (in2);
			s.key = key; s.name = in3 ?? s.name; s.type = "personal"; s.url = Url ("display", key);
			spaces[key] = s;
			foreach (var p in pages.Values.Where (p => p.space == in2)) p.space = key;
			foreach (var b in blogs.Values.Where (b => b.space == in2)) b.space = key;
			return true;
		}
		public RemoteSpaceGroup addSpaceGroup (string in0, RemoteSpaceGroup in1) {
			string u = User (in0);
			if (Need (in1, "space group").key == null || spaceGroups.ContainsKey (in1.key)) throw Fail ("Space group key missing or taken");
			var g = Copy<RemoteSpaceGroup> (in1);
			g.creatorName = u;
			return spaceGroups[g.key] = g;
		}
		public RemoteSpaceGroup getSpaceGroup (string in0, string in1) { User (in0); return Get (spaceGroups, in1, "space group"); }
		public RemoteSpaceGroup[] getSpaceGroups (string in0) { User (in0); return spaceGroups.Values.ToArray (); }
		public bool removeSpaceGroup (string in0, string in1) {
			User (in0); Get (spaceGroups, in1, "space group");
			foreach (var s in spaces.Values.Where (s => s.spaceGroup == in1)) s.spaceGroup = null;
			return spaceGroups.Remove (in1);
		}
		public RemoteSpaceSummary[] getSpacesInGroup (string in0, string in1) {
			User (in0); Get (spaceGroups, in1, "space group");
			return spaces.Values.Where (s => s.spaceGroup == in1).Select (Copy<RemoteSpaceSummary>).ToArray ();
		}
		public string exportSpace (string in0, string in1, string in2) {
			User (in0);
			// The export type in in2 is ignored. The serialized XML is returned as the result
			// itself, not written to an export file whose location is returned as the real server
			// does.
			return Export (new[] { Space (in1) });
		}
		/// <summary>
		/// The attachment flag in in1 is ignored. Export carries only spaces and their pages, so
		/// blog entries, comments, attachments, labels and permissions are never exported.
		/// </summary>
		public string exportSite (string in0, bool in1) { User (in0); return Export (spaces.Values.ToArray ()); }
		string Export (RemoteSpace[] ss) {
			var keys = new HashSet<string> (ss.Select (s => s.key));
			var x = new WikiExport { Spaces = ss, Pages = pages.Values.Where (p => keys.Contains (p.space)).ToArray () };
			var sw = new StringWriter ();
			new XmlSerializer (typeof (WikiExport)).Serialize (sw, x);
			return sw.ToString ();
		}
		public bool importSpace (string in0, byte[] in1) {
			string u = User (in0);
			WikiExport x;
			try {
				// Only the XML format written by Export is accepted here. The real server imports
				// its own export archives, which this stub cannot read.
				x = (WikiExport) new XmlSerializer (typeof (WikiExport)).Deserialize (new StringReader (Encoding.UTF8.GetString (Need (in1, "data")).TrimStart ('\uFEFF')));
			} catch (InvalidOperationException) { throw Fail ("Not a space export"); }
			foreach (var s in x.Spaces ?? new RemoteSpace[0])
				if (spaces.ContainsKey (s.key)) throw Fail ("Space exists: " + s.key);
			foreach (var s in x.Spaces ?? new RemoteSpace[0]) {
				spaces[s.key] = s;
				foreach (var p in SpacePermNames) spacePerms.Add (s.key + "|" + p + "|" + u);
			}
			foreach (var p in x.Pages ?? new RemotePage[0]) {
				if (pages.ContainsKey (p.id)) p.id = NewId ();
				pages[p.id] = p;
			}
			return true;
		}

		// ---- pages ----
		public RemotePageSummary[] getPages (string in0, string in1) { User (in0); Space (in1); return Summ (pages.Values.Where (p => p.space == in1)); }
		public RemotePage getPage (string in0, string in1, string in2) {
			User (in0); Space (in1);
			return Need (pages.Values.FirstOrDefault (p => p.space == in1 && p.title == in2), "page " + in1 + "/" + in2);
		}
		public RemotePage getPage1 (string in0, long in1) { User (in0); return Page (in1); }
		public RemotePage storePage (string in0, RemotePage in1) {
			string u = User (in0);
			Need (in1, "page");
			if (string.IsNullOrEmpty (in1.title)) throw Fail ("Page title required");
			if (in1.parentId != 0) Page (in1.parentId);
			var clash = pages.Values.FirstOrDefault (p => p.space == in1.space && p.title == in1.title && p.id != in1.id);
			if (clash != null) throw Fail ("A page with this title already exists: " + in1.title);
			var now = DateTime.UtcNow;
			RemotePage p0;
			indexQueue++;
			if (in1.id == 0) {
				var s = Space (in1.space);
				var p = Copy<RemotePage> (in1);
				p.id = NewId (); p.version = 1; p.current = true; p.creator = p.modifier = u; p.created = p.modified = now;
				p.url = Url ("pages", p.id);
				if (s.homePage == 0) { s.homePage = p.id; p.homePage = true; }
				return pages[p.id] = p;
			}
			p0 = Page (in1.id);
			if (in1.version != 0 && in1.version != p0.version) throw Fail ("Version conflict: page is at version " + p0.version);
			if (!history.ContainsKey (p0.id)) history[p0.id] = new List<RemotePage> ();
			var old = Copy<RemotePage> (p0);
			old.current = false;
			history[p0.id].Add (old);
			p0.title = in1.title; p0.content = in1.content; p0.parentId = in1.parentId;
			p0.version++; p0.modifier = u; p0.modified = now;
			return p0;
		}
		public RemotePageSummary[] getChildren (string in0, long in1) { User (in0); Page (in1); return Summ (pages.Values.Where (p => p.parentId == in1)); }
		public RemotePageSummary[] getDescendents (string in0, long in1) {
			User (in0); Page (in1);
			var r = new List<RemotePage> ();
			var todo = new Queue<long> (new[] { in1 });
			while (todo.Count > 0) {
				long id = todo.Dequeue ();
				foreach (var c in pages.Values.Where (p => p.parentId == id)) { r.Add (c); todo.Enqueue (c.id); }
			}
			return Summ (r);
		}
		public RemotePageSummary[] getAncestors (string in0, long in1) {
			User (in0);
			var r = new List<RemotePage> ();
			for (var p = Page (in1); p.parentId != 0 && pages.ContainsKey (p.parentId); ) { p = pages[p.parentId]; r.Add (p); }
			return Summ (r);
		}
		public RemotePageHistory[] getPageHistory (string in0, long in1) {
			User (in0); Page (in1);
			List<RemotePage> h;
			if (!history.TryGetValue (in1, out h)) return new RemotePageHistory[0];
			return h.AsEnumerable ().Reverse ().Select (p => new RemotePageHistory { id = p.id, version = p.version, modifier = p.modifier, modified = p.modified }).ToArray ();
		}
		public bool removePage (string in0, long in1) {
			User (in0);
			var p = Page (in1);
			foreach (var c in pages.Values.Where (c => c.parentId == in1)) c.parentId = p.parentId;
			DropContent (in1);
			return true;
		}
		void DropContent (long id) {
			pages.Remove (id); blogs.Remove (id); history.Remove (id); contentPerms.Remove (id);
			foreach (var c in comments.Values.Where (c => c.pageId == id).ToList ()) comments.Remove (c.id);
			foreach (var k in atts.Keys.Where (k => k.StartsWith (id + "/")).ToList ()) DropAtt (k);
			labelUse.RemoveAll (x => x.Key == id.ToString ());
			foreach (var s in spaces.Values.Where (s => s.homePage == id)) s.homePage = 0;
		}
		public string renderContent (string in0, string in1, long in2, string in3) { return renderContent1 (in0, in1, in2, in3, null); }
		public string renderContent1 (string in0, string in1, long in2, string in3, Map in4) {
			User (in0);
			var c = Content (in2);
			if (in1 != null && c.space != in1) throw Fail ("Content " + in2 + " is not in space " + in1);
			string text = !string.IsNullOrEmpty (in3) ? in3 : c is RemotePage ? ((RemotePage) c).content : ((RemoteBlogEntry) c).content;
			// The content is HTML-encoded as plain text and wrapped in a div, with no markup
			// rendering. The real server converts wiki markup into HTML.
			string body = "<div class=\"wiki-content\">" + WebUtility.HtmlEncode (text ?? "") + "</div>";
			if (in4 != null && in4.Get ("style") == "clean") return body;
			return "<html><head><title>" + WebUtility.HtmlEncode (c.title) + "</title></head><body>" + body + "</body></html>";
		}

		// ---- blog entries ----
		public RemoteBlogEntrySummary[] getBlogEntries (string in0, string in1) {
			User (in0); Space (in1);
			return blogs.Values.Where (b => b.space == in1).Select (Copy<RemoteBlogEntrySummary>).ToArray ();
		}
		public RemoteBlogEntry getBlogEntry (string in0, long in1) { User (in0); return Get (blogs, in1, "blog entry"); }
		public RemoteBlogEntry getBlogEntryByDayAndTitle (string in0, string in1, int in2, string in3) {
			User (in0); Space (in1);
			return Need (blogs.Values.FirstOrDefault (b => b.space == in1 && b.publishDate.Day == in2 && b.title == in3), "blog entry " + in3);
		}
		public RemoteBlogEntry storeBlogEntry (string in0, RemoteBlogEntry in1) {
			string u = User (in0);
			if (string.IsNullOrEmpty (Need (in1, "blog entry").title)) throw Fail ("Blog title required");
			indexQueue++;
			if (in1.id == 0) {
				Space (in1.space);
				var b = Copy<RemoteBlogEntry> (in1);
				b.id = NewId (); b.version = 1; b.author = u; b.url = Url ("blog", b.id);
				if (b.publishDate == default (DateTime)) b.publishDate = DateTime.UtcNow;
				return blogs[b.id] = b;
			}
			var e = Get (blogs, in1.id, "blog entry");
			e.title = in1.title; e.content = in1.content; e.version++;
			return e;
		}

		// ---- comments ----
		public RemoteComment addComment (string in0, RemoteComment in1) {
			string u = User (in0);
			Content (Need (in1, "comment").pageId);
			if (in1.parentId != 0) Get (comments, in1.parentId, "comment");
			var c = Copy<RemoteComment> (in1);
			c.id = NewId (); c.creator = u; c.created = c.modified = DateTime.UtcNow; c.url = Url ("comments", c.id);
			c.title = c.title ?? "Re: " + Content (c.pageId).title;
			return comments[c.id] = c;
		}
		public RemoteComment getComment (string in0, long in1) { User (in0); return Get (comments, in1, "comment"); }
		public RemoteComment[] getComments (string in0, long in1) { User (in0); Content (in1); return comments.Values.Where (c => c.pageId == in1).ToArray (); }
		public RemoteComment editComment (string in0, RemoteComment in1) {
			User (in0);
			var c = Get (comments, Need (in1, "comment").id, "comment");
			c.content = in1.content; c.modified = DateTime.UtcNow;
			return c;
		}
		public bool removeComment (string in0, long in1) {
			User (in0); Get (comments, in1, "comment");
			foreach (var c in comments.Values.Where (c => c.parentId == in1)) c.parentId = 0;
			return comments.Remove (in1);
		}

		// ---- attachments ----
		public RemoteAttachment addAttachment (string in0, long in1, RemoteAttachment in2, byte[] in3) {
			string u = User (in0);
			Content (in1);
			if (string.IsNullOrEmpty (Need (in2, "attachment").fileName)) throw Fail ("Attachment file name required");
			var a = Copy<RemoteAttachment> (in2);
			a.id = NewId (); a.pageId = in1; a.creator = u; a.created = DateTime.UtcNow;
			a.fileSize = in3 == null ? 0 : in3.Length; a.title = a.title ?? a.fileName;
			a.url = Url ("download/attachments/" + in1, a.fileName);
			string k = in1 + "/" + a.fileName;
			if (!atts.ContainsKey (k)) atts[k] = new List<RemoteAttachment> ();
			atts[k].Add (a);
			attData[a.id] = in3 ?? new byte[0];
			return a;
		}
		public RemoteAttachment addAttachment1 (string in0, RemoteAttachment in1, byte[] in2) { return addAttachment (in0, Need (in1, "attachment").pageId, in1, in2); }
		List<RemoteAttachment> Versions (long page, string name) { Content (page); return Get (atts, page + "/" + name, "attachment"); }
		RemoteAttachment Att (long page, string name, int version) {
			var v = Versions (page, name);
			if (version <= 0) return v[v.Count - 1];
			if (version > v.Count) throw Fail ("No version " + version + " of " + name);
			return v[version - 1];
		}
		public RemoteAttachment getAttachment (string in0, long in1, string in2, int in3) { User (in0); return Att (in1, in2, in3); }
		public RemoteAttachment[] getAttachments (string in0, long in1) {
			User (in0); Content (in1);
			return atts.Where (kv => kv.Key.StartsWith (in1 + "/")).Select (kv => kv.Value[kv.Value.Count - 1]).ToArray ();
		}
		public byte[] getAttachmentData (string in0, long in1, string in2, int in3) { User (in0); return attData[Att (in1, in2, in3).id]; }
		public bool moveAttachment (string in0, long in1, string in2, long in3, string in4) {
			User (in0);
			var v = Versions (in1, in2);
			Content (in3);
			string k = in3 + "/" + in4;
			if (atts.ContainsKey (k)) throw Fail ("Target attachment exists: " + in4);
			atts.Remove (in1 + "/" + in2);
			foreach (var a in v) { a.pageId = in3; a.fileName = in4; a.url = Url ("download/attachments/" + in3, in4); }
			atts[k] = v;
			return true;
		}
		public bool removeAttachment (string in0, long in1, string in2) { User (in0); Versions (in1, in2); DropAtt (in1 + "/" + in2); return true; }
		void DropAtt (string k) { foreach (var a in atts[k]) attData.Remove (a.id); atts.Remove (k); }

		// ---- labels ----
		RemoteLabel LabelNamed (string name, string owner, bool create) {
			var l = labels.Values.FirstOrDefault (x => x.name == name);
			if (l == null && create) { l = new RemoteLabel { id = NewId (), name = name, owner = owner, nameSpace = "global" }; labels[l.id] = l; }
			return Need (l, "label " + name);
		}
		IEnumerable<string> Names (string s) { return (s ?? "").Split (new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries); }
		bool Tag (string target, RemoteLabel l) {
			recentLabels.Remove (l.id); recentLabels.Insert (0, l.id);
			var kv = new KeyValuePair<string, long> (target, l.id);
			if (labelUse.Contains (kv)) return false;
			labelUse.Add (kv);
			return true;
		}
		bool Untag (string target, RemoteLabel l) {
			if (labelUse.RemoveAll (x => x.Key == target && x.Value == l.id) == 0) throw Fail ("Label " + l.name + " is not on " + target);
			return true;
		}
		string SpaceOf (string target) { return target.StartsWith ("space:") ? target.Substring (6) : Content (long.Parse (target)).space; }
		IEnumerable<string> Targets (long labelId) { return labelUse.Where (x => x.Value == labelId).Select (x => x.Key); }
		RemoteLabel[] Popular (string space, int max) {
			return Take (labelUse.Where (x => space == null || SpaceOf (x.Key) == space).GroupBy (x => x.Value)
				.OrderByDescending (g => g.Count ()).Select (g => labels[g.Key]), max).ToArray ();
		}
		RemoteLabel[] Related (string name, string space, int max) {
			var l = LabelNamed (name, null, false);
			var ts = new HashSet<string> (Targets (l.id));
			return Take (labelUse.Where (x => ts.Contains (x.Key) && x.Value != l.id && (space == null || SpaceOf (x.Key) == space))
				.Select (x => labels[x.Value]).Distinct (), max).ToArray ();
		}
		RemoteSearchResult[] LabelContent (RemoteLabel l) {
			return Targets (l.id).Where (t => !t.StartsWith ("space:")).Select (t => Result (Content (long.Parse (t)))).ToArray ();
		}
		RemoteSpace[] LabelSpaces (string name, bool viaContent) {
			var l = LabelNamed (name, null, false);
			return Targets (l.id).Where (t => t.StartsWith ("space:") != viaContent).Select (SpaceOf).Distinct ().Select (Space).ToArray ();
		}
		public RemoteLabel[] getLabelsById (string in0, long in1) {
			User (in0); Content (in1);
			return Targets2 (in1.ToString ());
		}
		RemoteLabel[] Targets2 (string target) { return labelUse.Where (x => x.Key == target).Select (x => labels[x.Value]).ToArray (); }
		public RemoteSearchResult[] getLabelContentById (string in0, long in1) { User (in0); return LabelContent (Get (labels, in1, "label")); }
		public RemoteSearchResult[] getLabelContentByName (string in0, string in1) { User (in0); return LabelContent (LabelNamed (in1, null, false)); }
		public RemoteSearchResult[] getLabelContentByObject (string in0, RemoteLabel in1) { User (in0); return LabelContent (Get (labels, Need (in1, "label").id, "label")); }
		public bool addLabelByName (string in0, string in1, long in2) {
			string u = User (in0); Content (in2);
			var ns = Names (in1).ToList ();
			if (ns.Count == 0) throw Fail ("Label name required");
			foreach (var n in ns) Tag (in2.ToString (), LabelNamed (n, u, true));
			return true;
		}
		public bool addLabelById (string in0, long in1, long in2) { User (in0); Content (in2); Tag (in2.ToString (), Get (labels, in1, "label")); return true; }
		public bool addLabelByObject (string in0, RemoteLabel in1, long in2) {
			string u = User (in0); Content (in2);
			var l = Need (in1, "label").id != 0 ? Get (labels, in1.id, "label") : LabelNamed (in1.name, u, true);
			Tag (in2.ToString (), l);
			return true;
		}
		public bool addLabelByNameToSpace (string in0, string in1, string in2) {
			string u = User (in0); Space (in2);
			foreach (var n in Names (in1)) Tag ("space:" + in2, LabelNamed (n, u, true));
			return true;
		}
		public bool removeLabelByName (string in0, string in1, long in2) { User (in0); Content (in2); return Names (in1).All (n => Untag (in2.ToString (), LabelNamed (n, null, false))); }
		public bool removeLabelById (string in0, long in1, long in2) { User (in0); Content (in2); return Untag (in2.ToString (), Get (labels, in1, "label")); }
		public bool removeLabelByObject (string in0, RemoteLabel in1, long in2) {
			User (in0); Content (in2);
			return Untag (in2.ToString (), Need (in1, "label").id != 0 ? Get (labels, in1.id, "label") : LabelNamed (in1.name, null, false));
		}
		public bool removeLabelByNameFromSpace (string in0, string in1, string in2) { User (in0); Space (in2); return Names (in1).All (n => Untag ("space:" + in2, LabelNamed (n, null, false))); }
		public RemoteLabel[] getRelatedLabels (string in0, string in1, int in2) { User (in0); return Related (in1, null, in2); }
		public RemoteLabel[] getRelatedLabelsInSpace (string in0, string in1, string in2, int in3) { User (in0); Space (in2); return Related (in1, in2, in3); }
		public RemoteSpace[] getSpacesContainingContentWithLabel (string in0, string in1) { User (in0); return LabelSpaces (in1, true); }
		public RemoteSpace[] getSpacesWithLabel (string in0, string in1) { User (in0); return LabelSpaces (in1, false); }
		public RemoteLabel[] getRecentlyUsedLabels (string in0, int in1) { User (in0); return Take (recentLabels.Where (labels.ContainsKey).Select (i => labels[i]), in1).ToArray (); }
		public RemoteLabel[] getRecentlyUsedLabelsInSpace (string in0, string in1, int in2) {
			User (in0); Space (in1);
			return Take (recentLabels.Where (i => Targets (i).Any (t => SpaceOf (t) == in1)).Select (i => labels[i]), in2).ToArray ();
		}
		public RemoteLabel[] getMostPopularLabels (string in0, int in1) { User (in0); return Popular (null, in1); }
		public RemoteLabel[] getMostPopularLabelsInSpace (string in0, string in1, int in2) { User (in0); Space (in1); return Popular (in1, in2); }
		public RemoteLabel[] getLabelsByDetail (string in0, string in1, string in2, string in3, string in4) {
			User (in0);
			Func<string, bool> any = string.IsNullOrEmpty;
			return labels.Values.Where (l => (any (in1) || l.name == in1) && (any (in2) || l.nameSpace == in2) && (any (in4) || l.owner == in4)
				&& (any (in3) || Targets (l.id).Any (t => SpaceOf (t) == in3))).ToArray ();
		}

		// ---- search ----
		RemoteSearchResult Result (AbstractRemotePageSummary c) {
			string text = c is RemotePage ? ((RemotePage) c).content : ((RemoteBlogEntry) c).content;
			return new RemoteSearchResult { id = c.id, title = c.title, url = c.url, type = c is RemotePage ? "page" : "blogpost", excerpt = text == null || text.Length < 80 ? text : text.Substring (0, 80) };
		}
		public RemoteSearchResult[] search (string in0, string in1, int in2) { return search1 (in0, in1, null, in2); }
		public RemoteSearchResult[] search1 (string in0, string in1, Map in2, int in3) {
			User (in0);
			string q = (in1 ?? "").ToLowerInvariant (), space = in2 == null ? null : in2.Get ("spaceKey"), type = in2 == null ? null : in2.Get ("type");
			// Matching is a plain case-insensitive substring test over title and content, and
			// results come back in id order with no ranking. The real server queries its search
			// index and ranks the hits.
			var all = pages.Values.Cast<AbstractRemotePageSummary> ().Concat (blogs.Values).Select (Result)
				.Where (r => (r.title ?? "").ToLowerInvariant ().Contains (q) || (r.excerpt ?? "").ToLowerInvariant ().Contains (q) || Content (r.id) is RemotePage && (((RemotePage) Content (r.id)).content ?? "").ToLowerInvariant ().Contains (q))
				.Where (r => (space == null || Content (r.id).space == space) && (type == null || r.type == type));
			return Take (all.OrderBy (r => r.id), in3).ToArray ();
		}

		// ---- users and groups ----
		public RemoteUser getUser (string in0, string in1) { User (in0); return Get (users, in1, "user"); }
		public void addUser (string in0, RemoteUser in1, string in2) {
			User (in0);
			if (string.IsNullOrEmpty (Need (in1, "user").name) || users.ContainsKey (in1.name)) throw Fail ("User name missing or taken: " + in1.name);
			var u = Copy<RemoteUser> (in1);
			u.url = Url ("users", u.name);
			users[u.name] = u;
			passwords[u.name] = in2;
			groups["wiki-users"].Add (u.name);
		}
		public bool removeUser (string in0, string in1) {
			User (in0); Get (users, in1, "user");
			foreach (var g in groups.Values) g.Remove (in1);
			foreach (var k in sessions.Where (kv => kv.Value == in1).Select (kv => kv.Key).ToList ()) sessions.Remove (k);
			passwords.Remove (in1); inactive.Remove (in1); infos.Remove (in1);
			return users.Remove (in1);
		}
		public bool deactivateUser (string in0, string in1) { User (in0); Get (users, in1, "user"); return inactive.Add (in1); }
		public bool reactivateUser (string in0, string in1) { User (in0); Get (users, in1, "user"); return inactive.Remove (in1); }
		public bool hasUser (string in0, string in1) { User (in0); return in1 != null && users.ContainsKey (in1); }
		public bool editUser (string in0, RemoteUser in1) {
			User (in0);
			var u = Get (users, Need (in1, "user").name, "user");
			u.fullname = in1.fullname ?? u.fullname; u.email = in1.email ?? u.email;
			return true;
		}
		public string[] getActiveUsers (string in0, bool in1) { User (in0); return users.Keys.Where (u => in1 || !inactive.Contains (u)).OrderBy (u => u).ToArray (); }
		public string[] getGroups (string in0) { User (in0); return groups.Keys.OrderBy (g => g).ToArray (); }
		public bool addGroup (string in0, string in1) {
			User (in0);
			if (string.IsNullOrEmpty (in1) || groups.ContainsKey (in1)) throw Fail ("Group name missing or taken: " + in1);
			groups[in1] = new HashSet<string> ();
			return true;
		}
		public bool removeGroup (string in0, string in1, string in2) {
			User (in0);
			var members = Get (groups, in1, "group");
			if (!string.IsNullOrEmpty (in2)) Get (groups, in2, "group").UnionWith (members);
			removeAllPermissionsForGroup (in0, in1);
			return groups.Remove (in1);
		}
		public bool hasGroup (string in0, string in1) { User (in0); return in1 != null && groups.ContainsKey (in1); }
		public string[] getUserGroups (string in0, string in1) { User (in0); Get (users, in1, "user"); return groups.Where (g => g.Value.Contains (in1)).Select (g => g.Key).OrderBy (g => g).ToArray (); }
		public bool addUserToGroup (string in0, string in1, string in2) { User (in0); Get (users, in1, "user"); return Get (groups, in2, "group").Add (in1); }
		public bool removeUserFromGroup (string in0, string in1, string in2) { User (in0); Get (users, in1, "user"); return Get (groups, in2, "group").Remove (in1); }
		public bool changeMyPassword (string in0, string in1, string in2) {
			string u = User (in0);
			if (passwords[u] != in1) throw Fail ("Old password does not match");
			passwords[u] = in2;
			return true;
		}
		public bool changeUserPassword (string in0, string in1, string in2) { User (in0); Get (users, in1, "user"); passwords[in1] = in2; return true; }
		public bool setUserInformation (string in0, RemoteUserInformation in1) {
			string u = User (in0);
			Get (users, Need (in1, "user information").username, "user");
			RemoteUserInformation old;
			infos.TryGetValue (in1.username, out old);
			var i = Copy<RemoteUserInformation> (in1);
			i.id = old != null ? old.id : NewId ();
			i.version = old != null ? old.version + 1 : 1;
			i.creatorName = old != null ? old.creatorName : u;
			i.creationDate = old != null ? old.creationDate : DateTime.UtcNow;
			i.lastModifierName = u; i.lastModificationDate = DateTime.UtcNow;
			infos[in1.username] = i;
			return true;
		}
		public RemoteUserInformation getUserInformation (string in0, string in1) {
			User (in0); Get (users, in1, "user");
			RemoteUserInformation i;
			return infos.TryGetValue (in1, out i) ? i : new RemoteUserInformation { username = in1, content = "" };
		}
		public bool addProfilePicture (string in0, string in1, string in2, string in3, byte[] in4) {
			User (in0); Get (users, in1, "user");
			if (in4 == null || in4.Length == 0 || in3 == null || !in3.StartsWith ("image/")) throw Fail ("Profile picture must be non-empty image data");
			// Only the file name in in2 is kept. The image bytes in in4 are checked for being
			// non-empty and then dropped, so no picture can be read back. A real server saves the
			// picture.
			pictures[in1] = in2;
			return true;
		}

		// ---- permissions ----
		string[] PermsFor (string space, string user) {
			var es = new HashSet<string> (Entities (user)) { "" };
			return spacePerms.Select (x => x.Split ('|')).Where (x => x[0] == space && es.Contains (x[2])).Select (x => x[1]).Distinct ().ToArray ();
		}
		public string[] getPermissions (string in0, string in1) { string u = User (in0); Space (in1); return PermsFor (in1, u); }
		public string[] getPermissionsForUser (string in0, string in1, string in2) { User (in0); Space (in1); Get (users, in2, "user"); return PermsFor (in1, in2); }
		public string[] getSpaceLevelPermissions (string in0) { User (in0); return SpacePermNames; }
		string Perm (string p) {
			if (!SpacePermNames.Contains (p)) throw Fail ("Unknown space permission: " + p);
			return p;
		}
		string Entity (string e) { if (!users.ContainsKey (e ?? "") && !groups.ContainsKey (e ?? "")) throw Fail ("No such user or group: " + e); return e; }
		public bool addPermissionToSpace (string in0, string in1, string in2, string in3) { User (in0); Space (in3); return spacePerms.Add (in3 + "|" + Perm (in1) + "|" + Entity (in2)) || true; }
		public bool addPermissionsToSpace (string in0, string[] in1, string in2, string in3) { return (in1 ?? new string[0]).All (p => addPermissionToSpace (in0, p, in2, in3)); }
		public bool removePermissionFromSpace (string in0, string in1, string in2, string in3) {
			User (in0); Space (in3);
			if (!spacePerms.Remove (in3 + "|" + in1 + "|" + in2)) throw Fail ("Permission not granted: " + in1 + " to " + in2);
			return true;
		}
		public bool addAnonymousPermissionToSpace (string in0, string in1, string in2) { User (in0); Space (in2); spacePerms.Add (in2 + "|" + Perm (in1) + "|"); return true; }
		public bool addAnonymousPermissionsToSpace (string in0, string[] in1, string in2) { return (in1 ?? new string[0]).All (p => addAnonymousPermissionToSpace (in0, p, in2)); }
		public bool removeAnonymousPermissionFromSpace (string in0, string in1, string in2) { User (in0); Space (in2); return spacePerms.Remove (in2 + "|" + in1 + "|"); }
		public bool removeAllPermissionsForGroup (string in0, string in1) {
			User (in0); Get (groups, in1, "group");
			spacePerms.RemoveWhere (x => x.EndsWith ("|" + in1));
			globalPerms.RemoveWhere (x => x.EndsWith ("|" + in1));
			return true;
		}
		public bool addGlobalPermission (string in0, string in1, string in2) {
			User (in0);
			if (string.IsNullOrEmpty (in1)) throw Fail ("Permission required");
			globalPerms.Add (in1 + "|" + Entity (in2));
			return true;
		}
		public bool addGlobalPermissions (string in0, string[] in1, string in2) { return (in1 ?? new string[0]).All (p => addGlobalPermission (in0, p, in2)); }
		public bool removeGlobalPermission (string in0, string in1, string in2) { User (in0); return globalPerms.Remove (in1 + "|" + in2); }
		public bool addAnonymousUsePermission (string in0) { User (in0); return globalPerms.Add ("use|"); }
		public bool removeAnonymousUsePermission (string in0) { User (in0); return globalPerms.Remove ("use|"); }
		public RemoteContentPermissionSet[] getContentPermissionSets (string in0, long in1) {
			User (in0); Content (in1);
			Dictionary<string, RemoteContentPermission[]> d;
			if (!contentPerms.TryGetValue (in1, out d)) return new RemoteContentPermissionSet[0];
			return d.Select (kv => new RemoteContentPermissionSet { type = kv.Key, contentPermissions = kv.Value }).ToArray ();
		}
		public RemoteContentPermissionSet getContentPermissionSet (string in0, long in1, string in2) {
			return getContentPermissionSets (in0, in1).FirstOrDefault (s => s.type == in2) ?? new RemoteContentPermissionSet { type = in2, contentPermissions = new RemoteContentPermission[0] };
		}
		public bool setContentPermissions (string in0, long in1, string in2, RemoteContentPermission[] in3) {
			User (in0); Content (in1);
			if (in2 != "View" && in2 != "Edit") throw Fail ("Permission type must be View or Edit");
			if (!contentPerms.ContainsKey (in1)) contentPerms[in1] = new Dictionary<string, RemoteContentPermission[]> ();
			if (in3 == null || in3.Length == 0) contentPerms[in1].Remove (in2);
			else contentPerms[in1][in2] = in3.Select (p => new RemoteContentPermission { type = in2, userName = p.userName, groupName = p.groupName }).ToArray ();
			return true;
		}
		public RemotePermission[] getPagePermissions (string in0, long in1) {
			return getContentPermissionSets (in0, in1).SelectMany (s => s.contentPermissions)
				.Select (p => new RemotePermission { lockType = p.type, lockedBy = p.userName ?? p.groupName }).ToArray ();
		}
	}
}
