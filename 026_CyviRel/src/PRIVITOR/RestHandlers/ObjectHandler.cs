/*
 * Updates the properties, and optionally a named ACL, of a batch of objects sent to a REST
 * endpoint, and serves batch reads of objects, files, properties and permissions. The update input
 * is split into vault objects (non-zero ID) and external items (ID 0). Both sets pass through
 * PrepareSetPropertiesParamsOfMultipleObjects, which compares the requested values with the latest
 * server version and queues only objects that differ. External items are then promoted or updated
 * one at a time, and vault objects are updated in one batch call on a cloned vault whose push sink
 * carries any e-sign responses. Every result is written into the output slot that matches the
 * item's position in the request. The read endpoints loop over their input and call a per-item
 * overload, keeping the input order.
 */
using CyviRelAPI;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using PRIVITOR.Utils;
using NUglify.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace PRIVITOR.RestHandlers
{
    public partial class ObjectHandler : RestHandler
    {
        /// <summary>
        /// Returns one ExtendedObjectVersion per request item, in request order, filled in three
        /// passes: external items that were changed, vault objects, and then external items that
        /// were left unchanged.
        /// </summary>
        [RestMethod("/objects/setmultipleobjproperties", Method = "PUT")]
        public ExtendedObjectVersion[] SetPropertiesAndPermissionForMultipleObjects(ObjectsUpdateInfo objectsUpdateInfo)
        {
            // Vault objects are the items with a non-zero ID; the rest are handled as external
            // repository items.
            var newObjectsUpdateInfo = new ObjectsUpdateInfo()
            {
                ChangeACLForAllVersions = objectsUpdateInfo.ChangeACLForAllVersions,
                MultipleObjectInfo = objectsUpdateInfo.MultipleObjectInfo.Where(x => x.ObjVer.ID != 0).ToList(),
                NamedACL = objectsUpdateInfo.NamedACL
            };
            // Except compares items by equality and yields distinct elements, so this set holds
            // every item with ID 0, and equal duplicates appear only once.
            var filesNewObjectUpdateInfo = new ObjectsUpdateInfo()
            {
                ChangeACLForAllVersions = objectsUpdateInfo.ChangeACLForAllVersions,
                MultipleObjectInfo = objectsUpdateInfo.MultipleObjectInfo.Except(newObjectsUpdateInfo.MultipleObjectInfo).ToList(),
                NamedACL = objectsUpdateInfo.NamedACL
            };
            // The list is pre-sized with nulls so each pass can assign by index; its length always
            // equals the request count.
            var objectVersions = new List<ExtendedObjectVersion>(new ExtendedObjectVersion[objectsUpdateInfo.MultipleObjectInfo.Count]);
            // Each prepare call reads the latest version of every object it is given and notifies
            // access, even for objects that end up unchanged.
            var propertiesToUpdate = PrepareSetPropertiesParamsOfMultipleObjects(newObjectsUpdateInfo);
            var filesPropertiesToUpdate = PrepareSetPropertiesParamsOfMultipleObjects(filesNewObjectUpdateInfo);
            // Clone vault to do "parallel activities"
            var clonedVault = ((IVault)LogicContext.Vault).CloneForParallelActivity();
            // The sink is attached to the cloned vault so server data push requests made during
            // the update reach it; e-sign responses and their vault clones are queued on it below.
            CyviRel.Web.Service.Structs.MFilesAPIJSON.ServerDataPushSink serverDataPushSink = new CyviRel.Web.Service.Structs.MFilesAPIJSON.ServerDataPushSink();
            clonedVault.ServerDataPushOperations.SetServerDataPushSink(serverDataPushSink);
            // Holds the signed vault from the last e-sign iteration, so it can be released once
            // the updates finish.
            CyviRelAPI.Vault vault2 = null;

            // E-sign responses are used only when authentication data comes with them.
            if (objectsUpdateInfo.Authentication != null && objectsUpdateInfo.ESignResponses != null)
            {
                for (var i = 0; i < objectsUpdateInfo.ESignResponses.Count; i++)
                {
                    if (objectsUpdateInfo.ESignResponses[i] != null)
                    {
                        // Each non-null response gets its own vault clone, stored in the sink next
                        // to the response at the same list position.
                        var cloneVault = ((IVault)LogicContext.Vault).CloneForParallelActivity();
                        vault2 = getSignedVault(objectsUpdateInfo.Authentication, objectsUpdateInfo.Authentication.AuthenticationData);
                        // The detached session ID is stored on the response before it is
                        // serialized, so the JSON sent through the sink carries it.
                        objectsUpdateInfo.ESignResponses[i].signatureProofSessionId = vault2.DetachSession();
                        string response = objectsUpdateInfo.ESignResponses[i].ToJSONString();
                        serverDataPushSink.Responses.Add(response);
                        serverDataPushSink.VaultClones.Add(cloneVault);
                    }
                }
            }

            // Stays null when no vault object needed changes, and the later loop then fetches
            // every object on its own.
            CyviRelAPI.ObjectVersionAndPropertiesOfMultipleObjects updatedObjectVersionAndPropertiesOfObjects = null;
            try
            {
                // External items go first and one at a time, because each one needs either a
                // promote or a plain property set.
                foreach (CyviRelAPI.SetPropertiesParams eachPropertieToUpdate in filesPropertiesToUpdate)
                {
                    string externalObjectID = eachPropertieToUpdate.ObjVer.ExternalRepositoryObjectID.ToString();
                    string externalRepository = eachPropertieToUpdate.ObjVer.ExternalRepositoryName.ToString();
                    // The output slot is found by comparing repository name and object ID as
                    // strings against the original request list.
                    int index = objectsUpdateInfo.MultipleObjectInfo.FindIndex(x => x.ObjVer.ExternalRepositoryName == externalRepository && x.ObjVer.ExternalRepositoryObjectID == externalObjectID);
                    // When property definition 100 is present with a lookup ID other than -107,
                    // the item is promoted into the vault; otherwise its properties are set where
                    // it lives.
                    CyviRelAPI.PropertyValue pv = eachPropertieToUpdate.PropertyValuesToSet.SearchForProperty(100);
                    if (pv != null && pv.TypedValue.GetLookupID() != -107)
                    {
                        var updated = clonedVault.ExternalObjectOperations.PromoteObject(eachPropertieToUpdate.ObjVer, eachPropertieToUpdate.PropertyValuesToSet, MFACLEnforcingMode.MFACLEnforcingModeUseDefaults, null);
                        objectVersions[index] = ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(updated.VersionData, updated.Properties, GetParameter("include", ""), LogicContext);
                    }
                    else
                    {
                        var updated = clonedVault.ObjectPropertyOperations.SetProperties(eachPropertieToUpdate.ObjVer, eachPropertieToUpdate.PropertyValuesToSet);
                        objectVersions[index] = ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(updated.VersionData, updated.Properties, GetParameter("include", ""), LogicContext);
                    }
                }

                // The batch call is skipped when preparation found no changed vault objects.
                if (propertiesToUpdate.Count > 0)
                {
                    updatedObjectVersionAndPropertiesOfObjects = clonedVault.ObjectPropertyOperations.SetPropertiesOfMultipleObjects(propertiesToUpdate);
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // Only COMException is caught; its message decides whether it is rethrown as it is
                // or replaced.
                var exception = ex as Exception;
                if (ex.Message.Contains(ESignException.ErrorMessage))
                {
                    // The replacement carries the sink's captured request and the e-sign
                    // responses, so the caller gets what the signature prompt needs.
                    exception = new ESignException(serverDataPushSink.Request, LogicContext, objectsUpdateInfo.ESignResponses);
                } 
                // The sink is detached on both the failure and the success path, so the cloned
                // vault stops pushing data to it.
                clonedVault.ServerDataPushOperations.SetServerDataPushSink(null);
                throw exception;
            }
            clonedVault.ServerDataPushOperations.SetServerDataPushSink(null);
            if (vault2 != null)
            {
                // The signed vault is a COM object, so its reference is released explicitly.
                if (System.Runtime.InteropServices.Marshal.IsComObject(vault2)) System.Runtime.InteropServices.Marshal.ReleaseComObject(vault2);
            }





            CyviRelAPI.ObjectVersion objectVersion = null;
            // COM collections are 1-based. batchIndex walks the batch results in order and advances
            // only when the current result's ID matches this object. Objects left out as unchanged
            // therefore fall through to a separate fetch. This relies on results coming back in
            // the same order as the parameters.
            var batchIndex = 1;
            // Iterates vault objects in request order, which is the same order the batch
            // parameters were built in.
            foreach (ObjectVersionPropertiesInfo property in newObjectsUpdateInfo.MultipleObjectInfo)
            {
                // Update the metadata card of the object and return the new object properties
                var objectID = property.ObjVer.ID;
                // The item's position in the full request list, used as its output slot.
                int k = objectsUpdateInfo.MultipleObjectInfo.IndexOf(property);
                var mfilesObjVer = property.ObjVer.toMFType();
                CyviRelAPI.ObjectVersionAndProperties objectVersionAndProperties = null;
                CyviRelAPI.ObjectVersionAndProperties tempObjectVersion = null; 
                //Get if the properties are in the objectVersionAndPropertiesArray
                if (updatedObjectVersionAndPropertiesOfObjects != null && updatedObjectVersionAndPropertiesOfObjects.Count > 0 && batchIndex <= updatedObjectVersionAndPropertiesOfObjects.Count)
                {
                     tempObjectVersion = updatedObjectVersionAndPropertiesOfObjects[batchIndex];
                }
                // Example: for A, B and C where B was unchanged, the batch holds A and C. A
                // matches index 1 and batchIndex becomes 2. For B, index 2 holds C, so the IDs
                // differ and B is fetched. C then matches index 2.
                if (tempObjectVersion != null&& tempObjectVersion.ObjVer.ID == objectID)
                {
                    objectVersionAndProperties = tempObjectVersion;
                    batchIndex++;
                }
                else
                {
                    // A failed fetch is passed on to the caller.
                    objectVersionAndProperties = LogicContext.Vault.ObjectOperations.GetObjectVersionAndProperties(mfilesObjVer,false);
                }

                // Without a requested ACL, the batch or fetched data is returned as it is.
                if (newObjectsUpdateInfo.NamedACL == null)
                {
                    objectVersions[k] = ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(objectVersionAndProperties, GetParameter("include", ""), LogicContext);
                    continue;
                }
                objectVersion = objectVersionAndProperties.VersionData;
                // ACL changes are applied only to versions that are still visible after the
                // operation and not deleted.
                if (objectVersion.VisibleAfterOperation && !objectVersion.Deleted)
                {
                    // Passes both the ObjVer from the request and the one the update returned, so
                    // the ACL state before and after the update can be compared.
                    var newObjectVersion = UpdateACLIfNecessary(mfilesObjVer, objectVersion.ObjVer, objectsUpdateInfo.NamedACL);
                    if (newObjectVersion != null)
                    {
                        objectVersion = newObjectVersion;
                    }
                
                }
                // The version from the ACL update, when there was one, is paired with the
                // properties from the property update.
                objectVersions[k] = ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(objectVersion, objectVersionAndProperties.Properties, GetParameter("include", ""), LogicContext);
            }
            // External items that needed no change still return their current latest versions.
            // This keeps every input slot populated.
            if (filesNewObjectUpdateInfo.MultipleObjectInfo.Count>0)
            {
                foreach (ObjectVersionPropertiesInfo property in filesNewObjectUpdateInfo.MultipleObjectInfo)
                {
                    string externalObjectID = property.ObjVer.ExternalRepositoryObjectID.ToString();
                    string externalRepository = property.ObjVer.ExternalRepositoryName.ToString();
                    int index = objectsUpdateInfo.MultipleObjectInfo.FindIndex(x => x.ObjVer.ExternalRepositoryName == externalRepository && x.ObjVer.ExternalRepositoryObjectID == externalObjectID);
                    // Slots already filled by the promote or set pass are kept; only unchanged
                    // external items reach the fetch below.
                    if (objectVersions[index] != null)
                    {
                        continue;
                    }
                    var mfilesObjVer = property.ObjVer.toMFType(); 
                    // Unchanged external items return their latest version, not the version named
                    // in the request.
                    var objectVersionAndProperties = LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(mfilesObjVer.ObjID, true, false);
                    objectVersions[index] = ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(objectVersionAndProperties, GetParameter("include", ""), LogicContext);
                }   
            }


            // The array has the same order and length as the request.
            return objectVersions.ToArray();
        }

        /// <summary>
        /// Returns the new version when the named ACL was applied, or null when nothing was done.
        /// It does nothing when the requested named ACL already has the object's current ACL ID. It
        /// also does nothing when the ACL differs between the requested version and the updated
        /// one, which leaves that result in place.
        /// </summary>
        private CyviRelAPI.ObjectVersion UpdateACLIfNecessary(CyviRelAPI.ObjVer oldObjVer, CyviRelAPI.ObjVer newObjVer, CyviRel.Web.Service.Structs.NamedACL accessControlList)
        {
            var nacl = GetNACL(newObjVer);
            var oldNacl = GetNACL(oldObjVer);

            if (accessControlList != null && accessControlList.IsNamedACL
                && nacl.ID == accessControlList.ID)
            {
                return null;
            }

            // The ACL is applied only when StringExtensions.JsonCompare reports that the updated
            // version's ACL matches the requested version's ACL.
            if (StringExtensions.JsonCompare(nacl, oldNacl))
            {
                return SetNACL(newObjVer, false, accessControlList);
            }
            return null;
        }
        /// <summary>
        /// Builds batch parameters only for objects whose requested properties differ from the
        /// latest server version, so the result can hold fewer entries than the input. The caller
        /// matches results back to objects by ID for that reason.
        /// </summary>
        private SetPropertiesParamsOfMultipleObjects PrepareSetPropertiesParamsOfMultipleObjects(ObjectsUpdateInfo objectsUpdateInfo)
        {
            var propertiesParamsOfMultipleObjects = new SetPropertiesParamsOfMultipleObjectsClass();

            // Timestamp values of these property definitions are left out of the display-value
            // comparison. Server properties with these definitions are also never added to
            // nonRemovablePropertyDefs.
            int[] countryLocaleProps = { 20, 21, 81, 24, 90 };

            var objectClassProperty = 33;
            var vaultOnlyProperty = 45;
            var repositoryLocationOfExternalFiles = 97;
            //Check changes in each property
            for (var index = 0; index < objectsUpdateInfo.MultipleObjectInfo.Count; index++)
            {
                // The comparison uses the latest server version, whatever version the request
                // named.
                var mfilesObjVer = objectsUpdateInfo.MultipleObjectInfo[index].ObjVer.toMFType();
                var updateProperties = objectsUpdateInfo.MultipleObjectInfo[index].Properties;
                var changeNames = false;
                // Collects the server property definitions that the request does not mention; they
                // are passed with the update parameters.
                var nonRemovablePropertyDefs = new IDsClass();
                var propertyChanged = false;

                var actualObjectVersion = LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(mfilesObjVer.ObjID, true, false);
                // Get notification of the object to update last access time and last access by parameters
                LogicContext.Vault.ObjectOperations.NotifyObjectAccess(mfilesObjVer.ObjID);
                // Definition 0 on the server is compared only when the request includes it.
                var containsObjectClass = false;
                var properties = new List<int>();
                foreach (var property in updateProperties)
                {
                    if (property.PropertyDef == 0)
                    {
                        containsObjectClass = true;
                    }
                    properties.Add(property.PropertyDef);
                }
                // Counts request properties that matched a server property; this is checked
                // against the request size after the scan.
                var count = 0;
                //Check for changes and update the variables.
                for (var j = 1; j <= actualObjectVersion.Properties.Count; j++)
                {
                    // Server property collections are 1-based, so the loop runs from 1 to Count.
                    var actualProperty = actualObjectVersion.Properties[j];
                    // A few properties doesn't have to be taken into account.
                    if (!containsObjectClass && actualProperty.PropertyDef == 0)
                        continue;
                    // After the scan, properties holds only requested definitions that the server
                    // version lacks.
                    properties.Remove(actualProperty.PropertyDef);
                    // Check if update properties contains the update property
                    var isNotRemovable = false;
                    foreach (var property in updateProperties)
                    {
                        if (actualProperty.PropertyDef == property.PropertyDef)
                        {
                            // Values are compared by display text. A requested objectClassProperty
                            // always counts as changed, and a timestamp with a definition in
                            // countryLocaleProps is never compared.
                            var prop = property.toMFType();
                            isNotRemovable = true;
                            // Increment count
                            ++count;
                            //Timestamp datatypes are different so it won't find the value unless it is a timestamp.
                            if (actualProperty.TypedValue.DataType != GalreNixType.MFDatatypeTimestamp ||
                                !countryLocaleProps.Contains(actualProperty.PropertyDef))
                            {
                                // Check if names or titles has been changed
                                if (String.Compare(prop.TypedValue.DisplayValue, actualProperty.TypedValue.DisplayValue) != 0 || actualProperty.PropertyDef == 33)
                                {
                                    // Only a changed value for definition 100 turns on name
                                    // changes for the object.
                                    if (prop.PropertyDef == 100)
                                    {
                                        changeNames = true;
                                    }
                                    propertyChanged = true;
                                    // The first change found stops the inner loop, and the outer
                                    // loop stops right after it.
                                    break;
                                }
                            }
                        }

                    }
                    // Definition 29 still counts as matched above but takes no part in the removal
                    // handling below.
                    if (actualProperty.PropertyDef == 29)
                    {
                        continue;
                    }
                    // A server property missing from the request marks the object changed, unless
                    // it is objectClassProperty. It also does not mark a change when it is
                    // vaultOnlyProperty or repositoryLocationOfExternalFiles with a null value.
                    // Example: an external object whose null 97 is absent from the request is not
                    // marked changed, but 97 is still added to the list.
                    if (!isNotRemovable && !countryLocaleProps.Contains(actualProperty.PropertyDef))
                    {
                        if (actualProperty.PropertyDef != objectClassProperty)
                        {
                            if (actualProperty.TypedValue.Value != DBNull.Value || (actualProperty.PropertyDef != repositoryLocationOfExternalFiles && actualProperty.PropertyDef != vaultOnlyProperty)) // This property is null for external objects and thats why it shouldn't be a non  removable property.
                            {
                                propertyChanged = true;
                            }
                        }
                        nonRemovablePropertyDefs.Add(-1, actualProperty.PropertyDef);

                    }
                    // Because the scan stops at the first change, later server properties are
                    // neither examined nor added to nonRemovablePropertyDefs.
                    if (propertyChanged)
                        break;
                }
                var updatedProperties = CyviRel.Web.Service.Structs.PropertyValue.ParseProperties(updateProperties);
                foreach (CyviRelAPI.PropertyValue pv in updatedProperties)
                {
                    //See if the props match and if the props are timestamps, check that the seconds
                    //are the same. if they are, that means that the update timestamp is the same. Even if the fraction differ
                    try
                    {
                        // When two timestamps differ only in fraction, the server value is used.
                        // Example: a request value of 10:15:30.500 against a server value of
                        // 10:15:30.120 becomes 10:15:30.120. Any exception in these checks is
                        // swallowed and the parsed request value stays as it is.
                        if (pv.TypedValue.DataType == GalreNixType.MFDatatypeTimestamp)
                        {
                            var actual = actualObjectVersion.Properties.SearchForProperty(pv.PropertyDef);
                            var actualTimestamp = pv.TypedValue.GetValueAsTimestamp();
                            var t = actual.TypedValue.GetValueAsTimestamp();
                            if (actualTimestamp.Fraction != t.Fraction &&
                                actualTimestamp.Year == t.Year &&
                                actualTimestamp.Month == t.Month &&
                                actualTimestamp.Day == t.Day &&
                                actualTimestamp.Hour == t.Hour &&
                                actualTimestamp.Minute == t.Minute &&
                                actualTimestamp.Second == t.Second)
                            {
                                pv.TypedValue = actual.TypedValue;
                            }
                        }
                        // Work around PRIVITOR issue where text properties with text that consists of only white spaces or are empty gets converted into NULL values upon serialization and then saved, causing the text to disappear when you are not logged in as the document creator/special privileges.
                        else if (pv.TypedValue.DataType == GalreNixType.MFDatatypeMultiLineText || pv.TypedValue.DataType == GalreNixType.MFDatatypeText)
                        {
                            var actual = actualObjectVersion.Properties.SearchForProperty(pv.PropertyDef);
                            // When both texts are null, empty or whitespace only, the server's
                            // value replaces the requested one.
                            string actual_value = actual.TypedValue.GetValueAsUnlocalizedText();
                            string update_value = pv.TypedValue.GetValueAsUnlocalizedText();
                            // Avoid situations where both of the texts are empty
                            if (actual_value.IsNullOrWhiteSpace() && update_value.IsNullOrWhiteSpace())
                            {
                                //Backup value by the actual one.
                                pv.TypedValue = actual.TypedValue; 
                            }

                        }
                    }
                    catch { }
                    // A requested null for definition 39, which the server version lacks, is
                    // counted as matched.
                    if (pv.PropertyDef == 39 && properties.Contains(39) && pv.TypedValue.Value == DBNull.Value)
                    {
                        count++;
                    }
                }
                // Example: five properties are requested and four match. If the one left in
                // properties is 40, the object stays unchanged; any other definition left over
                // marks it changed.
                if (count != updateProperties.Count)
                {
                    //if there is any property that is not found, something must have changed and should be updated.
                    if (properties.Where(propertyDef => propertyDef != 40).Count() > 0)
                    {
                        propertyChanged = true;
                    }
                }
                if (propertyChanged)
                {
                    var propertiesToUpdate = new SetPropertiesParamsClass();
                    MFObjectOperationFlags flags;
                    // Name changes are allowed when the request asks for them or definition 100
                    // changed; otherwise the original display name is kept as the title.
                    if (objectsUpdateInfo.MultipleObjectInfo[index].AllowNameChange || changeNames)
                    {
                        flags = MFObjectOperationFlags.MFObjectOperationFlagsNone;
                    }
                    else
                    {
                        flags = MFObjectOperationFlags.MFObjectOperationFlagsUseOriginalDisplayNameAsTitle;
                    }

                    propertiesToUpdate.SetWithPermissions(mfilesObjVer, true, true, updatedProperties,
                    true, nonRemovablePropertyDefs, flags, MFACLEnforcingMode.MFACLEnforcingModeUseDefaults, null);

                    // An index of -1 appends the parameters to the batch collection.
                    propertiesParamsOfMultipleObjects.Add(-1, propertiesToUpdate);
                }
            }
            return propertiesParamsOfMultipleObjects;
        }
        //Call Update properties and save changes
        private ExtendedObjectVersion SetProperties(string typeID, string objectID, string version, bool allowNameChange, List<CyviRel.Web.Service.Structs.PropertyValue> properties)
        {
            var updatedObject = new ObjectsUpdateInfo(new CyviRel.Web.Service.Structs.ObjVer(Parser.GetObjVer(typeID, objectID, version)), properties, allowNameChange);
            return SetPropertiesAndPermissionForMultipleObjects(updatedObject)[0];
        }
        //Get objectVersion Permissions
        [RestMethod("/objects/permissions", Method = "put")]
        public CyviRel.Web.Service.Structs.ObjectVersionPermissions[] GetObjectVersionPermissions(CyviRel.Web.Service.Structs.ObjVer[] objVers)
        {
            List<CyviRel.Web.Service.Structs.ObjectVersionPermissions> permList = new List<CyviRel.Web.Service.Structs.ObjectVersionPermissions>();
            foreach (CyviRel.Web.Service.Structs.ObjVer oObj in objVers)
            {
                CyviRel.Web.Service.Structs.ObjectVersionPermissions output = GetObjectVersionPermissions(oObj.toMFType());
                permList.Add(output);
            }

            return permList.ToArray();

        }

        /// <summary>
        /// Loads each object through the single-object GetObject, in request order.
        /// </summary>
        [RestMethod("/objects", Method = "put")]
        public ExtendedObjectVersion[] GetObjects(CyviRel.Web.Service.Structs.ObjVer[] objVers)
        {
            List<ExtendedObjectVersion> result = new List<ExtendedObjectVersion>();
            foreach (CyviRel.Web.Service.Structs.ObjVer objVer in objVers)
            {
                var o = GetObject(objVer.toMFType());
                result.Add(o);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Items can be object versions or file versions; a file is resolved to the object version
        /// that holds it.
        /// </summary>
        [RestMethod("/objects/objectVersionsOrFiles", Method = "put")]
        public CyviRel.Web.Service.Structs.ObjectVersion[] GetObjects(CyviRel.Web.Service.Structs.Input.ObjVerOrFileVer[] objVerOrFileVerArray)
        {
            List<CyviRel.Web.Service.Structs.ObjectVersion> objVersionArray = new List<CyviRel.Web.Service.Structs.ObjectVersion>();
            CyviRelAPI.ObjectVersion objectVersion = null;
            foreach (ObjVerOrFileVer objVerOrFileVer in objVerOrFileVerArray)
            {
                if (!objVerOrFileVer.IsFile)
                {
                    objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(
                            objVerOrFileVer.ObjVer.toMFType(), false, false);
                }
                else
                {
                    objectVersion = GetObjectVersionFromFile(objVerOrFileVer.FileVer);
                }
                objVersionArray.Add(new CyviRel.Web.Service.Structs.ObjectVersion(objectVersion));
                
            }
            return objVersionArray.ToArray();
        }

        /// <summary>
        /// Walks the history of the object that owns the file, in the order GetHistory returns it.
        /// The result is the first version with a file whose ID, version, external file ID and
        /// external version all match, or null if none does.
        /// </summary>
        private CyviRelAPI.ObjectVersion GetObjectVersionFromFile(CyviRel.Web.Service.Structs.FileVer fileVer)
        {
            CyviRelAPI.ObjectVersion objectVersion = null;
            CyviRelAPI.ObjID objID = LogicContext.Vault.ObjectFileOperations.GetObjIDOfFile(fileVer.ID);
            foreach (CyviRelAPI.ObjectVersion objVer in LogicContext.Vault.ObjectOperations.GetHistory(objID))
            {
                foreach (CyviRelAPI.ObjectFile f in objVer.Files)
                {
                    if (f.FileVer.ID == fileVer.ID
                        && f.FileVer.Version == fileVer.Version
                        && f.FileVer.ExternalRepositoryFileID == fileVer.ExternalRepositoryFileID
                        && f.FileVer.ExternalRepositoryFileVersionID == fileVer.ExternalRepositoryFileVersionID)
                    {
                        objectVersion = objVer;
                        // Leaves only the inner file loop; the check below ends the history walk.
                        break;
                    } 
                }
                if (objectVersion != null)
                {
                    break;
                }
                
            }
            return objectVersion;
        }

        [RestMethod("/objects/getproperties", Method = "PUT")]
        public PropertiesWithIconClues[] GetProperties(List<CyviRel.Web.Service.Structs.ObjVer> objVers) {
            List<PropertiesWithIconClues> output = new List<PropertiesWithIconClues>();
            foreach (CyviRel.Web.Service.Structs.ObjVer oObj in objVers) {

                var x = GetProperties(oObj.toMFType());
                // The Value of each per-object result is cast to PropertiesWithIconClues.
                output.Add((PropertiesWithIconClues)x.Value);
            }

            return output.ToArray();
        }


        [RestMethod("/objects/effectivePermissions", Method = "put")]
        public CyviRel.Web.Service.Structs.EffectivePermissions[] GetEffectivePermissions(CyviRel.Web.Service.Structs.ObjVer[] objVers)
        {
            List<CyviRel.Web.Service.Structs.EffectivePermissions> permList = new List<CyviRel.Web.Service.Structs.EffectivePermissions>();
            foreach (CyviRel.Web.Service.Structs.ObjVer oObj in objVers)
            {
                CyviRel.Web.Service.Structs.EffectivePermissions output = GetEffectivePermissions(oObj.toMFType());
                //Get Object Ver from where this array will go to after return.
                output.ObjVer = oObj;
                permList.Add(output);
            }
            return permList.ToArray();
        }

        /// <summary>
        /// Returns the class's name property, unless a vault language is known and the given
        /// properties include the object type's title property. In that case it sets
        /// isTranslatedTextEffective and returns the title property ID instead.
        /// </summary>
        private int GetTranslatedProperty(int classID, CyviRelAPI.PropertyValues properties, CyviRelAPI.ObjVer objVer, CyviRelAPI.ObjType objType)
        {
            int translatedProperty = LogicContext.Vault.ClassOperations.GetObjectClass(classID).NamePropertyDef;
            int vaultLanguage = LogicContext.Settings.UpdatedVaultLanguage;
            // Sometimes the culture not passed properly to vault from PRIVITORApp, so no translation happens at all.
            // In such case try to take the culture from vault's user settings
            if (vaultLanguage <= 0)
                vaultLanguage = LogicContext.Vault.UserSettingOperations.GetVaultLanguage();
            // When both sources give a language of 0 or less, no scan is done and the class's name
            // property is returned.
            if (vaultLanguage > 0)
            {
                for (int i = 1; i <= properties.Count; i++)
                {
                    if (objType.TitlePropertyID == properties[i].PropertyDef)
                    {
                        isTranslatedTextEffective = true;
                        return objType.TitlePropertyID;
                    }
                }
            }
            return translatedProperty;
        }
    }
}
