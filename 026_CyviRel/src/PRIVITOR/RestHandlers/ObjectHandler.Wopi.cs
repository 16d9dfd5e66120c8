using System.Linq;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using CyviRel.Web.Service.Utils;
using ApiObjVer = CyviRelAPI.ObjVer;

namespace PRIVITOR.RestHandlers
{
    /// <summary>The object handler's members that the WOPI host calls: creating objects, check-out state and files.</summary>
    public partial class ObjectHandler
    {
        /// <summary>Creates an object of the type with the values; it stays checked out unless <paramref name="checkIn"/>.</summary>
        public ExtendedObjectVersion CreateObject(int objectType, ObjectCreationInfo creationInfo, bool checkIn)
        {
            var created = LogicContext.Vault.ObjectOperations.CreateNewObjectEx(objectType,
                PropertyValue.ParseProperties(creationInfo.PropertyValues ?? new System.Collections.Generic.List<PropertyValue>()), checkIn);
            return ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(created, GetParameter("include", ""), LogicContext);
        }

        /// <summary>
        /// The object as the folder of its files: one item, the object's latest version (a multi-file document's
        /// contents are its files).
        /// </summary>
        public FolderContentItems GetMFDContents(ApiObjVer objVer)
        {
            var version = objVer.IsLatest()
                ? LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objVer.ObjID, true).VersionData
                : LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, false);
            return new FolderContentItems
            {
                Items = new[] { new FolderContentItem { FolderContentItemType = CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeObjectVersion, ObjectVersion = new ObjectVersion(version) } },
                IsMFDContents = true,
            };
        }

        /// <summary>The version's value of the property definition (its ID as text); a property it lacks is not found (404).</summary>
        public PropertyValue GetSinglePropertyValue(ApiObjVer objVer, string propertyDef)
        {
            int id = Parser.ParseInteger(propertyDef, "property definition");
            var properties = GetVersionAndProperties(objVer).Properties;
            var value = properties.Cast<CyviRelAPI.PropertyValue>().FirstOrDefault(p => p.PropertyDef == id)
                ?? throw new NotFoundException($"The object has no value of the property {id}.");
            return new PropertyValue(value);
        }

        /// <summary>Checks the object out, or checks in its checked-out version.</summary>
        public ObjectVersion SetCheckOutStatus(ApiObjVer objVer, MFCheckOutStatus status)
        {
            var objects = LogicContext.Vault.ObjectOperations;
            if (status == MFCheckOutStatus.MFCheckOutStatusCheckedIn)
                return new ObjectVersion(objects.CheckIn(objects.GetLatestObjVer(objVer.ObjID, true)));
            return new ObjectVersion(objects.CheckOut(objVer.ObjID));
        }

        /// <summary>Makes the checked-out version a single-file object (or a multi-file one).</summary>
        public ObjectVersion SetSingleFileObject(ApiObjVer objVer, bool singleFile) =>
            new ObjectVersion(LogicContext.Vault.ObjectOperations.SetSingleFileObject(objVer, singleFile));
    }
}
