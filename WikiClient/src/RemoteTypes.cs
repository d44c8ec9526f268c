/*
 * Declares the data classes that the SOAP client serializes; nothing here talks to the server
 * itself. Page and blog types share AbstractRemotePageSummary for id, space, title, url and
 * permissions and then extend it in two chains: page summary, then full page, and blog summary,
 * then full entry. Spaces follow the same summary-then-full pattern. Map is the only class with
 * behaviour, a flat array of MapItem pairs with a lookup. Every data class takes its XML namespace
 * from RemoteTypesNs.Value, so changing that one constant renames all of them on the wire at once.
 */
using System;
using System.Xml.Serialization;

// SOAP-encoded data types exchanged by ConfluenceSoapServiceService. Public fields only; every
// type lives in the one namespace below, which client and server share through these classes.

static class RemoteTypesNs {
	/// <summary>
	/// Used as the SOAP type namespace, this value is part of every type's XML name; two sides
	/// built with different values would not recognise each other's types.
	/// </summary>
	public const string Value = "urn:wiki-client:types";
}

/// <summary>Key/value pairs, as passed to search1 and renderContent1.</summary>
[SoapType (Namespace = RemoteTypesNs.Value)]
public class Map {
	/// <summary>
	/// Null after the parameterless constructor, and also when no items were received; Get allows
	/// for that.
	/// </summary>
	public MapItem[] item;

	/// <summary>
	/// XmlSerializer needs a parameterless constructor to create a Map while reading a message.
	/// </summary>
	public Map () { }

	/// <summary>Builds a map from alternating keys and values.</summary>
	public Map (params string[] pairs) {
		// An odd number of strings drops the last key: Map("a", "1", "b") gives one item, a=1. No
		// arguments give an empty array rather than null.
		item = new MapItem[pairs.Length / 2];
		for (int i = 0; i < item.Length; i++)
			item[i] = new MapItem { key = pairs[2 * i], value = pairs[2 * i + 1] };
	}

	/// <summary>Value for key, or null.</summary>
	public string Get (string key) {
		// The scan runs in array order, so with duplicate keys the first one wins: items (k, 1)
		// and (k, 2) give 1. Null entries in the array are skipped.
		if (item != null)
			foreach (MapItem i in item)
				if (i != null && i.key == key)
					return i.value;
		// Null means either no such key or a key whose value is null, and callers cannot tell
		// these apart.
		return null;
	}
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class MapItem {
	public string key;
	public string value;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class AbstractRemotePageSummary {
	/// <summary>
	/// Value-type fields such as this id are always serialized, so an object built without one,
	/// like a new page, still sends 0.
	/// </summary>
	public long id;
	public string space;
	public string title;
	public string url;
	public int permissions;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemotePageSummary : AbstractRemotePageSummary {
	public long parentId;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemotePage : RemotePageSummary {
	public string content;
	public int version;
	public bool current;
	public bool homePage;
	public string creator;
	public string modifier;
	/// <summary>
	/// created and modified are non-nullable DateTime, so an unset value is DateTime.MinValue
	/// rather than absent.
	/// </summary>
	public DateTime created;
	public DateTime modified;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteBlogEntrySummary : AbstractRemotePageSummary {
	public string author;
	public DateTime publishDate;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteBlogEntry : RemoteBlogEntrySummary {
	public string content;
	public int version;
}

/// <summary>One earlier version of a page.</summary>
[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemotePageHistory {
	public long id;
	public int version;
	public string modifier;
	public DateTime modified;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteSpaceSummary {
	public string key;
	public string name;
	public string type;
	public string url;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteSpace : RemoteSpaceSummary {
	public string description;
	/// <summary>
	/// Here homePage is a long, while RemotePage.homePage is a bool, so the same field name has
	/// different types in the two classes.
	/// </summary>
	public long homePage;
	public string spaceGroup;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteSpaceGroup {
	public string key;
	public string name;
	public string description;
	public string creatorName;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteComment {
	public long id;
	public long pageId;
	public long parentId;
	public string title;
	public string content;
	public string url;
	public string creator;
	public DateTime created;
	public DateTime modified;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteAttachment {
	public long id;
	public long pageId;
	public string fileName;
	public string title;
	public string contentType;
	public string comment;
	public long fileSize;
	public string url;
	public string creator;
	public DateTime created;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteLabel {
	public long id;
	public string name;
	public string owner;
	public string nameSpace;
}

/// <summary>A restriction on a page: lock type and who holds it.</summary>
[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemotePermission {
	public string lockType;
	public string lockedBy;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteContentPermission {
	public string type;
	public string userName;
	public string groupName;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteContentPermissionSet {
	public string type;
	/// <summary>
	/// May be null when a set is received with no permission entries, so readers should check
	/// before iterating.
	/// </summary>
	public RemoteContentPermission[] contentPermissions;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteSearchResult {
	public long id;
	public string type;
	public string title;
	public string url;
	public string excerpt;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteServerInfo {
	public int majorVersion;
	public int minorVersion;
	public int patchLevel;
	public string buildId;
	public string baseUrl;
	public bool developmentBuild;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteClusterInformation {
	public bool isRunning;
	public string name;
	public int memberCount;
	public string description;
	public string multicastAddress;
	public string multicastPort;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteNodeStatus {
	public int nodeId;
	public string status;
	/// <summary>
	/// Node properties use the same Map type, so they are read with Map.Get like any other
	/// key/value list.
	/// </summary>
	public Map props;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteUser {
	public string name;
	public string fullname;
	public string email;
	public string url;
}

[SoapType (Namespace = RemoteTypesNs.Value)]
public class RemoteUserInformation {
	public long id;
	public string username;
	public string content;
	public string creatorName;
	public string lastModifierName;
	public DateTime creationDate;
	public DateTime lastModificationDate;
	public int version;
}
