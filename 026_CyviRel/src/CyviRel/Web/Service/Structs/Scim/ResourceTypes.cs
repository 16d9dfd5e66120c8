/*
 * Returns the fixed SCIM ResourceType entries for User and Group, each pairing its endpoint with
 * the schema URN that Schema.GetUserSchema and Schema.GetGroupSchema use as ids.
 */
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs.Scim
{
	public class ResourceTypes
	{
		public class ResourceType
		{
			public string[] schemas;
			public string name;
			public string endpoint;
			public string schema;
			
			public ResourceType()
			{
				// Every resource type carries only the core ResourceType schema URN.
				this.schemas = new string[] { "urn:ietf:params:scim:schemas:core:2.0:ResourceType" };
			}
		}

		public static List<ResourceType> GetResourceTypes()
		{
			return new List<ResourceType>
			{
				new ResourceType
				{
					name = "User",
					endpoint = "/REST/scim/Users",
					schema = "urn:ietf:params:scim:schemas:core:2.0:User"
				},
				new ResourceType
				{
					name = "Group",
					endpoint = "/REST/scim/Groups",
					schema = "urn:ietf:params:scim:schemas:core:2.0:Group"
				}
			};
		}
	}
}
