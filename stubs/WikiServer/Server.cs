// Stand-in for the wiki server's SOAP endpoint (<base>/rpc/soap-axis/confluenceservice-v1):
// SOAP 1.1 RPC/encoded over HttpListener, data kept in memory by WikiStore. The wire format is
// derived by reflection from the client class ConfluenceSoapServiceService itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WikiStub {

	/// <summary>In-process server: Start(port, user, password) / Stop().</summary>
	public class WikiServer {
		public const string Path = "/rpc/soap-axis/confluenceservice-v1";
		const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		const string EncNs = "http://schemas.xmlsoap.org/soap/encoding/";

		class Op { public MethodInfo Target; public XmlSerializer In, Out; }

		readonly Dictionary<string, Op> ops = new Dictionary<string, Op> ();
		HttpListener listener;
		Thread thread;
		public WikiStore Store { get; private set; }
		public string BaseUrl { get; private set; }

		public WikiServer () {
			Type client = typeof (ConfluenceSoapServiceService);
			var ins = new List<XmlMembersMapping> ();
			var outs = new List<XmlMembersMapping> ();
			var list = new List<Op> ();
			var keys = new List<string> ();
			// Operations and their wire format are taken from the client class's own attributes,
			// so this stub accepts exactly what that client sends rather than checking it against
			// the server's published service description.
			foreach (MethodInfo m in client.GetMethods ()) {
				var rpc = m.GetCustomAttribute<SoapRpcMethodAttribute> ();
				if (rpc == null)
					continue;
				var wm = m.GetCustomAttribute<WebMethodAttribute> ();
				string name = wm != null && !string.IsNullOrEmpty (wm.MessageName) ? wm.MessageName : m.Name;
				var pars = new List<XmlReflectionMember> ();
				foreach (ParameterInfo p in m.GetParameters ())
					pars.Add (new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType });
				var ret = new List<XmlReflectionMember> ();
				if (m.ReturnType != typeof (void)) {
					var se = m.ReturnParameter.GetCustomAttribute<SoapElementAttribute> ();
					ret.Add (new XmlReflectionMember { MemberName = se != null ? se.ElementName : name + "Result", MemberType = m.ReturnType });
				}
				MethodInfo target = typeof (WikiStore).GetMethod (name);
				if (target == null)
					throw new InvalidOperationException ("store lacks " + name);
				// Overloads arrive under the MessageName (search1) or, from Mono's client, the
				// method name (search); the argument count tells them apart.
				foreach (string wire in new HashSet<string> { name, m.Name }) {
					var imp = new SoapReflectionImporter ();
					imp.IncludeTypes (client);
					ins.Add (imp.ImportMembersMapping (wire, rpc.RequestNamespace, pars.ToArray (), true, true, false));
					outs.Add (imp.ImportMembersMapping (wire + "Response", rpc.ResponseNamespace, ret.ToArray (), true, true, false));
					keys.Add (wire + "/" + pars.Count);
					list.Add (new Op { Target = target });
				}
			}
			// Mono keys generated serializer methods by member types only; make each key unique.
			MethodInfo setKey = typeof (XmlMapping).GetMethod ("SetKeyInternal", BindingFlags.NonPublic | BindingFlags.Instance);
			int n = 0;
			foreach (var m in ins.Concat (outs))
				if (setKey != null)
					setKey.Invoke (m, new object[] { m.ElementName + "#" + n++ });
			XmlSerializer[] si = XmlSerializer.FromMappings (ins.ToArray ());
			XmlSerializer[] so = XmlSerializer.FromMappings (outs.ToArray ());
			for (int i = 0; i < list.Count; i++) {
				list[i].In = si[i];
				list[i].Out = so[i];
				ops[keys[i]] = list[i];
			}
		}

		/// <summary>Number of operations served.</summary>
		public int OperationCount { get { return ops.Values.Select (o => o.Target).Distinct ().Count (); } }

		public void Start (int port, string user, string password) {
			Store = new WikiStore (user, password);
			BaseUrl = "http://127.0.0.1:" + port;
			Store.BaseUrl = BaseUrl;
			listener = new HttpListener ();
			listener.Prefixes.Add (BaseUrl + "/");
			listener.Start ();
			thread = new Thread (Loop) { IsBackground = true };
			thread.Start ();
		}

		public void Stop () {
			var l = listener;
			listener = null;
			if (l != null)
				l.Close ();
		}

		void Loop () {
			while (listener != null) {
				HttpListenerContext ctx;
				try {
					ctx = listener.GetContext ();
				} catch {
					return;
				}
				ThreadPool.QueueUserWorkItem (_ => Handle (ctx));
			}
		}

		void Handle (HttpListenerContext ctx) {
			var res = ctx.Response;
			try {
				// Anything but a POST to this one path, including a GET for the service
				// description, gets a bare 404; the wiki server answers such requests with
				// content.
				if (ctx.Request.HttpMethod != "POST" || ctx.Request.Url.AbsolutePath.TrimEnd ('/') != Path) {
					res.StatusCode = 404;
					res.Close ();
					return;
				}
				byte[] body;
				try {
					body = Answer (ctx.Request.InputStream);
				} catch (Exception e) {
					while (e is TargetInvocationException && e.InnerException != null)
						e = e.InnerException;
					res.StatusCode = 500;
					body = Fault (e is WikiFault ? "soap:Client" : "soap:Server", e.Message);
				}
				res.ContentType = "text/xml; charset=utf-8";
				res.ContentLength64 = body.Length;
				res.OutputStream.Write (body, 0, body.Length);
				res.Close ();
			} catch {
				try { res.Abort (); } catch { }
			}
		}

		byte[] Answer (Stream input) {
			var buf = new MemoryStream ();
			input.CopyTo (buf);
			buf.Position = 0;
			var doc = new XmlDocument ();
			doc.Load (buf);
			var ns = new XmlNamespaceManager (doc.NameTable);
			ns.AddNamespace ("s", SoapNs);
			XmlNode body = doc.SelectSingleNode ("/s:Envelope/s:Body", ns);
			XmlElement call = body == null ? null : body.ChildNodes.OfType<XmlElement> ().FirstOrDefault ();
			if (call == null)
				throw new WikiFault ("No SOAP body");
			// Null arguments are left out, so pick the overload with the fewest parameters that
			// still covers the highest inN present.
			int count = call.ChildNodes.OfType<XmlElement> ().Select (e => { int i; return int.TryParse (e.LocalName.Substring (2), out i) ? i + 1 : 0; }).DefaultIfEmpty (0).Max ();
			Op op = null;
			for (int c = count; c < 10 && op == null; c++)
				ops.TryGetValue (call.LocalName + "/" + c, out op);
			if (op == null)
				throw new WikiFault ("Unknown operation " + call.LocalName);
			buf.Position = 0;
			var r = XmlReader.Create (buf, new XmlReaderSettings { IgnoreWhitespace = true });
			while (r.Read () && !(r.NodeType == XmlNodeType.Element && r.LocalName == "Body" && r.NamespaceURI == SoapNs)) { }
			r.Read ();
			r.MoveToContent ();
			var args = (object[]) op.In.Deserialize (r);
			object result;
			lock (Store)
				result = op.Target.Invoke (Store, args);
			return Envelope (w => op.Out.Serialize (w, op.Target.ReturnType == typeof (void) ? new object[0] : new[] { result }), true);
		}

		static byte[] Envelope (Action<XmlWriter> body, bool encoded) {
			var ms = new MemoryStream ();
			using (var w = XmlWriter.Create (ms, new XmlWriterSettings { Encoding = new UTF8Encoding (false) })) {
				w.WriteStartDocument ();
				w.WriteStartElement ("soap", "Envelope", SoapNs);
				w.WriteAttributeString ("xmlns", "xsi", null, XmlSchema.InstanceNamespace);
				w.WriteAttributeString ("xmlns", "xsd", null, XmlSchema.Namespace);
				w.WriteAttributeString ("xmlns", "soapenc", null, EncNs);
				w.WriteStartElement ("Body", SoapNs);
				if (encoded)
					w.WriteAttributeString ("encodingStyle", SoapNs, EncNs);
				body (w);
				w.WriteEndElement ();
				w.WriteEndElement ();
			}
			return ms.ToArray ();
		}

		static byte[] Fault (string code, string text) {
			return Envelope (w => {
				w.WriteStartElement ("soap", "Fault", SoapNs);
				w.WriteElementString ("faultcode", code);
				w.WriteElementString ("faultstring", text);
				w.WriteElementString ("detail", ""); // without detail the client reports a header fault
				w.WriteEndElement ();
			}, false);
		}

		static int Main (string[] args) {
			if (args.Length < 3) {
				Console.Error.WriteLine ("usage: WikiServer.exe <port> <user> <password>");
				return 2;
			}
			var s = new WikiServer ();
			s.Start (int.Parse (args[0]), args[1], args[2]);
			Console.WriteLine ("Wiki stand-in listening on {0}{1} ({2} operations)", s.BaseUrl, Path, s.OperationCount);
			Thread.Sleep (Timeout.Infinite);
			return 0;
		}
	}

	/// <summary>Error reported to the client as a SOAP fault.</summary>
	public class WikiFault : Exception {
		public WikiFault (string message) : base (message) { }
	}
}
