/*
 * Builds the fixed SCIM Schema resources for User and Group. Each factory assembles its attribute
 * definitions, nesting sub-attributes for complex ones, and passes the host into ScimMetadata for
 * the meta block. The constructor is private, so Schema instances come only from GetUserSchema and
 * GetGroupSchema. Schemas.GetSchemas returns a new list with User first and then Group on every
 * call.
 */
using System;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs.Scim
{
	public class Schema
	{
		public string[] schemas {get; private set;}
		public string id { get; private set; }
		public string name { get; private set; }
		public string description { get; private set; }
		public List<Attribute> attributes { get; private set; }
		public ScimMetadata meta { get; private set; }

		/// <summary>
		/// The schemas array is always the core Schema URN; id is the resource URN, and name and
		/// description are fixed per factory.
		/// </summary>
		private Schema(string id, string name, string description, List<Attribute> attributes, ScimMetadata meta)
		{
			this.schemas = new string[] { "urn:ietf:params:scim:schemas:core:2.0:Schema" };
			this.id = id;
			this.name = name;
			this.description = description;
			this.attributes = attributes;
			this.meta = meta;
		}

		/// <summary>
		/// One attribute definition; strings such as mutability, returned and uniqueness are stored
		/// as given, and subAttributes stays null unless the attribute is complex.
		/// </summary>
		public class Attribute
		{
			public Attribute(string name, string type, bool multiValued, string description, bool required, string mutability, string returned, string uniqueness, Attribute[] subAttributes = null)
			{
				this.name = name;
				this.type = type;
				this.multiValued = multiValued;
				this.description = description;
				this.required = required;
				this.mutability = mutability;
				this.returned = returned;
				this.uniqueness = uniqueness;
				this.subAttributes = subAttributes;

			}
			public string name { get; private set; }
			public string type { get; private set; }
			public bool multiValued { get; private set; }
			public string description { get; private set; }
			public bool required { get; private set; }
			public string mutability { get; private set; }
			public string returned { get; private set; }
			public string uniqueness { get; private set; }
			public Attribute[] subAttributes { get; private set; }
		}

		public static Schema GetUserSchema(string host)
		{
			List<Attribute> attributes = new List<Attribute>();
			// userName is the only required User attribute; it is immutable and must be unique on
			// the server.
			attributes.Add(new Attribute("userName", "string", false, "Unique identifier for the User.", true, "immutable", "default", "server"));

			Attribute nameFormatted = new Attribute("formatted", "string", false, "The full name.", false, "readWrite", "default", "none");
			attributes.Add(new Attribute("name", "complex", false, "User's real name component(s).", false, "readWrite", "default", "none", new Attribute[] { nameFormatted }));

			Attribute emailValue = new Attribute("value", "string", false, "E-mail addresses for the user.", false, "readWrite", "default", "none");
			Attribute emailType = new Attribute("type", "string", false, "Only 'work' supported.", false, "readOnly", "default", "none");
			attributes.Add(new Attribute("emails", "complex", false, "E-mail address for the user.", false, "readWrite", "default", "none", new Attribute[] { emailValue, emailType }));

			// The meta block is built with the Schema resource type, id 0 and the schema name as
			// its last argument.
			return new Schema("urn:ietf:params:scim:schemas:core:2.0:User", "User", "User Account", attributes,
				new ScimMetadata(host, ScimMetadata.ResourceType.Schema, 0, "User"));
		}

		public static Schema GetGroupSchema(string host)
		{
			List<Attribute> attributes = new List<Attribute>();
			attributes.Add(new Attribute("displayName", "string", false, "Human readable name for the Group.", true, "readWrite", "default", "server"));

			Attribute memberValue = new Attribute("value", "string", false, "Identifier of the member of this Group.", false, "immutable", "default", "none");
			Attribute memberRef = new Attribute("ref", "string", false, "Location URI of the member of this Group.", false, "immutable", "default", "none");
			Attribute memberDisplay = new Attribute("display", "string", false, "The full name of the user.", false, "immutable", "default", "none");
			// members is the only multi-valued attribute; its value, ref and display
			// sub-attributes match the fields of ScimGroup.GroupMember.
			attributes.Add(new Attribute("members", "complex", true, "The URI of the corresponding member resource of this Group.", false, "readWrite", "default", "none", new Attribute[] { memberValue , memberRef, memberDisplay }));

			return new Schema("urn:ietf:params:scim:schemas:core:2.0:Group", "Group", "Group", attributes,
				new ScimMetadata(host, ScimMetadata.ResourceType.Schema, 0, "Group"));
		}
	}

	public static class Schemas
	{
		/// <summary>
		/// Each call rebuilds both schemas with the given host.
		/// </summary>
		public static List<Schema> GetSchemas(string host)
		{
			return new List<Schema>()
			{
				Schema.GetUserSchema(host),
				Schema.GetGroupSchema(host)
            };
		}
	}
}
