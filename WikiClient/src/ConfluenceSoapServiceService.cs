/*
 * Wraps a remote SOAP service as a typed .NET client. Each remote operation gets a synchronous
 * method plus a Begin/End pair. The synchronous and Begin methods hand an operation name and a
 * positional argument array to the Invoke and BeginInvoke inherited from SoapHttpClientProtocol,
 * and the End methods collect the reply through EndInvoke. The constructor sets Url once from a
 * base address, and that Url plus the inherited protocol settings is the only state the calls
 * share. The attributes on each synchronous method describe the RPC-encoded envelope, and the
 * Begin/End pair reuses that description through the shared name string. Apart from the one void
 * operation, the first slot of the reply array is cast to the declared return type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

/// <summary>
/// WebServiceBinding names the binding and its namespace, and the SoapRpcMethod attributes on the
/// members below are resolved against this binding. DebuggerStepThrough makes the debugger step
/// over these members when stepping into a call. DesignerCategory keeps the class opening as code
/// rather than in a visual designer.
/// </summary>
[WebServiceBinding (Name = "confluenceservice-v1", Namespace = "http://confulence.atlassian.com/rpc/soap-axis/confluenceservice-v1")]
[DebuggerStepThrough]
[DesignerCategory ("code")]
[SoapInclude (typeof (RemotePageSummary))]
[SoapInclude (typeof (RemoteBlogEntrySummary))]
[SoapInclude (typeof (RemotePageHistory))]
[SoapInclude (typeof (RemoteSpaceSummary))]
[SoapInclude (typeof (RemotePermission))]
[SoapInclude (typeof (AbstractRemotePageSummary))]
[SoapInclude (typeof (RemoteContentPermission))]
[SoapInclude (typeof (RemoteSearchResult))]
[SoapInclude (typeof (RemoteNodeStatus))]
public class ConfluenceSoapServiceService : SoapHttpClientProtocol {

	/// <summary>
	/// Namespace of the RPC request wrapper element. Every SoapRpcMethod below takes it from this
	/// constant, so a single edit changes the request namespace of all operations at once.
	/// </summary>
	const string RequestNs = "http://soap.rpc.confluence.atlassian.com";
	/// <summary>
	/// Namespace expected on the response wrapper. It equals the binding namespace above and
	/// differs from RequestNs, so the two constants cannot be merged without the replies no longer
	/// matching what the deserializer looks for.
	/// </summary>
	const string ResponseNs = "http://confulence.atlassian.com/rpc/soap-axis/confluenceservice-v1";

	/// <summary>
	/// Builds the endpoint by appending the fixed service path to baseUrl with no separator check.
	/// A base that already ends in a slash produces a doubled slash before rpc. A null baseUrl
	/// concatenates as an empty string, leaving only the relative path.
	/// </summary>
	public ConfluenceSoapServiceService (string baseUrl) {
		// Url is the inherited property that every Invoke and BeginInvoke posts to. Because it is
		// set only here, all operations share one endpoint, and reassigning it later retargets
		// every method at once.
		this.Url = baseUrl + "/rpc/soap-axis/confluenceservice-v1";
	}

	/// <summary>
	/// An empty action string sends an empty SOAPAction header, and the two namespaces fix the
	/// request and response wrapper elements. SoapElement on the return value names the element the
	/// deserializer reads the result from, here getPermissionsReturn. If that name stops matching
	/// the element the server sends, the reply would no longer line up with the return value. The
	/// operations below repeat this layout and differ only in these names.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getPermissionsReturn")]
	public string[] getPermissions (string in0, string in1) {
		// Invoke finds this class's method metadata through the name string, so the string must
		// equal the method name, or its MessageName where one is set. The array items are paired
		// with the parameters by position. A fault returned by the server surfaces here as a
		// SoapException, and an HTTP failure surfaces as a WebException.
		object[] results = Invoke ("getPermissions", new object[] { in0, in1 });
		// results[0] holds the deserialized return value. The reference cast to string[] matches
		// the declared return type, and a null value passes through as null, so callers should not
		// assume they get an array.
		return (string[]) results[0];
	}

	/// <summary>
	/// Starts the same request without blocking and returns at once. It needs no attributes of its
	/// own because BeginInvoke reaches getPermissions' metadata through the same name string. The
	/// callback runs when the reply arrives, possibly on another thread, and asyncState comes back
	/// as the AsyncState of the returned IAsyncResult.
	/// </summary>
	public IAsyncResult BegingetPermissions (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getPermissions", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// EndInvoke blocks until the call started by BegingetPermissions completes, then returns its
	/// results or rethrows its failure. Each IAsyncResult should be ended once, by the End method
	/// of the operation that started it.
	/// </summary>
	public string[] EndgetPermissions (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		// This cast is the only check that the IAsyncResult came from getPermissions. One started
		// by BegingetSpace would hold a RemoteSpace and throw InvalidCastException here.
		return (string[]) results[0];
	}

	/// <summary>
	/// Sends two strings and an int, and is registered under the plain name search. The C# int maps
	/// to a 32-bit encoded integer, so the third argument cannot exceed Int32.MaxValue. The
	/// four-argument overload below is told apart by its MessageName.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("searchReturn")]
	public RemoteSearchResult[] search (string in0, string in1, int in2) {
		// The int is boxed into the array in third place. The serializer pairs array items with
		// parameters by position, so a type mismatch fails serialization, while two swapped
		// strings would be sent silently under each other's names.
		object[] results = Invoke ("search", new object[] { in0, in1, in2 });
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Reuses the name search, so BeginInvoke picks the three-parameter overload's metadata; the
	/// argument array must therefore keep the same three items in the same order.
	/// </summary>
	public IAsyncResult Beginsearch (string in0, string in1, int in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("search", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	/// <summary>
	/// Returns the same RemoteSearchResult array the synchronous overload would, provided the
	/// IAsyncResult came from Beginsearch.
	/// </summary>
	public RemoteSearchResult[] Endsearch (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Two C# methods are named search, so MessageName gives this overload the distinct name
	/// search1. Invoke and the Begin method both pass that string. If the attribute changes, both
	/// strings must change with it or the lookup by name fails.
	/// </summary>
	[WebMethod (MessageName = "search1")]
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("searchReturn")]
	public RemoteSearchResult[] search (string in0, string in1, Map in2, int in3) {
		// Four arguments in signature order: two strings, the Map value third, and the int last.
		object[] results = Invoke ("search1", new object[] { in0, in1, in2, in3 });
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Named Beginsearch1 to mirror the MessageName. Its string must stay search1 so that
	/// BeginInvoke finds the four-parameter overload rather than the three-parameter one.
	/// </summary>
	public IAsyncResult Beginsearch1 (string in0, string in1, Map in2, int in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("search1", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	/// <summary>
	/// Casts the reply of a search1 call. An IAsyncResult from Beginsearch would also hold a
	/// RemoteSearchResult array and pass this cast unnoticed, so callers must keep the two apart
	/// themselves.
	/// </summary>
	public RemoteSearchResult[] Endsearch1 (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Returns a single RemoteSpace rather than an array. The reference cast yields null if the
	/// reply carries no value.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpaceReturn")]
	public RemoteSpace getSpace (string in0, string in1) {
		object[] results = Invoke ("getSpace", new object[] { in0, in1 });
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// Same two strings as getSpace, in the same order, since BeginInvoke serializes them against
	/// getSpace's parameters.
	/// </summary>
	public IAsyncResult BegingetSpace (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpace", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// A fault sent by the server for this asynchronous call is rethrown from EndInvoke here, not
	/// inside the callback passed to BegingetSpace.
	/// </summary>
	public RemoteSpace EndgetSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// The second argument is a long and is encoded as a 64-bit integer. Changing it to int in this
	/// signature would change the encoded type the server receives.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getCommentReturn")]
	public RemoteComment getComment (string in0, long in1) {
		object[] results = Invoke ("getComment", new object[] { in0, in1 });
		return (RemoteComment) results[0];
	}

	/// <summary>
	/// The long in1 is boxed into the array exactly as in the synchronous form. Order and type must
	/// match getComment's parameters, because BeginInvoke serializes against that method's
	/// metadata.
	/// </summary>
	public IAsyncResult BegingetComment (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getComment", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// Returns a RemoteComment built from the reply of a getComment call.
	/// </summary>
	public RemoteComment EndgetComment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteComment) results[0];
	}

	/// <summary>
	/// Single-argument operation: only in0 is sent, and the reply is cast to RemoteServerInfo.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getServerInfoReturn")]
	public RemoteServerInfo getServerInfo (string in0) {
		object[] results = Invoke ("getServerInfo", new object[] { in0 });
		return (RemoteServerInfo) results[0];
	}

	/// <summary>
	/// Carries just in0. The callback and asyncState are handled by BeginInvoke and are not part of
	/// the message.
	/// </summary>
	public IAsyncResult BegingetServerInfo (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getServerInfo", new object[] { in0 }, callback, asyncState);
	}

	/// <summary>
	/// Ends a getServerInfo call. Calling it a second time with the same IAsyncResult is outside
	/// the Begin/End pattern this class relies on.
	/// </summary>
	public RemoteServerInfo EndgetServerInfo (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteServerInfo) results[0];
	}

	/// <summary>
	/// Sends a string and a long and returns an array built by the serializer from the reply. This
	/// class keeps no reference to that array, so the caller owns it.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getChildrenReturn")]
	public RemotePageSummary[] getChildren (string in0, long in1) {
		object[] results = Invoke ("getChildren", new object[] { in0, in1 });
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getChildren with the same string-then-long argument order.
	/// </summary>
	public IAsyncResult BegingetChildren (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getChildren", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// Casts the reply to the same array type as getChildren.
	/// </summary>
	public RemotePageSummary[] EndgetChildren (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// Sends two strings and returns the reply cast to RemoteUser.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getUserReturn")]
	public RemoteUser getUser (string in0, string in1) {
		object[] results = Invoke ("getUser", new object[] { in0, in1 });
		return (RemoteUser) results[0];
	}

	/// <summary>
	/// Two strings in the same order as getUser. BeginInvoke serializes them against getUser's
	/// metadata.
	/// </summary>
	public IAsyncResult BegingetUser (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getUser", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteUser EndgetUser (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteUser) results[0];
	}

	/// <summary>
	/// Returns the string carried in loginReturn. This class stores no copy of it, so any value a
	/// later call needs has to be passed in again by the caller as an argument.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("loginReturn")]
	public string login (string in0, string in1) {
		object[] results = Invoke ("login", new object[] { in0, in1 });
		return (string) results[0];
	}

	/// <summary>
	/// Same two arguments as login. The returned string is only available from Endlogin once the
	/// call completes.
	/// </summary>
	public IAsyncResult Beginlogin (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("login", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// A null reply passes through the string cast as null.
	/// </summary>
	public string Endlogin (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string) results[0];
	}

	/// <summary>
	/// One argument in, one RemoteClusterInformation out, read from the getClusterInformationReturn
	/// element.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getClusterInformationReturn")]
	public RemoteClusterInformation getClusterInformation (string in0) {
		object[] results = Invoke ("getClusterInformation", new object[] { in0 });
		return (RemoteClusterInformation) results[0];
	}

	/// <summary>
	/// Asynchronous form with the single in0 argument.
	/// </summary>
	public IAsyncResult BegingetClusterInformation (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getClusterInformation", new object[] { in0 }, callback, asyncState);
	}

	public RemoteClusterInformation EndgetClusterInformation (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteClusterInformation) results[0];
	}

	/// <summary>
	/// The RemoteComment argument is serialized as an encoded object. The reply is deserialized
	/// into a new RemoteComment, so the instance passed in is not updated with anything the server
	/// returns.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addCommentReturn")]
	public RemoteComment addComment (string in0, RemoteComment in1) {
		object[] results = Invoke ("addComment", new object[] { in0, in1 });
		return (RemoteComment) results[0];
	}

	/// <summary>
	/// Serialization of in1 happens inside the protocol call, not in this method, so the object
	/// should not be changed while the call is in flight.
	/// </summary>
	public IAsyncResult BeginaddComment (string in0, RemoteComment in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addComment", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteComment EndaddComment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteComment) results[0];
	}

	/// <summary>
	/// For a bool result the cast unboxes results[0], so the reply must carry a boolean. A null in
	/// that slot would raise NullReferenceException rather than read as false.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeSpaceReturn")]
	public bool removeSpace (string in0, string in1) {
		object[] results = Invoke ("removeSpace", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Two strings, matched to removeSpace's parameters by position.
	/// </summary>
	public IAsyncResult BeginremoveSpace (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeSpace", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// Same unboxing rule as removeSpace: results[0] has to hold a boxed bool.
	/// </summary>
	public bool EndremoveSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends only in0 and returns an array of RemoteSpaceSummary.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpacesReturn")]
	public RemoteSpaceSummary[] getSpaces (string in0) {
		object[] results = Invoke ("getSpaces", new object[] { in0 });
		return (RemoteSpaceSummary[]) results[0];
	}

	/// <summary>
	/// Asynchronous form with the single in0 argument.
	/// </summary>
	public IAsyncResult BegingetSpaces (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpaces", new object[] { in0 }, callback, asyncState);
	}

	public RemoteSpaceSummary[] EndgetSpaces (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpaceSummary[]) results[0];
	}

	/// <summary>
	/// Five arguments, four strings then a bool, packed in that exact order. The bool is encoded as
	/// a boolean, not as a string.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("convertToPersonalSpaceReturn")]
	public bool convertToPersonalSpace (string in0, string in1, string in2, string in3, bool in4) {
		object[] results = Invoke ("convertToPersonalSpace", new object[] { in0, in1, in2, in3, in4 });
		return (bool) results[0];
	}

	/// <summary>
	/// Same five arguments as convertToPersonalSpace, followed by the callback and state, which are
	/// not sent.
	/// </summary>
	public IAsyncResult BeginconvertToPersonalSpace (string in0, string in1, string in2, string in3, bool in4, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("convertToPersonalSpace", new object[] { in0, in1, in2, in3, in4 }, callback, asyncState);
	}

	/// <summary>
	/// Unboxes the bool reply of a convertToPersonalSpace call.
	/// </summary>
	public bool EndconvertToPersonalSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two strings in, an array of RemotePageSummary out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getPagesReturn")]
	public RemotePageSummary[] getPages (string in0, string in1) {
		object[] results = Invoke ("getPages", new object[] { in0, in1 });
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getPages.
	/// </summary>
	public IAsyncResult BegingetPages (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getPages", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemotePageSummary[] EndgetPages (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// Three strings. Because they share one type, the compiler cannot catch two of them swapped,
	/// and the server would receive them under the wrong parameter names.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeGroupReturn")]
	public bool removeGroup (string in0, string in1, string in2) {
		object[] results = Invoke ("removeGroup", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings in the same order as removeGroup.
	/// </summary>
	public IAsyncResult BeginremoveGroup (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeGroup", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// This three-string overload keeps the plain name getPage, and the overload taking a long is
	/// registered as getPage1 below. Both read their result from an element named getPageReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getPageReturn")]
	public RemotePage getPage (string in0, string in1, string in2) {
		object[] results = Invoke ("getPage", new object[] { in0, in1, in2 });
		return (RemotePage) results[0];
	}

	/// <summary>
	/// Uses the name getPage, so BeginInvoke resolves to this three-string overload, not the long
	/// one.
	/// </summary>
	public IAsyncResult BegingetPage (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getPage", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public RemotePage EndgetPage (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePage) results[0];
	}

	/// <summary>
	/// MessageName getPage1 separates this (string, long) overload. It shares its return element
	/// name with the three-string form, so only the invoked name tells the two apart.
	/// </summary>
	[WebMethod (MessageName = "getPage1")]
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getPageReturn")]
	public RemotePage getPage (string in0, long in1) {
		// The string here must stay getPage1. Passing getPage would bind the two values to the
		// three-string overload's metadata instead.
		object[] results = Invoke ("getPage1", new object[] { in0, in1 });
		return (RemotePage) results[0];
	}

	/// <summary>
	/// Begin counterpart named after the MessageName, passing getPage1 so the long overload's
	/// metadata is used.
	/// </summary>
	public IAsyncResult BegingetPage1 (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getPage1", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// Both getPage overloads return RemotePage, so this cast cannot tell which overload started
	/// the call.
	/// </summary>
	public RemotePage EndgetPage1 (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePage) results[0];
	}

	/// <summary>
	/// Two strings in, one RemoteSpaceGroup out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpaceGroupReturn")]
	public RemoteSpaceGroup getSpaceGroup (string in0, string in1) {
		object[] results = Invoke ("getSpaceGroup", new object[] { in0, in1 });
		return (RemoteSpaceGroup) results[0];
	}

	/// <summary>
	/// Asynchronous form of getSpaceGroup.
	/// </summary>
	public IAsyncResult BegingetSpaceGroup (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpaceGroup", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSpaceGroup EndgetSpaceGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpaceGroup) results[0];
	}

	/// <summary>
	/// The name string must match the C# method name exactly, spelling included, because Invoke
	/// finds the metadata by that text.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getDescendentsReturn")]
	public RemotePageSummary[] getDescendents (string in0, long in1) {
		object[] results = Invoke ("getDescendents", new object[] { in0, in1 });
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// Same string-then-long order as getDescendents.
	/// </summary>
	public IAsyncResult BegingetDescendents (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getDescendents", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemotePageSummary[] EndgetDescendents (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// This is the only operation here with no return value. It carries no return SoapElement, and
	/// the array Invoke returns is ignored because it has no return slot to read.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	public void addUser (string in0, RemoteUser in1, string in2) {
		Invoke ("addUser", new object[] { in0, in1, in2 });
	}

	/// <summary>
	/// Three arguments, with the RemoteUser object in the middle, as in addUser.
	/// </summary>
	public IAsyncResult BeginaddUser (string in0, RemoteUser in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addUser", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	/// <summary>
	/// EndInvoke is still required to finish the call and to rethrow any failure, even though no
	/// value comes back.
	/// </summary>
	public void EndaddUser (IAsyncResult asyncResult) {
		EndInvoke (asyncResult);
	}

	/// <summary>
	/// Two strings in, and a bool unboxed from addGroupReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addGroupReturn")]
	public bool addGroup (string in0, string in1) {
		object[] results = Invoke ("addGroup", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addGroup.
	/// </summary>
	public IAsyncResult BeginaddGroup (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addGroup", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndaddGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two strings in, and a bool unboxed from removeUserReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeUserReturn")]
	public bool removeUser (string in0, string in1) {
		object[] results = Invoke ("removeUser", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeUser.
	/// </summary>
	public IAsyncResult BeginremoveUser (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeUser", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndremoveUser (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Same shape as removeUser, but with its own name string and return element.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("deactivateUserReturn")]
	public bool deactivateUser (string in0, string in1) {
		object[] results = Invoke ("deactivateUser", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of deactivateUser.
	/// </summary>
	public IAsyncResult BegindeactivateUser (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("deactivateUser", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EnddeactivateUser (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Same shape as deactivateUser. Only the name string and the return element differ.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("reactivateUserReturn")]
	public bool reactivateUser (string in0, string in1) {
		object[] results = Invoke ("reactivateUser", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of reactivateUser.
	/// </summary>
	public IAsyncResult BeginreactivateUser (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("reactivateUser", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndreactivateUser (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two strings, returning the bool from removeAllPermissionsForGroupReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeAllPermissionsForGroupReturn")]
	public bool removeAllPermissionsForGroup (string in0, string in1) {
		object[] results = Invoke ("removeAllPermissionsForGroup", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeAllPermissionsForGroup.
	/// </summary>
	public IAsyncResult BeginremoveAllPermissionsForGroup (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeAllPermissionsForGroup", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndremoveAllPermissionsForGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends only in0 and returns a string array, which passes through as null if the reply carries
	/// none.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getGroupsReturn")]
	public string[] getGroups (string in0) {
		object[] results = Invoke ("getGroups", new object[] { in0 });
		return (string[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getGroups.
	/// </summary>
	public IAsyncResult BegingetGroups (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getGroups", new object[] { in0 }, callback, asyncState);
	}

	public string[] EndgetGroups (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string[]) results[0];
	}

	/// <summary>
	/// Four arguments of mixed types, string, long, string and int, boxed in that order. The long
	/// and the int keep their own encoded widths.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getAttachmentReturn")]
	public RemoteAttachment getAttachment (string in0, long in1, string in2, int in3) {
		object[] results = Invoke ("getAttachment", new object[] { in0, in1, in2, in3 });
		return (RemoteAttachment) results[0];
	}

	/// <summary>
	/// The argument order must match getAttachment exactly, because BeginInvoke serializes against
	/// that method's parameter list.
	/// </summary>
	public IAsyncResult BegingetAttachment (string in0, long in1, string in2, int in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getAttachment", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	/// <summary>
	/// Casts the reply of a getAttachment call to RemoteAttachment.
	/// </summary>
	public RemoteAttachment EndgetAttachment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteAttachment) results[0];
	}

	/// <summary>
	/// A string and a long in, and an array of RemotePageSummary out, read from getAncestorsReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getAncestorsReturn")]
	public RemotePageSummary[] getAncestors (string in0, long in1) {
		object[] results = Invoke ("getAncestors", new object[] { in0, in1 });
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getAncestors.
	/// </summary>
	public IAsyncResult BegingetAncestors (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getAncestors", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemotePageSummary[] EndgetAncestors (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePageSummary[]) results[0];
	}

	/// <summary>
	/// Returns an array of RemoteAttachment, unlike getAttachment's single value. The two casts are
	/// not interchangeable.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getAttachmentsReturn")]
	public RemoteAttachment[] getAttachments (string in0, long in1) {
		object[] results = Invoke ("getAttachments", new object[] { in0, in1 });
		return (RemoteAttachment[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getAttachments.
	/// </summary>
	public IAsyncResult BegingetAttachments (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getAttachments", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteAttachment[] EndgetAttachments (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteAttachment[]) results[0];
	}

	/// <summary>
	/// Two strings, returning the bool from removeSpaceGroupReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeSpaceGroupReturn")]
	public bool removeSpaceGroup (string in0, string in1) {
		object[] results = Invoke ("removeSpaceGroup", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeSpaceGroup.
	/// </summary>
	public IAsyncResult BeginremoveSpaceGroup (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeSpaceGroup", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndremoveSpaceGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends only in0 and returns an array of RemoteSpaceGroup.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpaceGroupsReturn")]
	public RemoteSpaceGroup[] getSpaceGroups (string in0) {
		object[] results = Invoke ("getSpaceGroups", new object[] { in0 });
		return (RemoteSpaceGroup[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getSpaceGroups.
	/// </summary>
	public IAsyncResult BegingetSpaceGroups (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpaceGroups", new object[] { in0 }, callback, asyncState);
	}

	public RemoteSpaceGroup[] EndgetSpaceGroups (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpaceGroup[]) results[0];
	}

	/// <summary>
	/// Two strings and an int, returning an array of RemoteLabel.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getRelatedLabelsReturn")]
	public RemoteLabel[] getRelatedLabels (string in0, string in1, int in2) {
		object[] results = Invoke ("getRelatedLabels", new object[] { in0, in1, in2 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getRelatedLabels.
	/// </summary>
	public IAsyncResult BegingetRelatedLabels (string in0, string in1, int in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getRelatedLabels", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetRelatedLabels (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Extends getRelatedLabels with one more string before the int, giving four arguments in
	/// total.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getRelatedLabelsInSpaceReturn")]
	public RemoteLabel[] getRelatedLabelsInSpace (string in0, string in1, string in2, int in3) {
		object[] results = Invoke ("getRelatedLabelsInSpace", new object[] { in0, in1, in2, in3 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Four arguments in the same order as getRelatedLabelsInSpace.
	/// </summary>
	public IAsyncResult BegingetRelatedLabelsInSpace (string in0, string in1, string in2, int in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getRelatedLabelsInSpace", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetRelatedLabelsInSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Returns full RemoteSpace objects, not the summary type used by getSpaces, so the cast below
	/// must stay RemoteSpace[].
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpacesContainingContentWithLabelReturn")]
	public RemoteSpace[] getSpacesContainingContentWithLabel (string in0, string in1) {
		object[] results = Invoke ("getSpacesContainingContentWithLabel", new object[] { in0, in1 });
		return (RemoteSpace[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getSpacesContainingContentWithLabel.
	/// </summary>
	public IAsyncResult BegingetSpacesContainingContentWithLabel (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpacesContainingContentWithLabel", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSpace[] EndgetSpacesContainingContentWithLabel (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpace[]) results[0];
	}

	/// <summary>
	/// Two strings and an int, returning an array of RemoteLabel.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getRecentlyUsedLabelsInSpaceReturn")]
	public RemoteLabel[] getRecentlyUsedLabelsInSpace (string in0, string in1, int in2) {
		object[] results = Invoke ("getRecentlyUsedLabelsInSpace", new object[] { in0, in1, in2 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getRecentlyUsedLabelsInSpace.
	/// </summary>
	public IAsyncResult BegingetRecentlyUsedLabelsInSpace (string in0, string in1, int in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getRecentlyUsedLabelsInSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetRecentlyUsedLabelsInSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// A string and an int, read back from getRecentlyUsedLabelsReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getRecentlyUsedLabelsReturn")]
	public RemoteLabel[] getRecentlyUsedLabels (string in0, int in1) {
		object[] results = Invoke ("getRecentlyUsedLabels", new object[] { in0, in1 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getRecentlyUsedLabels.
	/// </summary>
	public IAsyncResult BegingetRecentlyUsedLabels (string in0, int in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getRecentlyUsedLabels", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetRecentlyUsedLabels (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Two strings in, and an array of RemoteSpace out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpacesWithLabelReturn")]
	public RemoteSpace[] getSpacesWithLabel (string in0, string in1) {
		object[] results = Invoke ("getSpacesWithLabel", new object[] { in0, in1 });
		return (RemoteSpace[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getSpacesWithLabel.
	/// </summary>
	public IAsyncResult BegingetSpacesWithLabel (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpacesWithLabel", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSpace[] EndgetSpacesWithLabel (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpace[]) results[0];
	}

	/// <summary>
	/// Five strings sent in order. Since they all share one type, a swap between any two compiles
	/// and is sent under the wrong parameter names.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getLabelsByDetailReturn")]
	public RemoteLabel[] getLabelsByDetail (string in0, string in1, string in2, string in3, string in4) {
		object[] results = Invoke ("getLabelsByDetail", new object[] { in0, in1, in2, in3, in4 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// The five strings are followed by the callback and state, which are not sent.
	/// </summary>
	public IAsyncResult BegingetLabelsByDetail (string in0, string in1, string in2, string in3, string in4, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getLabelsByDetail", new object[] { in0, in1, in2, in3, in4 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetLabelsByDetail (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// A string and an int, returning an array of RemoteLabel.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getMostPopularLabelsReturn")]
	public RemoteLabel[] getMostPopularLabels (string in0, int in1) {
		object[] results = Invoke ("getMostPopularLabels", new object[] { in0, in1 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getMostPopularLabels.
	/// </summary>
	public IAsyncResult BegingetMostPopularLabels (string in0, int in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getMostPopularLabels", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetMostPopularLabels (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Adds a string before the int compared with getMostPopularLabels.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getMostPopularLabelsInSpaceReturn")]
	public RemoteLabel[] getMostPopularLabelsInSpace (string in0, string in1, int in2) {
		object[] results = Invoke ("getMostPopularLabelsInSpace", new object[] { in0, in1, in2 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getMostPopularLabelsInSpace.
	/// </summary>
	public IAsyncResult BegingetMostPopularLabelsInSpace (string in0, string in1, int in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getMostPopularLabelsInSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetMostPopularLabelsInSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// The byte[] in3 travels as base64 text inside the envelope, so the whole content is held in
	/// memory and grows by about a third when encoded: 3 MB of data becomes about 4 MB of text.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addAttachmentReturn")]
	public RemoteAttachment addAttachment (string in0, long in1, RemoteAttachment in2, byte[] in3) {
		object[] results = Invoke ("addAttachment", new object[] { in0, in1, in2, in3 });
		return (RemoteAttachment) results[0];
	}

	/// <summary>
	/// Four arguments, including the long, in the same order as addAttachment.
	/// </summary>
	public IAsyncResult BeginaddAttachment (string in0, long in1, RemoteAttachment in2, byte[] in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addAttachment", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	/// <summary>
	/// The RemoteAttachment returned is a new object from the reply. The in2 argument is not
	/// updated.
	/// </summary>
	public RemoteAttachment EndaddAttachment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteAttachment) results[0];
	}

	/// <summary>
	/// MessageName addAttachment1 separates this three-argument overload, which has no long, from
	/// the four-argument one above.
	/// </summary>
	[WebMethod (MessageName = "addAttachment1")]
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addAttachmentReturn")]
	public RemoteAttachment addAttachment (string in0, RemoteAttachment in1, byte[] in2) {
		// The string must stay addAttachment1 so that the three values bind to this overload's
		// parameters.
		object[] results = Invoke ("addAttachment1", new object[] { in0, in1, in2 });
		return (RemoteAttachment) results[0];
	}

	/// <summary>
	/// Begin counterpart passing addAttachment1.
	/// </summary>
	public IAsyncResult BeginaddAttachment1 (string in0, RemoteAttachment in1, byte[] in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addAttachment1", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	/// <summary>
	/// Both addAttachment overloads return RemoteAttachment, so this cast cannot tell which one
	/// started the call.
	/// </summary>
	public RemoteAttachment EndaddAttachment1 (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteAttachment) results[0];
	}

	/// <summary>
	/// A string and a long in, and an array of RemoteComment out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getCommentsReturn")]
	public RemoteComment[] getComments (string in0, long in1) {
		object[] results = Invoke ("getComments", new object[] { in0, in1 });
		return (RemoteComment[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getComments.
	/// </summary>
	public IAsyncResult BegingetComments (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getComments", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteComment[] EndgetComments (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteComment[]) results[0];
	}

	/// <summary>
	/// A string and a long in, and a bool unboxed from removeCommentReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeCommentReturn")]
	public bool removeComment (string in0, long in1) {
		object[] results = Invoke ("removeComment", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeComment.
	/// </summary>
	public IAsyncResult BeginremoveComment (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeComment", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndremoveComment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Returns an array of RemoteContentPermissionSet, in contrast to the single set from
	/// getContentPermissionSet below.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getContentPermissionSetsReturn")]
	public RemoteContentPermissionSet[] getContentPermissionSets (string in0, long in1) {
		object[] results = Invoke ("getContentPermissionSets", new object[] { in0, in1 });
		return (RemoteContentPermissionSet[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getContentPermissionSets.
	/// </summary>
	public IAsyncResult BegingetContentPermissionSets (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getContentPermissionSets", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteContentPermissionSet[] EndgetContentPermissionSets (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteContentPermissionSet[]) results[0];
	}

	/// <summary>
	/// Four arguments ending in an array of RemoteContentPermission. The array is written element
	/// by element into the request during the call.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("setContentPermissionsReturn")]
	public bool setContentPermissions (string in0, long in1, string in2, RemoteContentPermission[] in3) {
		object[] results = Invoke ("setContentPermissions", new object[] { in0, in1, in2, in3 });
		return (bool) results[0];
	}

	/// <summary>
	/// The array argument is boxed as a single object in the fourth slot, like any other value.
	/// </summary>
	public IAsyncResult BeginsetContentPermissions (string in0, long in1, string in2, RemoteContentPermission[] in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("setContentPermissions", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	/// <summary>
	/// Unboxes the bool reply of setContentPermissions.
	/// </summary>
	public bool EndsetContentPermissions (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// A string, a long and a string, returning a single RemoteContentPermissionSet.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getContentPermissionSetReturn")]
	public RemoteContentPermissionSet getContentPermissionSet (string in0, long in1, string in2) {
		object[] results = Invoke ("getContentPermissionSet", new object[] { in0, in1, in2 });
		return (RemoteContentPermissionSet) results[0];
	}

	/// <summary>
	/// Asynchronous form of getContentPermissionSet.
	/// </summary>
	public IAsyncResult BegingetContentPermissionSet (string in0, long in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getContentPermissionSet", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public RemoteContentPermissionSet EndgetContentPermissionSet (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteContentPermissionSet) results[0];
	}

	/// <summary>
	/// Sends only in0 and unboxes the bool from logoutReturn. This class holds no session state of
	/// its own to clear.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("logoutReturn")]
	public bool logout (string in0) {
		object[] results = Invoke ("logout", new object[] { in0 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of logout.
	/// </summary>
	public IAsyncResult Beginlogout (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("logout", new object[] { in0 }, callback, asyncState);
	}

	public bool Endlogout (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Returns the raw bytes decoded from base64 text, so the entire content is held in memory at
	/// once, about three quarters of the encoded text's length.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getAttachmentDataReturn")]
	public byte[] getAttachmentData (string in0, long in1, string in2, int in3) {
		object[] results = Invoke ("getAttachmentData", new object[] { in0, in1, in2, in3 });
		return (byte[]) results[0];
	}

	/// <summary>
	/// Same four arguments as getAttachmentData, in the same order.
	/// </summary>
	public IAsyncResult BegingetAttachmentData (string in0, long in1, string in2, int in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getAttachmentData", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	/// <summary>
	/// The byte array comes from the reply and belongs to the caller.
	/// </summary>
	public byte[] EndgetAttachmentData (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (byte[]) results[0];
	}

	/// <summary>
	/// Three strings in, one string out, read from exportSpaceReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("exportSpaceReturn")]
	public string exportSpace (string in0, string in1, string in2) {
		object[] results = Invoke ("exportSpace", new object[] { in0, in1, in2 });
		return (string) results[0];
	}

	/// <summary>
	/// Asynchronous form of exportSpace.
	/// </summary>
	public IAsyncResult BeginexportSpace (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("exportSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public string EndexportSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string) results[0];
	}

	/// <summary>
	/// Five arguments with longs in the second and fourth slots and strings elsewhere. Moving
	/// either long would change the encoded types the server receives.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("moveAttachmentReturn")]
	public bool moveAttachment (string in0, long in1, string in2, long in3, string in4) {
		object[] results = Invoke ("moveAttachment", new object[] { in0, in1, in2, in3, in4 });
		return (bool) results[0];
	}

	/// <summary>
	/// Same five arguments as moveAttachment, in the same order.
	/// </summary>
	public IAsyncResult BeginmoveAttachment (string in0, long in1, string in2, long in3, string in4, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("moveAttachment", new object[] { in0, in1, in2, in3, in4 }, callback, asyncState);
	}

	/// <summary>
	/// Unboxes the bool reply of moveAttachment.
	/// </summary>
	public bool EndmoveAttachment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// A string, a long and a string, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeAttachmentReturn")]
	public bool removeAttachment (string in0, long in1, string in2) {
		object[] results = Invoke ("removeAttachment", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeAttachment.
	/// </summary>
	public IAsyncResult BeginremoveAttachment (string in0, long in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeAttachment", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveAttachment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two strings in, and a bool unboxed from hasUserReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("hasUserReturn")]
	public bool hasUser (string in0, string in1) {
		object[] results = Invoke ("hasUser", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of hasUser.
	/// </summary>
	public IAsyncResult BeginhasUser (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("hasUser", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndhasUser (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends a RemoteSpace and returns a separate RemoteSpace built from the reply. The argument
	/// object is not modified.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addSpaceReturn")]
	public RemoteSpace addSpace (string in0, RemoteSpace in1) {
		object[] results = Invoke ("addSpace", new object[] { in0, in1 });
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// Asynchronous form of addSpace.
	/// </summary>
	public IAsyncResult BeginaddSpace (string in0, RemoteSpace in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addSpace", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSpace EndaddSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// A string and a bool, returning a string array.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getActiveUsersReturn")]
	public string[] getActiveUsers (string in0, bool in1) {
		object[] results = Invoke ("getActiveUsers", new object[] { in0, in1 });
		return (string[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getActiveUsers.
	/// </summary>
	public IAsyncResult BegingetActiveUsers (string in0, bool in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getActiveUsers", new object[] { in0, in1 }, callback, asyncState);
	}

	public string[] EndgetActiveUsers (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string[]) results[0];
	}

	/// <summary>
	/// Like addComment, the edited RemoteComment comes back as a new object, leaving in1 untouched.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("editCommentReturn")]
	public RemoteComment editComment (string in0, RemoteComment in1) {
		object[] results = Invoke ("editComment", new object[] { in0, in1 });
		return (RemoteComment) results[0];
	}

	/// <summary>
	/// Asynchronous form of editComment.
	/// </summary>
	public IAsyncResult BegineditComment (string in0, RemoteComment in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("editComment", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteComment EndeditComment (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteComment) results[0];
	}

	/// <summary>
	/// A string and a long, returning an array of RemotePageHistory.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getPageHistoryReturn")]
	public RemotePageHistory[] getPageHistory (string in0, long in1) {
		object[] results = Invoke ("getPageHistory", new object[] { in0, in1 });
		return (RemotePageHistory[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getPageHistory.
	/// </summary>
	public IAsyncResult BegingetPageHistory (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getPageHistory", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemotePageHistory[] EndgetPageHistory (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePageHistory[]) results[0];
	}

	/// <summary>
	/// A string and a long in, and a bool unboxed from removePageReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removePageReturn")]
	public bool removePage (string in0, long in1) {
		object[] results = Invoke ("removePage", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removePage.
	/// </summary>
	public IAsyncResult BeginremovePage (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removePage", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndremovePage (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Four-argument overload under the plain name renderContent, with the long in third place.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("renderContentReturn")]
	public string renderContent (string in0, string in1, long in2, string in3) {
		object[] results = Invoke ("renderContent", new object[] { in0, in1, in2, in3 });
		return (string) results[0];
	}

	/// <summary>
	/// Uses renderContent, so BeginInvoke binds to the four-parameter overload.
	/// </summary>
	public IAsyncResult BeginrenderContent (string in0, string in1, long in2, string in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("renderContent", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	public string EndrenderContent (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string) results[0];
	}

	/// <summary>
	/// MessageName renderContent1 separates this overload, which adds a Map as the fifth argument.
	/// </summary>
	[WebMethod (MessageName = "renderContent1")]
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("renderContentReturn")]
	public string renderContent (string in0, string in1, long in2, string in3, Map in4) {
		// The name string must stay renderContent1 to reach this overload's metadata.
		object[] results = Invoke ("renderContent1", new object[] { in0, in1, in2, in3, in4 });
		return (string) results[0];
	}

	/// <summary>
	/// Begin counterpart passing renderContent1 with all five arguments.
	/// </summary>
	public IAsyncResult BeginrenderContent1 (string in0, string in1, long in2, string in3, Map in4, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("renderContent1", new object[] { in0, in1, in2, in3, in4 }, callback, asyncState);
	}

	/// <summary>
	/// Both renderContent overloads return a string, so the cast cannot tell which overload started
	/// the call.
	/// </summary>
	public string EndrenderContent1 (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string) results[0];
	}

	/// <summary>
	/// Sends a RemotePage and returns the page the server sends back as a new object. Callers that
	/// need the server's values must use the returned page, not in1.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("storePageReturn")]
	public RemotePage storePage (string in0, RemotePage in1) {
		object[] results = Invoke ("storePage", new object[] { in0, in1 });
		return (RemotePage) results[0];
	}

	/// <summary>
	/// Asynchronous form of storePage.
	/// </summary>
	public IAsyncResult BeginstorePage (string in0, RemotePage in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("storePage", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemotePage EndstorePage (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePage) results[0];
	}

	/// <summary>
	/// Two strings in, and an array of RemoteSpaceSummary out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpacesInGroupReturn")]
	public RemoteSpaceSummary[] getSpacesInGroup (string in0, string in1) {
		object[] results = Invoke ("getSpacesInGroup", new object[] { in0, in1 });
		return (RemoteSpaceSummary[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getSpacesInGroup.
	/// </summary>
	public IAsyncResult BegingetSpacesInGroup (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpacesInGroup", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSpaceSummary[] EndgetSpacesInGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpaceSummary[]) results[0];
	}

	/// <summary>
	/// Like storePage, returns a fresh RemoteSpace from the reply rather than updating in1.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("storeSpaceReturn")]
	public RemoteSpace storeSpace (string in0, RemoteSpace in1) {
		object[] results = Invoke ("storeSpace", new object[] { in0, in1 });
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// Asynchronous form of storeSpace.
	/// </summary>
	public IAsyncResult BeginstoreSpace (string in0, RemoteSpace in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("storeSpace", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSpace EndstoreSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// Sends a RemoteSpaceGroup and returns a new one read from addSpaceGroupReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addSpaceGroupReturn")]
	public RemoteSpaceGroup addSpaceGroup (string in0, RemoteSpaceGroup in1) {
		object[] results = Invoke ("addSpaceGroup", new object[] { in0, in1 });
		return (RemoteSpaceGroup) results[0];
	}

	/// <summary>
	/// Asynchronous form of addSpaceGroup.
	/// </summary>
	public IAsyncResult BeginaddSpaceGroup (string in0, RemoteSpaceGroup in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addSpaceGroup", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSpaceGroup EndaddSpaceGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpaceGroup) results[0];
	}

	/// <summary>
	/// Three arguments with the RemoteSpace in the middle, returning a RemoteSpace.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addPersonalSpaceReturn")]
	public RemoteSpace addPersonalSpace (string in0, RemoteSpace in1, string in2) {
		object[] results = Invoke ("addPersonalSpace", new object[] { in0, in1, in2 });
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// Asynchronous form of addPersonalSpace.
	/// </summary>
	public IAsyncResult BeginaddPersonalSpace (string in0, RemoteSpace in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addPersonalSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public RemoteSpace EndaddPersonalSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSpace) results[0];
	}

	/// <summary>
	/// Sends only in0 and returns a string array.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getSpaceLevelPermissionsReturn")]
	public string[] getSpaceLevelPermissions (string in0) {
		object[] results = Invoke ("getSpaceLevelPermissions", new object[] { in0 });
		return (string[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getSpaceLevelPermissions.
	/// </summary>
	public IAsyncResult BegingetSpaceLevelPermissions (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getSpaceLevelPermissions", new object[] { in0 }, callback, asyncState);
	}

	public string[] EndgetSpaceLevelPermissions (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string[]) results[0];
	}

	/// <summary>
	/// Four strings. As with every all-string signature here, their order is checked only by the
	/// position of the values in the array.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addPermissionToSpaceReturn")]
	public bool addPermissionToSpace (string in0, string in1, string in2, string in3) {
		object[] results = Invoke ("addPermissionToSpace", new object[] { in0, in1, in2, in3 });
		return (bool) results[0];
	}

	/// <summary>
	/// Four strings in the same order as addPermissionToSpace.
	/// </summary>
	public IAsyncResult BeginaddPermissionToSpace (string in0, string in1, string in2, string in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addPermissionToSpace", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	public bool EndaddPermissionToSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Takes a string array as its second argument, unlike addGlobalPermission below, which takes a
	/// single string in that place.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addGlobalPermissionsReturn")]
	public bool addGlobalPermissions (string in0, string[] in1, string in2) {
		object[] results = Invoke ("addGlobalPermissions", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addGlobalPermissions.
	/// </summary>
	public IAsyncResult BeginaddGlobalPermissions (string in0, string[] in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addGlobalPermissions", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddGlobalPermissions (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addGlobalPermissionReturn")]
	public bool addGlobalPermission (string in0, string in1, string in2) {
		object[] results = Invoke ("addGlobalPermission", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addGlobalPermission.
	/// </summary>
	public IAsyncResult BeginaddGlobalPermission (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addGlobalPermission", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddGlobalPermission (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends only in0 and unboxes a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addAnonymousUsePermissionReturn")]
	public bool addAnonymousUsePermission (string in0) {
		object[] results = Invoke ("addAnonymousUsePermission", new object[] { in0 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addAnonymousUsePermission.
	/// </summary>
	public IAsyncResult BeginaddAnonymousUsePermission (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addAnonymousUsePermission", new object[] { in0 }, callback, asyncState);
	}

	public bool EndaddAnonymousUsePermission (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, returning the bool from removeGlobalPermissionReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeGlobalPermissionReturn")]
	public bool removeGlobalPermission (string in0, string in1, string in2) {
		object[] results = Invoke ("removeGlobalPermission", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeGlobalPermission.
	/// </summary>
	public IAsyncResult BeginremoveGlobalPermission (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeGlobalPermission", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveGlobalPermission (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// A string array in second place, followed by two strings.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addPermissionsToSpaceReturn")]
	public bool addPermissionsToSpace (string in0, string[] in1, string in2, string in3) {
		object[] results = Invoke ("addPermissionsToSpace", new object[] { in0, in1, in2, in3 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addPermissionsToSpace.
	/// </summary>
	public IAsyncResult BeginaddPermissionsToSpace (string in0, string[] in1, string in2, string in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addPermissionsToSpace", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	public bool EndaddPermissionsToSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Four strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removePermissionFromSpaceReturn")]
	public bool removePermissionFromSpace (string in0, string in1, string in2, string in3) {
		object[] results = Invoke ("removePermissionFromSpace", new object[] { in0, in1, in2, in3 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removePermissionFromSpace.
	/// </summary>
	public IAsyncResult BeginremovePermissionFromSpace (string in0, string in1, string in2, string in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removePermissionFromSpace", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	public bool EndremovePermissionFromSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends a RemoteUser but returns only a bool, so no updated user object comes back.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("editUserReturn")]
	public bool editUser (string in0, RemoteUser in1) {
		object[] results = Invoke ("editUser", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of editUser.
	/// </summary>
	public IAsyncResult BegineditUser (string in0, RemoteUser in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("editUser", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndeditUser (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two strings in, and a string array out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getUserGroupsReturn")]
	public string[] getUserGroups (string in0, string in1) {
		object[] results = Invoke ("getUserGroups", new object[] { in0, in1 });
		return (string[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getUserGroups.
	/// </summary>
	public IAsyncResult BegingetUserGroups (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getUserGroups", new object[] { in0, in1 }, callback, asyncState);
	}

	public string[] EndgetUserGroups (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string[]) results[0];
	}

	/// <summary>
	/// Three strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addUserToGroupReturn")]
	public bool addUserToGroup (string in0, string in1, string in2) {
		object[] results = Invoke ("addUserToGroup", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addUserToGroup.
	/// </summary>
	public IAsyncResult BeginaddUserToGroup (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addUserToGroup", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddUserToGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, in the same layout as addUserToGroup.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeUserFromGroupReturn")]
	public bool removeUserFromGroup (string in0, string in1, string in2) {
		object[] results = Invoke ("removeUserFromGroup", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeUserFromGroup.
	/// </summary>
	public IAsyncResult BeginremoveUserFromGroup (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeUserFromGroup", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveUserFromGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, sent as encoded text inside the envelope like every other string argument.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("changeMyPasswordReturn")]
	public bool changeMyPassword (string in0, string in1, string in2) {
		object[] results = Invoke ("changeMyPassword", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of changeMyPassword.
	/// </summary>
	public IAsyncResult BeginchangeMyPassword (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("changeMyPassword", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndchangeMyPassword (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("changeUserPasswordReturn")]
	public bool changeUserPassword (string in0, string in1, string in2) {
		object[] results = Invoke ("changeUserPassword", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of changeUserPassword.
	/// </summary>
	public IAsyncResult BeginchangeUserPassword (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("changeUserPassword", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndchangeUserPassword (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends a RemoteUserInformation object and returns only a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("setUserInformationReturn")]
	public bool setUserInformation (string in0, RemoteUserInformation in1) {
		object[] results = Invoke ("setUserInformation", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of setUserInformation.
	/// </summary>
	public IAsyncResult BeginsetUserInformation (string in0, RemoteUserInformation in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("setUserInformation", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndsetUserInformation (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two strings in, and a RemoteUserInformation built from the reply.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getUserInformationReturn")]
	public RemoteUserInformation getUserInformation (string in0, string in1) {
		object[] results = Invoke ("getUserInformation", new object[] { in0, in1 });
		return (RemoteUserInformation) results[0];
	}

	/// <summary>
	/// Asynchronous form of getUserInformation.
	/// </summary>
	public IAsyncResult BegingetUserInformation (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getUserInformation", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteUserInformation EndgetUserInformation (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteUserInformation) results[0];
	}

	/// <summary>
	/// Two strings in, and a bool unboxed from hasGroupReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("hasGroupReturn")]
	public bool hasGroup (string in0, string in1) {
		object[] results = Invoke ("hasGroup", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of hasGroup.
	/// </summary>
	public IAsyncResult BeginhasGroup (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("hasGroup", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndhasGroup (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Four strings, then a byte[] sent as base64 text, so its encoded size is about four thirds of
	/// the raw length.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addProfilePictureReturn")]
	public bool addProfilePicture (string in0, string in1, string in2, string in3, byte[] in4) {
		object[] results = Invoke ("addProfilePicture", new object[] { in0, in1, in2, in3, in4 });
		return (bool) results[0];
	}

	/// <summary>
	/// Same five arguments as addProfilePicture, including the byte array in last place.
	/// </summary>
	public IAsyncResult BeginaddProfilePicture (string in0, string in1, string in2, string in3, byte[] in4, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addProfilePicture", new object[] { in0, in1, in2, in3, in4 }, callback, asyncState);
	}

	/// <summary>
	/// Unboxes the bool reply of addProfilePicture.
	/// </summary>
	public bool EndaddProfilePicture (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Four arguments with the int in third place. It is encoded as a 32-bit integer between the
	/// two strings around it.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getBlogEntryByDayAndTitleReturn")]
	public RemoteBlogEntry getBlogEntryByDayAndTitle (string in0, string in1, int in2, string in3) {
		object[] results = Invoke ("getBlogEntryByDayAndTitle", new object[] { in0, in1, in2, in3 });
		return (RemoteBlogEntry) results[0];
	}

	/// <summary>
	/// Asynchronous form of getBlogEntryByDayAndTitle.
	/// </summary>
	public IAsyncResult BegingetBlogEntryByDayAndTitle (string in0, string in1, int in2, string in3, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getBlogEntryByDayAndTitle", new object[] { in0, in1, in2, in3 }, callback, asyncState);
	}

	public RemoteBlogEntry EndgetBlogEntryByDayAndTitle (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteBlogEntry) results[0];
	}

	/// <summary>
	/// A string and a long, returning a single RemoteBlogEntry.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getBlogEntryReturn")]
	public RemoteBlogEntry getBlogEntry (string in0, long in1) {
		object[] results = Invoke ("getBlogEntry", new object[] { in0, in1 });
		return (RemoteBlogEntry) results[0];
	}

	/// <summary>
	/// Asynchronous form of getBlogEntry.
	/// </summary>
	public IAsyncResult BegingetBlogEntry (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getBlogEntry", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteBlogEntry EndgetBlogEntry (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteBlogEntry) results[0];
	}

	/// <summary>
	/// Two strings in, and an array of RemoteBlogEntrySummary out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getBlogEntriesReturn")]
	public RemoteBlogEntrySummary[] getBlogEntries (string in0, string in1) {
		object[] results = Invoke ("getBlogEntries", new object[] { in0, in1 });
		return (RemoteBlogEntrySummary[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getBlogEntries.
	/// </summary>
	public IAsyncResult BegingetBlogEntries (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getBlogEntries", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteBlogEntrySummary[] EndgetBlogEntries (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteBlogEntrySummary[]) results[0];
	}

	/// <summary>
	/// Returns a new RemoteBlogEntry from the reply. The entry passed in is left as it was.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("storeBlogEntryReturn")]
	public RemoteBlogEntry storeBlogEntry (string in0, RemoteBlogEntry in1) {
		object[] results = Invoke ("storeBlogEntry", new object[] { in0, in1 });
		return (RemoteBlogEntry) results[0];
	}

	/// <summary>
	/// Asynchronous form of storeBlogEntry.
	/// </summary>
	public IAsyncResult BeginstoreBlogEntry (string in0, RemoteBlogEntry in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("storeBlogEntry", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteBlogEntry EndstoreBlogEntry (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteBlogEntry) results[0];
	}

	/// <summary>
	/// A string and a bool, returning a string.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("exportSiteReturn")]
	public string exportSite (string in0, bool in1) {
		object[] results = Invoke ("exportSite", new object[] { in0, in1 });
		return (string) results[0];
	}

	/// <summary>
	/// Asynchronous form of exportSite.
	/// </summary>
	public IAsyncResult BeginexportSite (string in0, bool in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("exportSite", new object[] { in0, in1 }, callback, asyncState);
	}

	public string EndexportSite (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string) results[0];
	}

	/// <summary>
	/// Sends only in0 and unboxes a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("flushIndexQueueReturn")]
	public bool flushIndexQueue (string in0) {
		object[] results = Invoke ("flushIndexQueue", new object[] { in0 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of flushIndexQueue.
	/// </summary>
	public IAsyncResult BeginflushIndexQueue (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("flushIndexQueue", new object[] { in0 }, callback, asyncState);
	}

	public bool EndflushIndexQueue (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Same shape as flushIndexQueue, with its own name string.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("clearIndexQueueReturn")]
	public bool clearIndexQueue (string in0) {
		object[] results = Invoke ("clearIndexQueue", new object[] { in0 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of clearIndexQueue.
	/// </summary>
	public IAsyncResult BeginclearIndexQueue (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("clearIndexQueue", new object[] { in0 }, callback, asyncState);
	}

	public bool EndclearIndexQueue (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends only in0 and returns an array of RemoteNodeStatus, one of the types registered by
	/// SoapInclude on the class.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getClusterNodeStatusesReturn")]
	public RemoteNodeStatus[] getClusterNodeStatuses (string in0) {
		object[] results = Invoke ("getClusterNodeStatuses", new object[] { in0 });
		return (RemoteNodeStatus[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getClusterNodeStatuses.
	/// </summary>
	public IAsyncResult BegingetClusterNodeStatuses (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getClusterNodeStatuses", new object[] { in0 }, callback, asyncState);
	}

	public RemoteNodeStatus[] EndgetClusterNodeStatuses (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteNodeStatus[]) results[0];
	}

	/// <summary>
	/// The byte[] argument is base64-encoded into the request, so the full payload must fit in
	/// memory for the call.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("importSpaceReturn")]
	public bool importSpace (string in0, byte[] in1) {
		object[] results = Invoke ("importSpace", new object[] { in0, in1 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of importSpace.
	/// </summary>
	public IAsyncResult BeginimportSpace (string in0, byte[] in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("importSpace", new object[] { in0, in1 }, callback, asyncState);
	}

	public bool EndimportSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// A string and a long, returning an array of RemoteLabel.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getLabelsByIdReturn")]
	public RemoteLabel[] getLabelsById (string in0, long in1) {
		object[] results = Invoke ("getLabelsById", new object[] { in0, in1 });
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getLabelsById.
	/// </summary>
	public IAsyncResult BegingetLabelsById (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getLabelsById", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteLabel[] EndgetLabelsById (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteLabel[]) results[0];
	}

	/// <summary>
	/// Returns an array of RemoteSearchResult, the same type as search, read from
	/// getLabelContentByIdReturn.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getLabelContentByIdReturn")]
	public RemoteSearchResult[] getLabelContentById (string in0, long in1) {
		object[] results = Invoke ("getLabelContentById", new object[] { in0, in1 });
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getLabelContentById.
	/// </summary>
	public IAsyncResult BegingetLabelContentById (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getLabelContentById", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSearchResult[] EndgetLabelContentById (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Two strings in, and an array of RemoteSearchResult out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getLabelContentByNameReturn")]
	public RemoteSearchResult[] getLabelContentByName (string in0, string in1) {
		object[] results = Invoke ("getLabelContentByName", new object[] { in0, in1 });
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getLabelContentByName.
	/// </summary>
	public IAsyncResult BegingetLabelContentByName (string in0, string in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getLabelContentByName", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSearchResult[] EndgetLabelContentByName (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Sends a RemoteLabel object in second place and returns an array of RemoteSearchResult.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getLabelContentByObjectReturn")]
	public RemoteSearchResult[] getLabelContentByObject (string in0, RemoteLabel in1) {
		object[] results = Invoke ("getLabelContentByObject", new object[] { in0, in1 });
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getLabelContentByObject.
	/// </summary>
	public IAsyncResult BegingetLabelContentByObject (string in0, RemoteLabel in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getLabelContentByObject", new object[] { in0, in1 }, callback, asyncState);
	}

	public RemoteSearchResult[] EndgetLabelContentByObject (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemoteSearchResult[]) results[0];
	}

	/// <summary>
	/// A string, a string and a long, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addLabelByNameReturn")]
	public bool addLabelByName (string in0, string in1, long in2) {
		object[] results = Invoke ("addLabelByName", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addLabelByName.
	/// </summary>
	public IAsyncResult BeginaddLabelByName (string in0, string in1, long in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addLabelByName", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddLabelByName (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two longs follow in0. They share a type, so swapping them compiles and is sent silently
	/// under each other's names.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addLabelByIdReturn")]
	public bool addLabelById (string in0, long in1, long in2) {
		object[] results = Invoke ("addLabelById", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addLabelById, with both longs in the same order.
	/// </summary>
	public IAsyncResult BeginaddLabelById (string in0, long in1, long in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addLabelById", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddLabelById (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends a RemoteLabel object and a long, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addLabelByObjectReturn")]
	public bool addLabelByObject (string in0, RemoteLabel in1, long in2) {
		object[] results = Invoke ("addLabelByObject", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addLabelByObject.
	/// </summary>
	public IAsyncResult BeginaddLabelByObject (string in0, RemoteLabel in1, long in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addLabelByObject", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddLabelByObject (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addLabelByNameToSpaceReturn")]
	public bool addLabelByNameToSpace (string in0, string in1, string in2) {
		object[] results = Invoke ("addLabelByNameToSpace", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addLabelByNameToSpace.
	/// </summary>
	public IAsyncResult BeginaddLabelByNameToSpace (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addLabelByNameToSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddLabelByNameToSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Mirrors addLabelByName's argument layout under its own name string.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeLabelByNameReturn")]
	public bool removeLabelByName (string in0, string in1, long in2) {
		object[] results = Invoke ("removeLabelByName", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeLabelByName.
	/// </summary>
	public IAsyncResult BeginremoveLabelByName (string in0, string in1, long in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeLabelByName", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveLabelByName (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Two longs after in0, with the same swap caveat as addLabelById.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeLabelByIdReturn")]
	public bool removeLabelById (string in0, long in1, long in2) {
		object[] results = Invoke ("removeLabelById", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeLabelById.
	/// </summary>
	public IAsyncResult BeginremoveLabelById (string in0, long in1, long in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeLabelById", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveLabelById (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Sends a RemoteLabel object and a long, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeLabelByObjectReturn")]
	public bool removeLabelByObject (string in0, RemoteLabel in1, long in2) {
		object[] results = Invoke ("removeLabelByObject", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeLabelByObject.
	/// </summary>
	public IAsyncResult BeginremoveLabelByObject (string in0, RemoteLabel in1, long in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeLabelByObject", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveLabelByObject (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeLabelByNameFromSpaceReturn")]
	public bool removeLabelByNameFromSpace (string in0, string in1, string in2) {
		object[] results = Invoke ("removeLabelByNameFromSpace", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeLabelByNameFromSpace.
	/// </summary>
	public IAsyncResult BeginremoveLabelByNameFromSpace (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeLabelByNameFromSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveLabelByNameFromSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings in, and a string array out.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getPermissionsForUserReturn")]
	public string[] getPermissionsForUser (string in0, string in1, string in2) {
		object[] results = Invoke ("getPermissionsForUser", new object[] { in0, in1, in2 });
		return (string[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getPermissionsForUser.
	/// </summary>
	public IAsyncResult BegingetPermissionsForUser (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getPermissionsForUser", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public string[] EndgetPermissionsForUser (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (string[]) results[0];
	}

	/// <summary>
	/// Sends only in0 and unboxes a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeAnonymousUsePermissionReturn")]
	public bool removeAnonymousUsePermission (string in0) {
		object[] results = Invoke ("removeAnonymousUsePermission", new object[] { in0 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeAnonymousUsePermission.
	/// </summary>
	public IAsyncResult BeginremoveAnonymousUsePermission (string in0, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeAnonymousUsePermission", new object[] { in0 }, callback, asyncState);
	}

	public bool EndremoveAnonymousUsePermission (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addAnonymousPermissionToSpaceReturn")]
	public bool addAnonymousPermissionToSpace (string in0, string in1, string in2) {
		object[] results = Invoke ("addAnonymousPermissionToSpace", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addAnonymousPermissionToSpace.
	/// </summary>
	public IAsyncResult BeginaddAnonymousPermissionToSpace (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addAnonymousPermissionToSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddAnonymousPermissionToSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// A string array in second place, followed by one string.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("addAnonymousPermissionsToSpaceReturn")]
	public bool addAnonymousPermissionsToSpace (string in0, string[] in1, string in2) {
		object[] results = Invoke ("addAnonymousPermissionsToSpace", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of addAnonymousPermissionsToSpace.
	/// </summary>
	public IAsyncResult BeginaddAnonymousPermissionsToSpace (string in0, string[] in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("addAnonymousPermissionsToSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndaddAnonymousPermissionsToSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// Three strings, returning a bool.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("removeAnonymousPermissionFromSpaceReturn")]
	public bool removeAnonymousPermissionFromSpace (string in0, string in1, string in2) {
		object[] results = Invoke ("removeAnonymousPermissionFromSpace", new object[] { in0, in1, in2 });
		return (bool) results[0];
	}

	/// <summary>
	/// Asynchronous form of removeAnonymousPermissionFromSpace.
	/// </summary>
	public IAsyncResult BeginremoveAnonymousPermissionFromSpace (string in0, string in1, string in2, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("removeAnonymousPermissionFromSpace", new object[] { in0, in1, in2 }, callback, asyncState);
	}

	public bool EndremoveAnonymousPermissionFromSpace (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (bool) results[0];
	}

	/// <summary>
	/// A string and a long in, and an array of RemotePermission out. RemotePermission is also
	/// listed in SoapInclude on the class.
	/// </summary>
	[SoapRpcMethod ("", RequestNamespace = RequestNs, ResponseNamespace = ResponseNs)]
	[return: SoapElement ("getPagePermissionsReturn")]
	public RemotePermission[] getPagePermissions (string in0, long in1) {
		object[] results = Invoke ("getPagePermissions", new object[] { in0, in1 });
		return (RemotePermission[]) results[0];
	}

	/// <summary>
	/// Asynchronous form of getPagePermissions.
	/// </summary>
	public IAsyncResult BegingetPagePermissions (string in0, long in1, AsyncCallback callback, object asyncState) {
		return BeginInvoke ("getPagePermissions", new object[] { in0, in1 }, callback, asyncState);
	}

	/// <summary>
	/// Casts the reply to RemotePermission[]. An IAsyncResult from any other operation would fail
	/// this cast, unless that operation also returns this array type.
	/// </summary>
	public RemotePermission[] EndgetPagePermissions (IAsyncResult asyncResult) {
		object[] results = EndInvoke (asyncResult);
		return (RemotePermission[]) results[0];
	}
}
