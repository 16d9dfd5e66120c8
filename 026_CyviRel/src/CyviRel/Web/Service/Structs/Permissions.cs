/*
 * Serializable mirrors of the vault API's access control entries and lists, named ACLs and object
 * version permissions, each able to convert both ways. It also holds Permissions, which turns an
 * ACL into the current session's answers for read, edit, delete and change-permissions. Entries
 * turn the API's permission bits into four booleans on the way in and OR them back together on the
 * way out. AccessControlList.ToMFType rebuilds the API list through
 * AccessControlEntry.ParseCollection. ObjectVersionPermissions always fills NamedACL, falling back
 * to one that only wraps the version's own list.
 */
using System;
using System.Linq;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>One entry of an access control list: a user or group and what it may do.</summary>
    [Serializable]
    public class AccessControlEntry
    {
        public int UserOrGroupID;
        public bool IsGroup;
        public bool ReadPermission;
        public bool EditPermission;
        public bool DeletePermission;
        public bool ChangePermissionsPermission;

        public AccessControlEntry()
        {
        }

        public AccessControlEntry(CyviRelAPI.AccessControlEntry entry)
        {
            UserOrGroupID = entry.UserOrGroupID;
            IsGroup = entry.IsGroup;
            // Each boolean tests a single bit, so Read plus Edit gives true, true, false, false;
            // any other bits in the API value are dropped, and ToMFType does not restore them.
            ReadPermission = (entry.Permissions & MFPermission.MFPermissionRead) != 0;
            EditPermission = (entry.Permissions & MFPermission.MFPermissionEdit) != 0;
            DeletePermission = (entry.Permissions & MFPermission.MFPermissionDelete) != 0;
            ChangePermissionsPermission = (entry.Permissions & MFPermission.MFPermissionChangePermissions) != 0;
        }

        /// <summary>
        /// Each true boolean ORs in its bit, so four false values give 0.
        /// </summary>
        public CyviRelAPI.AccessControlEntry ToMFType() => new CyviRelAPI.AccessControlEntry
        {
            UserOrGroupID = UserOrGroupID,
            IsGroup = IsGroup,
            Permissions = (ReadPermission ? MFPermission.MFPermissionRead : 0) | (EditPermission ? MFPermission.MFPermissionEdit : 0)
                | (DeletePermission ? MFPermission.MFPermissionDelete : 0) | (ChangePermissionsPermission ? MFPermission.MFPermissionChangePermissions : 0),
        };

        /// <summary>An access control list of the entries.</summary>
        public static CyviRelAPI.AccessControlList ParseCollection(AccessControlEntry[] entries)
        {
            var acl = new CyviRelAPI.AccessControlListClass();
            // A null array gives a list with no custom entries rather than an exception.
            foreach (var entry in entries ?? new AccessControlEntry[0])
                acl.CustomComponent.AccessControlEntries.Add(-1, entry.ToMFType());
            return acl;
        }
    }

    [Serializable]
    public class AccessControlListComponent
    {
        public AccessControlEntry[] AccessControlEntries;
    }

    [Serializable]
    public class AccessControlList
    {
        public AccessControlListComponent CustomComponent;
        public bool IsFullyAuthoritative;

        public AccessControlList()
        {
        }

        /// <summary>
        /// Copies IsFullyAuthoritative and converts each entry of the custom component.
        /// </summary>
        public AccessControlList(CyviRelAPI.AccessControlList acl)
        {
            IsFullyAuthoritative = acl.IsFullyAuthoritative;
            CustomComponent = new AccessControlListComponent
            {
                AccessControlEntries = acl.CustomComponent.AccessControlEntries.Select(e => new AccessControlEntry(e)).ToArray(),
            };
        }

        public CyviRelAPI.AccessControlList ToMFType()
        {
            // A null CustomComponent or entries array gives a list with no custom entries.
            var acl = AccessControlEntry.ParseCollection(CustomComponent?.AccessControlEntries);
            acl.IsFullyAuthoritative = IsFullyAuthoritative;
            return acl;
        }
    }

    /// <summary>A named ACL, or (IsNamedACL false) permissions of their own.</summary>
    [Serializable]
    public class NamedACL
    {
        public int ID;
        public string Name;
        public bool IsNamedACL;
        public AccessControlList AccessControlList;

        public NamedACL()
        {
        }

        public NamedACL(CyviRelAPI.NamedACL namedACL)
        {
            ID = namedACL.ID;
            Name = namedACL.Name;
            // IsNamedACL is set to true only here; the parameterless constructor leaves it false,
            // and ObjectVersionPermissions relies on that for versions without a named ACL.
            IsNamedACL = true;
            AccessControlList = new AccessControlList(namedACL.AccessControlList);
        }
    }

    /// <summary>What the session's user may do with what the access control list covers.</summary>
    [Serializable]
    public class Permissions
    {
        public bool CanRead;
        public bool CanEdit;
        public bool CanDelete;
        public bool CanChangePermissions;

        public Permissions()
        {
        }

        public Permissions(CyviRelAPI.AccessControlList acl, CyviRelAPI.SessionInfo sessionInfo)
        {
            // Four separate checks against the session, one for each kind of access.
            CanRead = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessRead);
            CanEdit = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessEdit);
            CanDelete = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessDelete);
            CanChangePermissions = sessionInfo.CheckObjectAccess(acl, MFObjectAccess.MFObjectAccessChangePermissions);
        }
    }

    /// <summary>What the session's user may do with an object version.</summary>
    [Serializable]
    public class EffectivePermissions : Permissions
    {
        public ObjVer ObjVer;

        public EffectivePermissions()
        {
        }

        /// <summary>
        /// The base constructor checks the version's ACL against the session, and the ObjVer is
        /// then copied as well.
        /// </summary>
        public EffectivePermissions(CyviRelAPI.ObjectVersionPermissions permissions, CyviRelAPI.SessionInfo sessionInfo) : base(permissions.AccessControlList, sessionInfo)
        {
            ObjVer = new ObjVer(permissions.ObjVer);
        }
    }

    /// <summary>An object version's permissions: its access control list, and its named ACL where it has one.</summary>
    [Serializable]
    public class ObjectVersionPermissions
    {
        public ObjVer ObjVer;
        public AccessControlList AccessControlList;
        public NamedACL NamedACL;

        public ObjectVersionPermissions()
        {
        }

        public ObjectVersionPermissions(CyviRelAPI.ObjectVersionPermissions permissions)
        {
            ObjVer = new ObjVer(permissions.ObjVer);
            AccessControlList = new AccessControlList(permissions.AccessControlList);
            // The fallback NamedACL shares this same AccessControlList instance and has ID 0, Name
            // null and IsNamedACL false.
            NamedACL = permissions.NamedACL == null ? new NamedACL { AccessControlList = AccessControlList } : new NamedACL(permissions.NamedACL);
        }
    }
}
