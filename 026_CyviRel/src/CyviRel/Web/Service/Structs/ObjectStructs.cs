/*
 * Serializable mirror types for the vault API's objects, files, property values, lookups, object
 * types and search expressions, plus plain classes for WOPI bootstrap, container and child-file
 * data. Most classes copy fields from an API object in one constructor and return a new API object
 * from toMFType or ToMFType, so data comes in from the vault, passes through these types to JSON,
 * and goes back the same way. Collections are converted by static helpers such as ParseCollection,
 * ParseVersions and ParseProperties. ExtendedObjectVersion reads properties and permissions from
 * the vault through a LogicContext only when its include list asks for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MivaLia;
using Newtonsoft.Json;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>An object's identity: its type and ID (or its external repository's name and ID).</summary>
    [Serializable]
    public class ObjID
    {
        /// <summary>
        /// Type and ID identify a vault object; the two external repository fields are copied
        /// alongside them unchanged.
        /// </summary>
        public int Type;
        public int ID;
        public string ExternalRepositoryName;
        public string ExternalRepositoryObjectID;

        public ObjID()
        {
        }

        /// <summary>
        /// Copies the four identity fields from the API object; the parameterless constructor
        /// leaves them at 0 and null.
        /// </summary>
        public ObjID(CyviRelAPI.ObjID objID)
        {
            Type = objID.Type;
            ID = objID.ID;
            ExternalRepositoryName = objID.ExternalRepositoryName;
            ExternalRepositoryObjectID = objID.ExternalRepositoryObjectID;
        }

        /// <summary>
        /// Builds a new API ObjIDClass from these fields each time it is called, so the returned
        /// object is separate from this one.
        /// </summary>
        public CyviRelAPI.ObjID toMFType() => new CyviRelAPI.ObjIDClass { Type = Type, ID = ID, ExternalRepositoryName = ExternalRepositoryName, ExternalRepositoryObjectID = ExternalRepositoryObjectID };
    }

    /// <summary>An object version: the object's identity and the version (-1: the latest).</summary>
    [Serializable]
    public class ObjVer : ObjID
    {
        /// <summary>
        /// The parameterless constructor leaves Version at 0, not -1, so a caller who wants the
        /// latest version must set -1 itself.
        /// </summary>
        public int Version;

        public ObjVer()
        {
        }

        /// <summary>
        /// This constructor does not call the ObjID constructor but copies the inherited fields
        /// itself, so any identity field added to ObjID must also be copied here.
        /// </summary>
        public ObjVer(CyviRelAPI.ObjVer objVer)
        {
            Type = objVer.Type;
            ID = objVer.ID;
            Version = objVer.Version;
            ExternalRepositoryName = objVer.ExternalRepositoryName;
            ExternalRepositoryObjectID = objVer.ExternalRepositoryObjectID;
        }

        /// <summary>
        /// new hides ObjID.toMFType rather than overriding it, so a call through a reference typed
        /// as ObjID returns an ObjID without Version.
        /// </summary>
        public new CyviRelAPI.ObjVer toMFType() => new CyviRelAPI.ObjVerClass { Type = Type, ID = ID, Version = Version, ExternalRepositoryName = ExternalRepositoryName, ExternalRepositoryObjectID = ExternalRepositoryObjectID };

        /// <summary>The object's ID as text (its external repository's ID where it has one).</summary>
        public string IdAsString() => string.IsNullOrEmpty(ExternalRepositoryObjectID) ? ID.ToString() : ExternalRepositoryObjectID;

        /// <summary>The version as text ("latest" for -1).</summary>
        public string VersionAsString() => Version == -1 ? "latest" : Version.ToString();
    }

    /// <summary>
    /// A file version's identity: ID and Version, with the external repository's file and file
    /// version IDs carried alongside.
    /// </summary>
    [Serializable]
    public class FileVer
    {
        public int ID;
        public int Version;
        public string ExternalRepositoryFileID;
        public string ExternalRepositoryFileVersionID;

        public FileVer()
        {
        }

        public FileVer(CyviRelAPI.FileVer fileVer)
        {
            ID = fileVer.ID;
            Version = fileVer.Version;
            ExternalRepositoryFileID = fileVer.ExternalRepositoryFileID;
            ExternalRepositoryFileVersionID = fileVer.ExternalRepositoryFileVersionID;
        }

        /// <summary>
        /// Builds a new API FileVerClass from the four fields.
        /// </summary>
        public CyviRelAPI.FileVer toMFType() => new CyviRelAPI.FileVerClass { ID = ID, Version = Version, ExternalRepositoryFileID = ExternalRepositoryFileID, ExternalRepositoryFileVersionID = ExternalRepositoryFileVersionID };

        /// <summary>The file's ID as text (its external repository's ID where it has one).</summary>
        public string IdAsString() => string.IsNullOrEmpty(ExternalRepositoryFileID) ? ID.ToString() : ExternalRepositoryFileID;
    }

    /// <summary>A file of an object version: its identity (the file version it derives from) and what it is.</summary>
    [Serializable]
    public class ObjectFile : FileVer
    {
        public string Title;
        public string Extension;
        public long Size;
        public string FileGUID;

        public ObjectFile()
        {
        }

        /// <summary>
        /// Name and EscapedName are computed once here from Title and Extension; changing Title or
        /// Extension later does not update them.
        /// </summary>
        public ObjectFile(CyviRelAPI.ObjectFile file)
        {
            ID = file.ID;
            Version = file.Version;
            Title = file.Title;
            Extension = file.Extension;
            Size = file.Size;
            FileGUID = file.FileGUID;
            ChangeTimeUtc = file.ChangeTimeUtc;
            // LastModified takes the API's LastWriteTimeUtc, so it holds a UTC time even though
            // its name has no Utc suffix.
            LastModified = file.LastWriteTimeUtc;
            ExternalRepositoryFileID = file.ExternalRepositoryFileID;
            // Extension is stored without a leading dot: Title "Report" with Extension "pdf" gives
            // "Report.pdf", and an empty or null Extension gives just "Report".
            Name = string.IsNullOrEmpty(Extension) ? Title : Title + "." + Extension;
            // Splitting on every character that is invalid in a file name and joining with '_'
            // replaces each such character with one underscore, so "a/b" becomes "a_b".
            EscapedName = string.Join("_", Name.Split(System.IO.Path.GetInvalidFileNameChars()));
        }

        public DateTime ChangeTimeUtc;
        public DateTime LastModified;
        /// <summary>The file's name with its extension.</summary>
        public string Name;
        /// <summary>The name as a file system takes it: characters a file name can't hold replaced by '_'.</summary>
        public string EscapedName;

        /// <summary>
        /// Unlike ObjVer.VersionAsString, this does not map -1 to "latest": a Version of -1 gives
        /// "-1".
        /// </summary>
        public string VersionAsString() => Version.ToString();
    }

    /// <summary>What an object version tells of itself.</summary>
    [Serializable]
    public class ObjectVersion
    {
        public ObjVer ObjVer;
        public string Title;
        public string DisplayID;
        public string ObjectGUID;
        public int Class;
        public bool ObjectCheckedOut;
        public bool ObjectCheckedOutToThisUser;
        public bool ThisVersionLatestToThisUser;
        public int CheckedOutTo;
        public string CheckedOutToUserName;
        public int LatestCheckedInVersion;
        /// <summary>
        /// DefaultValue(false) does not change the field's starting value; it only lets
        /// Newtonsoft.Json leave Deleted out when it is false, if the serializer is set to ignore
        /// default values.
        /// </summary>
        [DefaultValue(false)]
        public bool Deleted;
        public DateTime CreatedUtc;
        public DateTime LastModifiedUtc;
        public DateTime CheckedOutAtUtc;
        public ObjectFile[] Files;
        public bool SingleFile;
        public CyviRelAPI.MFFlagType ObjectCapabilityFlags;
        /// <summary>The version's own property values, where the call read them (the extended version's Properties).</summary>
        public PropertyValue[] BaseProperties = new PropertyValue[0];

        public ObjectVersion()
        {
        }

        /// <summary>
        /// Nothing in this constructor sets BaseProperties, so it keeps its empty array.
        /// </summary>
        public ObjectVersion(CyviRelAPI.ObjectVersion version)
        {
            ObjVer = new ObjVer(version.ObjVer);
            Title = version.Title;
            DisplayID = version.DisplayID;
            ObjectGUID = version.ObjectGUID;
            Class = version.Class;
            ObjectCheckedOut = version.ObjectCheckedOut;
            ObjectCheckedOutToThisUser = version.ObjectCheckedOutToThisUser;
            ThisVersionLatestToThisUser = version.ThisVersionLatestToThisUser;
            CheckedOutTo = version.CheckedOutTo;
            CheckedOutToUserName = version.CheckedOutToUserName;
            LatestCheckedInVersion = version.LatestCheckedInVersion;
            Deleted = version.Deleted;
            CreatedUtc = version.CreatedUtc;
            LastModifiedUtc = version.LastModifiedUtc;
            CheckedOutAtUtc = version.CheckedOutAtUtc;
            // Each item in Files is cast to the API ObjectFile and wrapped, giving a new array
            // that is empty when the version has no files.
            Files = version.Files.Cast<CyviRelAPI.ObjectFile>().Select(f => new ObjectFile(f)).ToArray();
            SingleFile = version.SingleFile;
            ObjectCapabilityFlags = version.ObjectCapabilityFlags;
        }

        /// <summary>
        /// ToArray runs the projection at once, so every API version is read during this call
        /// rather than on a later enumeration.
        /// </summary>
        public static IEnumerable<ObjectVersion> ParseVersions(IEnumerable<CyviRelAPI.ObjectVersion> versions) => versions.Select(v => new ObjectVersion(v)).ToArray();
    }

    /// <summary>
    /// Pairs a version with its property values, converted from the API's VersionData and
    /// Properties.
    /// </summary>
    [Serializable]
    public class ObjectVersionAndProperties
    {
        public ObjectVersion ObjectVersion;
        public PropertyValue[] Properties;

        public ObjectVersionAndProperties()
        {
        }

        public ObjectVersionAndProperties(CyviRelAPI.ObjectVersionAndProperties versionAndProperties)
        {
            ObjectVersion = new ObjectVersion(versionAndProperties.VersionData);
            Properties = PropertyValue.ParseCollection(versionAndProperties.Properties);
        }
    }

    /// <summary>An object version with what the call's "include" asks for: its properties ("properties") and permissions ("permissions").</summary>
    [Serializable]
    public class ExtendedObjectVersion : ObjectVersion
    {
        /// <summary>
        /// Properties and Permissions stay null unless the include list names them, as
        /// CreateAndFillMissingExtensionsFromServer shows.
        /// </summary>
        public PropertyValue[] Properties;
        public ObjectVersionPermissions Permissions;
        /// <summary>The files a call added, and the names of those it could not add as the object had them already.</summary>
        public FileVer[] AddedFiles;
        public string[] DuplicateFilesUploadFailed;

        public ExtendedObjectVersion()
        {
        }

        /// <summary>
        /// Only the base fields are copied here; Properties, Permissions, AddedFiles and
        /// DuplicateFilesUploadFailed stay null.
        /// </summary>
        public ExtendedObjectVersion(CyviRelAPI.ObjectVersion version) : base(version)
        {
        }

        /// <summary>
        /// Unpacks VersionData and Properties and calls the overload below, so properties that are
        /// already loaded are used without another vault read.
        /// </summary>
        public static ExtendedObjectVersion CreateAndFillMissingExtensionsFromServer(CyviRelAPI.ObjectVersionAndProperties versionAndProperties, string include, LogicContext logicContext) =>
            CreateAndFillMissingExtensionsFromServer(versionAndProperties.VersionData, versionAndProperties.Properties, include, logicContext);

        public static ExtendedObjectVersion CreateAndFillMissingExtensionsFromServer(CyviRelAPI.ObjectVersion version, CyviRelAPI.PropertyValues properties, string include, LogicContext logicContext)
        {
            var result = new ExtendedObjectVersion(version);
            // include is lower-cased, split on commas and trimmed: "Properties, PERMISSIONS" gives
            // ["properties", "permissions"]. A null or empty include gives one empty entry that
            // matches nothing, and only whole tokens match, so "props" is not counted.
            var extensions = (include ?? "").ToLowerInvariant().Split(',').Select(e => e.Trim()).ToList();
            // Properties passed in are used as given; only when they are null are they read from
            // the vault for version.ObjVer. logicContext is used only for these vault reads, so it
            // may be null when no read is needed.
            if (extensions.Contains("properties"))
                result.Properties = PropertyValue.ParseCollection(properties ?? logicContext.Vault.ObjectPropertyOperations.GetProperties(version.ObjVer));
            // Permissions are always read from the vault for version.ObjVer whenever "permissions"
            // is requested.
            if (extensions.Contains("permissions"))
                result.Permissions = new ObjectVersionPermissions(logicContext.Vault.ObjectOperations.GetObjectPermissions(version.ObjVer));
            return result;
        }
    }

    /// <summary>A property's value.</summary>
    [Serializable]
    public class PropertyValue
    {
        public int PropertyDef;
        public TypedValue TypedValue;

        /// <summary>The typed value (its other name).</summary>
        [JsonIgnore]
        public TypedValue Value => TypedValue;

        public PropertyValue()
        {
        }

        public PropertyValue(CyviRelAPI.PropertyValue value)
        {
            PropertyDef = value.PropertyDef;
            TypedValue = new TypedValue(value.TypedValue);
        }

        /// <summary>
        /// TypedValue must not be null here, since its ToMFType is called on it.
        /// </summary>
        public CyviRelAPI.PropertyValue toMFType() => new CyviRelAPI.PropertyValueClass { PropertyDef = PropertyDef, TypedValue = TypedValue.ToMFType() };

        /// <summary>
        /// Converts each API value in turn into a new array.
        /// </summary>
        public static PropertyValue[] ParseCollection(CyviRelAPI.PropertyValues values) => values.Select(v => new PropertyValue(v)).ToArray();

        /// <summary>
        /// Each value is converted and added with index -1, in the order the input gives.
        /// </summary>
        public static CyviRelAPI.PropertyValues ParseProperties(IEnumerable<PropertyValue> values)
        {
            var result = new CyviRelAPI.PropertyValuesClass();
            foreach (var value in values)
                result.Add(-1, value.toMFType());
            return result;
        }
    }

    /// <summary>An object's properties with what picks its icon: its object type and class.</summary>
    [Serializable]
    public class PropertiesWithIconClues
    {
        public ObjVer ObjVer;
        public PropertyValue[] Properties;
        public int ObjectType;
        public int Class;
    }

    /// <summary>A reference to a value list item or an object.</summary>
    [Serializable]
    public class Lookup
    {
        public int Item;
        /// <summary>
        /// Version starts at -1 here, unlike ObjVer, whose parameterless constructor leaves it at
        /// 0.
        /// </summary>
        public int Version = -1;
        public int ObjectType;
        public string DisplayValue;
        [DefaultValue(false)]
        public bool Deleted;
        [DefaultValue(false)]
        public bool Hidden;
        public string ExternalRepositoryName;
        public string ExternalRepositoryObjectID;

        public Lookup()
        {
        }

        public Lookup(CyviRelAPI.Lookup lookup)
        {
            Item = lookup.Item;
            Version = lookup.Version;
            ObjectType = lookup.ObjectType;
            DisplayValue = lookup.DisplayValue;
            Deleted = lookup.Deleted;
            Hidden = lookup.Hidden;
            ExternalRepositoryName = lookup.ExternalRepositoryName;
            ExternalRepositoryObjectID = lookup.ExternalRepositoryObjectID;
        }

        /// <summary>
        /// Copies all eight fields into a new API LookupClass.
        /// </summary>
        public CyviRelAPI.Lookup ToMFType() => new CyviRelAPI.LookupClass
        {
            Item = Item, Version = Version, ObjectType = ObjectType, DisplayValue = DisplayValue, Deleted = Deleted, Hidden = Hidden,
            ExternalRepositoryName = ExternalRepositoryName, ExternalRepositoryObjectID = ExternalRepositoryObjectID,
        };

        /// <summary>
        /// Both overloads share one name, and the argument type picks the direction: API Lookups
        /// give an array, while an enumerable of Lookup gives API Lookups.
        /// </summary>
        public static Lookup[] ParseCollection(CyviRelAPI.Lookups lookups) => lookups.Select(l => new Lookup(l)).ToArray();

        public static CyviRelAPI.Lookups ParseCollection(IEnumerable<Lookup> lookups)
        {
            var result = new CyviRelAPI.LookupsClass();
            foreach (var lookup in lookups)
                result.Add(-1, lookup.ToMFType());
            return result;
        }
    }

    /// <summary>An object type or value list, with what the session's user may do with its items.</summary>
    [Serializable]
    public class ObjType
    {
        public int ID;
        public string Name;
        public string NamePlural;
        public bool RealObjectType;
        public bool Hierarchial;
        public int OwnerType;
        public bool HasOwnerType;
        public int TitlePropertyID;
        public Permissions Permission;
        public bool CanHaveFiles;

        public ObjType()
        {
        }

        /// <summary>
        /// Name takes NameSingular, and NamePlural falls back to NameSingular when the API's plural
        /// is null.
        /// </summary>
        public ObjType(CyviRelAPI.ObjType objType, CyviRelAPI.SessionInfo sessionInfo)
        {
            ID = objType.ID;
            Name = objType.NameSingular;
            NamePlural = objType.NamePlural ?? objType.NameSingular;
            RealObjectType = objType.RealObjectType;
            Hierarchial = objType.Hierarchical;
            OwnerType = objType.OwnerType;
            HasOwnerType = objType.HasOwnerType;
            TitlePropertyID = objType.TitlePropertyID;
            CanHaveFiles = objType.CanHaveFiles;
            // Permission is worked out once, for the given session, when the object is built, so
            // it describes that user and does not change later.
            Permission = new Permissions(objType.AccessControlList, sessionInfo);
        }
    }

    /// <summary>A named value of named-value storage.</summary>
    [Serializable]
    public class NamedValue
    {
        public string Name;
        public string Value;
    }

    /// <summary>A value a metadata provider suggests for a property.</summary>
    [Serializable]
    public class PropertyValueSuggestion
    {
        public int PropertyDef;
        public TypedValue TypedValue;
        public double Confidence;

        /// <summary>
        /// Select is not materialized, so the API collection is read again each time the result is
        /// enumerated.
        /// </summary>
        public static IEnumerable<PropertyValueSuggestion> ParseSuggestions(CyviRelAPI.PropertyValueSuggestions suggestions) =>
            suggestions.Select(s => new PropertyValueSuggestion { PropertyDef = s.PropertyDef, TypedValue = new TypedValue(s.TypedValue), Confidence = s.Confidence });
    }

    /// <summary>The left side of a search condition.</summary>
    [Serializable]
    public class Expression
    {
        public CyviRelAPI.MFExpressionType Type;
        public int PropertyDef;
        public CyviRelAPI.MFStatusType StatusType;
        public CyviRelAPI.GalreNixType DataType;
        public int ValueList;
        public CyviRelAPI.MFFullTextSearchFlags FullTextSearchFlags;
        public CyviRelAPI.GalreNixFunction DataFunction;

        public Expression()
        {
        }

        /// <summary>
        /// Copies every data field whatever Type is; ToMFType later uses only the fields that match
        /// Type.
        /// </summary>
        public Expression(CyviRelAPI.Expression expression)
        {
            Type = expression.Type;
            PropertyDef = expression.DataPropertyValuePropertyDef;
            StatusType = expression.DataStatusValueType;
            DataType = expression.DataTypedValueDatatype;
            ValueList = expression.DataTypedValueValueList;
            FullTextSearchFlags = expression.DataAnyFieldFTSFlags;
            DataFunction = expression.DataPropertyValueDataFunction;
        }

        /// <summary>
        /// Rebuilds the API expression from Type. A status value uses StatusType, a typed value
        /// uses DataType and ValueList, and an any-field expression uses FullTextSearchFlags. Every
        /// other type goes to the default branch and uses PropertyDef and DataFunction.
        /// </summary>
        public CyviRelAPI.Expression ToMFType()
        {
            var expression = new CyviRelAPI.Expression();
            switch (Type)
            {
                case CyviRelAPI.MFExpressionType.MFExpressionTypeStatusValue:
                    expression.SetStatusValueExpression(StatusType);
                    break;
                case CyviRelAPI.MFExpressionType.MFExpressionTypeTypedValue:
                    // Parent-child behavior is always set to none, so no other behavior on the
                    // source expression is carried over.
                    expression.SetTypedValueExpression(DataType, ValueList, CyviRelAPI.MFParentChildBehavior.MFParentChildBehaviorNone);
                    break;
                case CyviRelAPI.MFExpressionType.MFExpressionTypeAnyField:
                    expression.SetAnyFieldExpression(FullTextSearchFlags);
                    break;
                // Any Type not matched above, including an integer that names no enum member,
                // becomes a property-value expression.
                default:
                    expression.SetPropertyValueExpression(PropertyDef);
                    expression.DataPropertyValueDataFunction = DataFunction;
                    break;
            }
            return expression;
        }
    }

    /// <summary>The grouping of a view's objects.</summary>
    [Flags]
    public enum GroupingInfo
    {
        GroupingInfoNone = 0,
        GroupingInfoGroupObjectsByObjectType = 1,
    }

    /// <summary>The requests of the WOPI protocol (and their other spellings).</summary>
    public enum RequestType
    {
        /// <summary>
        /// NotDefined is 0, the default value of a RequestType field.
        /// </summary>
        NotDefined, Unknown, CheckFileInfo, GetFile, PutFile, PutRelativeFile, Lock, LockFile, GetLock, RefreshLock, RefreshLockFile, Unlock, UnlockFile,
        /// <summary>
        /// CheckContainerinfo and GetShareUrl are aliases with the same values as
        /// CheckContainerInfo and GetShareURL. Either spelling parses to the same value, and
        /// ToString of that value may return either name. Counting continues from each alias, so
        /// CheckEcosystem is CheckContainerInfo + 1.
        /// </summary>
        UnlockAndRelock, DeleteFile, CreateChildFile, CheckContainerInfo, CheckContainerinfo = CheckContainerInfo, CheckEcosystem, EnumerateChildren,
        EnumerateChildrenInternalId, EnumerateChildContainers, EnumerateAncestors, GetContainerAncestors, GetContainerEcosystemPointer, GetEcosystem,
        GetRootContainer, Bootstrap, WopiBootstrap, AccessToken, GetNewAccessToken, GetShareURL, GetShareUrl = GetShareURL, GetRestrictedLink,
        RevokeRestrictedLink, ReadSecureStore, Cobalt, ExecuteCobaltRequest,
    }

    /// <summary>The bootstrap data of a WOPI host: where its ecosystem is and who the user is.</summary>
    public class BootstrapData
    {
        public string EcosystemUrl { get; set; }
        public string UserId { get; set; }
        public string SignInName { get; set; }
        public string UserFriendlyName { get; set; }
    }

    /// <summary>
    /// A container's name and the flags saying what the user may do in it.
    /// </summary>
    public class ContainerInfo
    {
        public string Name { get; set; }
        public bool UserCanCreateChildContainer { get; set; }
        public bool UserCanCreateChildFile { get; set; }
        public bool UserCanDelete { get; set; }
        public bool UserCanRename { get; set; }
        public bool LicenseCheckForEditIsEnabled { get; set; }
        public bool IsEduUser { get; set; }
    }

    /// <summary>
    /// One child file in a listing: its URL, name, version and size, with LastModifiedTime kept as
    /// text rather than as a DateTime.
    /// </summary>
    public class ChildFile
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public long Size { get; set; }
        public string LastModifiedTime { get; set; }
    }
}
