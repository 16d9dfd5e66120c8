/*
 * Converts vault user groups into SCIM Group resources and trims them to requested attributes.
 * Group ids are negated on the way out, so vault group 7 becomes SCIM id -7. A member with a
 * negative id is a group and one with a positive id is a user, which decides the URI in its ref.
 * Group data comes from an MfGroup, from a SCIM id string looked up in the vault, or from a
 * UserGroupAdmin. ReadMembers resolves each member id through the vault, and SelectFields builds a
 * copy holding only the requested fields.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using CyviRelAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRel.Web.Service.Structs.Scim
{
	public class ScimGroup
	{
		public string[] schemas;
		public int? id;
		public string displayName;
		public string externalId;
		public List<GroupMember> members;
		public class GroupMember
		{
			public int value;
			public string display;
			public System.Uri @ref;

			public GroupMember() { }

			public GroupMember(int id, string displayName, string host)
			{
				this.value = id;
				this.display = displayName;
				// A negative id is a group and is kept negative in the Groups URI, so -5 ends in
				// "/Groups/-5"; a positive or zero id is a user and gets a Users URI.
				if (id < 0)
				{
					this.@ref = new Uri(string.Format("https://" + host + "/REST/scim/Groups/{0}", id.ToString()));
				}
				else
				{
					this.@ref = new Uri(string.Format("https://" + host + "/REST/scim/Users/{0}", id.ToString()));
				}
			}

			public GroupMember SelectFields(Attributes attr)
			{
				GroupMember newMember = new GroupMember();

				// value is always copied, so a trimmed member still identifies who it is; display
				// and ref are copied only when requested.
				newMember.value = this.value;

				if (Attributes.DoInclude(attr, "members.display", true))
				{
					newMember.display = this.display;
				}
				if (Attributes.DoInclude(attr, "members.ref", true))
				{
					newMember.@ref = this.@ref;
				}

				return newMember;
			}
		}
		public ScimMetadata meta;

		public ScimGroup() { }

		public ScimGroup(MfGroup mfGroup, string host, CyviRelAPI.Vault vault)
		{
			// Negating the vault ID keeps group ids apart from user ids, which are positive.
			this.id = -mfGroup.ID;
			this.displayName = mfGroup.groupName;
			this.externalId = mfGroup.groupName;
			this.members = ReadMembers(mfGroup.group, vault, host, null);

			this.schemas = new string[] { "urn:ietf:params:scim:schemas:core:2.0:Group" };
			this.meta = new ScimMetadata(host, ScimMetadata.ResourceType.Group, -mfGroup.ID, null);
		}

		public ScimGroup(CyviRelAPI.Vault vault, string groupID, string host, bool excludeMembers = false)
		{
			// groupID is the negative SCIM id, so "-3" loads vault group 3; text that is not a
			// number makes int.Parse throw FormatException.
			var adminGroup = vault.UserGroupOperations.GetUserGroupAdmin(-int.Parse(groupID));

			this.id = -adminGroup.UserGroup.ID;
			this.externalId = adminGroup.UserGroup.Name;
			this.displayName = adminGroup.UserGroup.Name;

			if (!excludeMembers)
			{
				var group = vault.UserGroupOperations.GetUserGroup(adminGroup.UserGroup.ID);
				this.members = ReadMembers(group, vault, host, null);
			}

			this.schemas = new string[] { "urn:ietf:params:scim:schemas:core:2.0:Group" };
			this.meta = new ScimMetadata(host, ScimMetadata.ResourceType.Group, -adminGroup.UserGroup.ID, null);
		}

		/// <summary>
		/// Fills only id, externalId, displayName and, unless excluded, members; schemas and meta
		/// stay null.
		/// </summary>
		internal ScimGroup(CyviRelAPI.UserGroupAdmin adminGroup, string host, CyviRelAPI.Vault vault, bool excludeMembers = false)
		{
			this.id = -adminGroup.UserGroup.ID;
			this.externalId = adminGroup.UserGroup.Name;
			this.displayName = adminGroup.UserGroup.Name;

			if (!excludeMembers)
			{
				var group = vault.UserGroupOperations.GetUserGroup(adminGroup.UserGroup.ID);
				this.members = ReadMembers(group, vault, host, null);
			}
		}

		public ScimGroup SelectFields(Attributes attr)
		{
			// With no attribute selection, the same instance is returned and not a copy.
			if(attr == null || attr.setAttr == null)
				return this;

			ScimGroup newGroup = new ScimGroup();

			newGroup.id = this.id;

			if (Attributes.DoInclude(attr, "externalid", true))
			{
				newGroup.externalId = this.externalId;
			}

			if (Attributes.DoInclude(attr, "displayname", true))
			{
				newGroup.displayName = this.displayName;
			}

			// A full selection shares the existing members list; a partial one builds a new list
			// of trimmed member copies.
			if (Attributes.IncludeAll(attr, "members", true))
			{
				newGroup.members = this.members;
			}
			else if (Attributes.IncludeAny(attr, "members", true))
			{
				newGroup.members = new List<GroupMember>();
				foreach (var member in this.members)
				{
					newGroup.members.Add(member.SelectFields(attr));
				}
			}

			newGroup.schemas = this.schemas;
			newGroup.meta = this.meta;

			return newGroup;
		}

		private List<GroupMember> ReadMembers(UserGroup group, CyviRelAPI.Vault vault, string host, Attributes attr)
		{
			var members = new List<GroupMember>();

			// The vault's Members collection is indexed from 1 to Count.
			for (int i = 1; i <= group.Members.Count; ++i)
			{
				int id = group.Members[i];
				try
				{
					// Negative ids are subgroups, so the vault lookup uses the positive group ID
					// while the member keeps the negative id.
					if (id < 0)
					{
						var subGroup = vault.UserGroupOperations.GetUserGroup(-id);
						members.Add(new GroupMember(id, subGroup.Name, host));
					}
					else
					{
						var userAcc = vault.UserOperations.GetUserAccount(id);
						var loginAcc = vault.UserOperations.GetLoginAccountOfUser(id);

						// Only enabled users whose login type is MFLoginAccountTypeMFiles are
						// listed; other users are dropped.
						if (userAcc.Enabled && loginAcc.AccountType == MFLoginAccountType.MFLoginAccountTypeMFiles)
						{
							members.Add(new GroupMember(id, loginAcc?.FullName, host));
						}
					}
				}
				catch { }
			}

			return members;
		}
	}
}
