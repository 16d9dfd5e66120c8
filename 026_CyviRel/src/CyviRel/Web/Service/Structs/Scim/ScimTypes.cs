using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyviRel.Web.Service.Structs.Scim
{
	/// <summary>A resource's SCIM metadata: its type and location.</summary>
	public class ScimMetadata
	{
		public enum ResourceType
		{
			User,
			Group,
			Schema,
		}

		public string resourceType;
		public string location;

		public ScimMetadata()
		{
		}

		/// <summary>The location of the user or group by ID, of a schema by name.</summary>
		public ScimMetadata(string host, ResourceType type, int id, string name)
		{
			resourceType = type.ToString();
			location = type == ResourceType.Schema
				? $"https://{host}/REST/scim/Schemas/urn:ietf:params:scim:schemas:core:2.0:{name}"
				: $"https://{host}/REST/scim/{type}s/{id}";
		}
	}

	/// <summary>A SCIM error message.</summary>
	public class ScimError
	{
		public string[] schemas = { "urn:ietf:params:scim:api:messages:2.0:Error" };
		public string status;
		public string detail;
		public string scimType;

		public ScimError(string status, string detail, string scimType)
		{
			this.status = status;
			this.detail = detail;
			this.scimType = scimType;
		}
	}

	/// <summary>The body of a SCIM search (POST .search).</summary>
	public class ScimSearchAttr
	{
		public string[] schemas;
		public string[] attributes;
		public string[] excludedAttributes;
		public string filter;
		public int? startIndex;
		public int? itemsPerPage;
	}

	/// <summary>A page of SCIM resources: startIndex is 1-based, count the page's size.</summary>
	public class ResourceList<T>
	{
		public string[] schemas = { "urn:ietf:params:scim:api:messages:2.0:ListResponse" };
		public int totalResults;
		public int itemsPerPage;
		public int startIndex;
		public List<T> Resources;

		public ResourceList(IEnumerable<T> resources, int startIndex, int count)
		{
			var all = resources.ToList();
			totalResults = all.Count;
			this.startIndex = Math.Max(1, startIndex);
			Resources = all.Skip(this.startIndex - 1).Take(Math.Max(0, count)).ToList();
			itemsPerPage = Resources.Count;
		}
	}

	/// <summary>
	/// A SCIM filter of one comparison: an attribute, an operator (eq, ne, co, sw, ew, pr) and a quoted value, as in
	/// userName eq "bob"; a multi-valued attribute's filter in brackets, as in emails[type eq "work"], is its subFilter.
	/// </summary>
	public class ScimFilter
	{
		private static readonly Regex comparison = new Regex(@"^\s*([\w.:]+)\s+(eq|ne|co|sw|ew|pr)\s*(?:""((?:[^""\\]|\\.)*)""|(\S+))?\s*$", RegexOptions.IgnoreCase);
		private static readonly Regex valuePath = new Regex(@"^\s*(\w+)\[(.+)\]\s*$");

		public string field;
		public string oper;
		public string value;
		public ScimFilter subFilter;

		/// <summary>The filter of the text; null for none. A text that is not such a filter is refused (ArgumentException).</summary>
		public static ScimFilter GetFilter(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
				return null;
			var path = valuePath.Match(text);
			if (path.Success)
				return new ScimFilter { field = path.Groups[1].Value, subFilter = GetFilter(path.Groups[2].Value) };
			var match = comparison.Match(text);
			if (!match.Success)
				throw new ArgumentException($"The filter '{text}' is not supported.");
			return new ScimFilter
			{
				field = match.Groups[1].Value.Split(':').Last(),
				oper = match.Groups[2].Value.ToLowerInvariant(),
				value = match.Groups[3].Success ? Regex.Unescape(match.Groups[3].Value) : match.Groups[4].Value,
			};
		}

		/// <summary>Whether the attribute's value (case-insensitive) meets the comparison.</summary>
		public bool Matches(string attributeValue)
		{
			var actual = attributeValue ?? "";
			switch (oper)
			{
				case "eq": return string.Equals(actual, value, StringComparison.OrdinalIgnoreCase);
				case "ne": return !string.Equals(actual, value, StringComparison.OrdinalIgnoreCase);
				case "co": return actual.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
				case "sw": return actual.StartsWith(value, StringComparison.OrdinalIgnoreCase);
				case "ew": return actual.EndsWith(value, StringComparison.OrdinalIgnoreCase);
				default: return attributeValue != null;
			}
		}
	}

	/// <summary>A SCIM user: a vault user of a login account.</summary>
	public class ScimUser
	{
		public class Name
		{
			public string formatted;
			public string givenName;
			public string familyName;
		}

		public class Email
		{
			public string value;
			public string type;
			public bool primary;
		}

		public string[] schemas;
		public int? id;
		public string externalId;
		public string userName;
		public Name name;
		public string displayName;
		public Email[] emails;
		public bool? active;
		public ScimMetadata meta;

		public ScimUser()
		{
		}

		public ScimUser(MfUser user, string host, bool withMetadata)
		{
			schemas = new[] { "urn:ietf:params:scim:schemas:core:2.0:User" };
			id = user.ID;
			externalId = user.ExternalId;
			userName = user.LoginName;
			name = new Name { formatted = user.FullName };
			displayName = user.FullName;
			emails = string.IsNullOrEmpty(user.Email) ? null : new[] { new Email { value = user.Email, type = "work", primary = true } };
			active = user.Enabled;
			if (withMetadata)
				meta = new ScimMetadata(host, ScimMetadata.ResourceType.User, user.ID, null);
		}

		/// <summary>A copy with the attributes selected (id, schemas and meta always).</summary>
		public ScimUser SelectFields(Attributes attr)
		{
			if (attr == null || attr.setAttr == null)
				return this;
			return new ScimUser
			{
				schemas = schemas,
				id = id,
				meta = meta,
				externalId = Attributes.DoInclude(attr, "externalid") ? externalId : null,
				userName = Attributes.DoInclude(attr, "username") ? userName : null,
				name = Attributes.IncludeAny(attr, "name") ? name : null,
				displayName = Attributes.DoInclude(attr, "displayname") ? displayName : null,
				emails = Attributes.IncludeAny(attr, "emails") ? emails : null,
				active = Attributes.DoInclude(attr, "active") ? active : null,
			};
		}

		/// <summary>The attribute's value that a filter compares.</summary>
		internal string ValueOf(string attribute)
		{
			switch (attribute.ToLowerInvariant())
			{
				case "id": return id?.ToString();
				case "username": return userName;
				case "externalid": return externalId;
				case "displayname": return displayName;
				case "name.formatted": return name?.formatted;
				case "active": return active?.ToString().ToLowerInvariant();
				case "emails": case "emails.value": return emails?.FirstOrDefault()?.value;
				default: throw new ArgumentException($"Filtering by '{attribute}' is not supported.");
			}
		}
	}
}
