using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs.Scim
{
	using Vault = CyviRelAPI.Vault;

	/// <summary>
	/// A provisioned group: a user group of the vault. SCIM IDs of groups are the negated group IDs; members are users
	/// (positive IDs) and groups (negative IDs).
	/// </summary>
	public class MfGroup
	{
		private static readonly Regex memberPath = new Regex(@"^members\[value eq ""?(-?\d+)""?\]$", RegexOptions.IgnoreCase);
		private readonly Vault vault;

		public UserGroup group { get; private set; }
		public string groupName => group.Name;
		public int ID => group.ID;

		private MfGroup(Vault vault, UserGroup group)
		{
			this.vault = vault;
			this.group = group;
		}

		/// <summary>A group to add, from the SCIM group (without its members).</summary>
		public MfGroup(Vault vault, ScimGroup scimGroup) : this(vault, new UserGroupClass { Name = scimGroup.displayName })
		{
		}

		public static MfGroup GetGroup(Vault vault, string groupID) => new MfGroup(vault, vault.UserGroupOperations.GetUserGroup(-int.Parse(groupID)));

		/// <summary>The vault's groups, as SCIM groups with the attributes selected, that meet the filter.</summary>
		public static IEnumerable<ScimGroup> GetGroups(Vault vault, string host, Attributes fields, ScimFilter filter)
		{
			bool excludeMembers = Attributes.IsExcluded(fields, "members");
			var groups = new List<ScimGroup>();
			foreach (UserGroupAdmin admin in vault.UserGroupOperations.GetUserGroupsAdmin())
			{
				var group = new ScimGroup(admin, host, vault, excludeMembers)
				{
					schemas = new[] { "urn:ietf:params:scim:schemas:core:2.0:Group" },
					meta = new ScimMetadata(host, ScimMetadata.ResourceType.Group, -admin.UserGroup.ID, null),
				};
				string value;
				switch (filter?.field.ToLowerInvariant())
				{
					case null: value = null; break;
					case "displayname": case "externalid": value = group.displayName; break;
					case "id": value = group.id.ToString(); break;
					case "members": value = null; break;
					default: throw new ArgumentException($"Filtering by '{filter.field}' is not supported.");
				}
				bool matches = filter == null || (filter.field.Equals("members", StringComparison.OrdinalIgnoreCase)
					? admin.UserGroup.Members.Any(m => filter.subFilter?.Matches(m.ToString()) ?? false)
					: filter.Matches(value));
				if (matches)
					groups.Add(group.SelectFields(fields));
			}
			return groups;
		}

		public static void DeleteGroup(Vault vault, string groupID) => vault.UserGroupOperations.RemoveUserGroupAdmin(-int.Parse(groupID));

		/// <summary>Adds the member to the group at once (the group's SCIM ID).</summary>
		public static void FastAddMember(Vault vault, int groupID, int member)
		{
			var admin = vault.UserGroupOperations.GetUserGroupAdmin(-groupID);
			admin.UserGroup.AddMember(member);
			vault.UserGroupOperations.UpdateUserGroupAdmin(admin);
		}

		/// <summary>Removes the member the path names (members[value eq "42"]) at once; false for another path.</summary>
		public static bool FastRemoveMember(Vault vault, string path, int groupID)
		{
			var match = memberPath.Match(path ?? "");
			if (!match.Success)
				return false;
			var admin = vault.UserGroupOperations.GetUserGroupAdmin(-groupID);
			admin.UserGroup.RemoveMember(int.Parse(match.Groups[1].Value));
			vault.UserGroupOperations.UpdateUserGroupAdmin(admin);
			return true;
		}

		/// <summary>Adds the members; a member that is no user or group of the vault is refused.</summary>
		public bool AddMembers(List<ScimGroup.GroupMember> members, out string errorMessage)
		{
			errorMessage = null;
			foreach (var member in members ?? new List<ScimGroup.GroupMember>())
			{
				try
				{
					if (member.value >= 0)
						vault.UserOperations.GetUserAccount(member.value);
					else
						vault.UserGroupOperations.GetUserGroup(-member.value);
				}
				catch (Exception)
				{
					errorMessage = "Member " + member.value + " not found.";
					return false;
				}
				group.AddMember(member.value);
			}
			return true;
		}

		public bool ReplaceMembers(List<ScimGroup.GroupMember> members, out string errorMessage)
		{
			DeleteMembers();
			return AddMembers(members, out errorMessage);
		}

		public void DeleteMembers() => group.Members = new IDsClass();

		/// <summary>Takes the SCIM group's name (when replacing, or where it has one). Its ID can't change.</summary>
		public bool UpdateGroup(ScimGroup scimGroup, bool replace, out string errorMessage)
		{
			errorMessage = null;
			if (scimGroup == null)
			{
				errorMessage = "The value is not a group.";
				return false;
			}
			if (scimGroup.id.HasValue && scimGroup.id.Value != -ID)
			{
				errorMessage = "The attribute id is read-only.";
				return false;
			}
			if (scimGroup.displayName != null || replace)
				group.Name = scimGroup.displayName ?? group.Name;
			return true;
		}

		/// <summary>Removes what the path names: all members, or the member of members[value eq "42"]; false for another path.</summary>
		public bool RemoveField(string path)
		{
			if (string.Equals(path, "members", StringComparison.OrdinalIgnoreCase))
			{
				DeleteMembers();
				return true;
			}
			var match = memberPath.Match(path ?? "");
			if (!match.Success)
				return false;
			group.RemoveMember(int.Parse(match.Groups[1].Value));
			return true;
		}

		/// <summary>Adds the group to the vault, or writes its changes.</summary>
		public void SaveGroup()
		{
			if (group.ID == 0)
				group = vault.UserGroupOperations.AddUserGroupAdmin(new UserGroupAdminClass { UserGroup = group }).UserGroup;
			else
				vault.UserGroupOperations.UpdateUserGroupAdmin(new UserGroupAdminClass { UserGroup = group });
		}

		public ScimGroup SaveGroup(string host)
		{
			SaveGroup();
			return new ScimGroup(this, host, vault);
		}
	}
}
