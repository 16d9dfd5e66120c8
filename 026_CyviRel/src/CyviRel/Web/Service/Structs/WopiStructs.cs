using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>Whether an object is checked in, checked out, or checked out to the session's user.</summary>
    public enum MFCheckOutStatus
    {
        MFCheckOutStatusCheckedIn = 0,
        MFCheckOutStatusCheckedOut = 1,
        MFCheckOutStatusCheckedOutToMe = 2,
    }

    /// <summary>A view of an external repository: its repository and its ID there.</summary>
    [Serializable]
    public class ExternalView
    {
        public string ExternalRepositoryName;
        public string ID;
        public string DisplayName;
    }

    /// <summary>A class of objects: its type, name and the property its objects are named by.</summary>
    [Serializable]
    public class ObjectClass
    {
        public int ID;
        public string Name;
        public int ObjectType;
        public int NamePropertyDef;
        public int Workflow;
        /// <summary>Whether the class is its object type's default class.</summary>
        public bool DefaultClass;

        public ObjectClass()
        {
        }

        public ObjectClass(CyviRelAPI.ObjectClass objectClass, bool defaultClass)
        {
            ID = objectClass.ID;
            Name = objectClass.Name;
            ObjectType = objectClass.ObjectType;
            NamePropertyDef = objectClass.NamePropertyDef;
            Workflow = objectClass.Workflow;
            DefaultClass = defaultClass;
        }
    }
}

namespace CyviRel.Web.Service.Structs
{
    /// <summary>The WOPI CheckFileInfo answer: the file, its user's rights and the host's pages.</summary>
    public class CheckFileInfoResponse
    {
        public string BaseFileName { get; set; }
        public string BreadcrumbBrandName { get; set; }
        public string BreadcrumbBrandUrl { get; set; }
        public string BreadcrumbDocName { get; set; }
        public string CloseUrl { get; set; }
        public string FileExtension { get; set; }
        public string HostEditUrl { get; set; }
        public string HostViewUrl { get; set; }
        public bool IsEduUser { get; set; }
        public string LastModifiedTime { get; set; }
        public bool LicenseCheckForEditIsEnabled { get; set; }
        public string OwnerId { get; set; }
        public string PostMessageOrigin { get; set; }
        public bool ReadOnly { get; set; }
        public long Size { get; set; }
        public bool SupportsEcosystem { get; set; }
        public bool SupportsLocks { get; set; }
        public bool SupportsUpdate { get; set; }
        public bool UserCanNotWriteRelative { get; set; }
        public bool UserCanWrite { get; set; }
        public string UserFriendlyName { get; set; }
        public string UserId { get; set; }
        public string Version { get; set; }
    }
}
