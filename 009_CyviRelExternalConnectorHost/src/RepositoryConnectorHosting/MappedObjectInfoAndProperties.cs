/*
 * Bundles the data mapped for one external object (identities, object info, properties, ACL,
 * indexing time and repository path) with the ObjectVersionDataResponse it came from. The
 * IResponse members pass straight through to that response. CreateFailed builds a placeholder from
 * a failed response, filled with error properties and repository information.
 * GetAsObjectVersionExWp and GetAsFileInfoForFix turn the bundle into the shapes used for object
 * data and for per-file indexing entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Common.Types;
using PropertyValueCollection = CyviRel.Common.Types.PropertyValueCollection;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public class MappedObjectInfoAndProperties : IResponse
    {
        public ObjectVersionDataResponse Response { get; private set; }

        public Identity OriginalIdentity { get; set; }

        public Identity CurrentIdentity { get; set; }

        #region Mappable info

        /// <summary>
        /// Most of the information corresponding to an external object.
        /// </summary>
        public SearchResultsItem ObjectInfo { get; set; }

        /// <summary>
        /// The collection of properties corresponding to object (of the respective type).
        /// </summary>
        public PropertyValueCollection Properties { get; set; }

        /// <summary>
        /// Reads through ObjectInfo, so ObjectInfo must be set before either this or
        /// ExternalRepositoryId is read.
        /// </summary>
        public ObjID ObjId => ObjectInfo.ObjID;

        public ExternalRepositoryID ExternalRepositoryId => ObjectInfo.ExternalRepositoryID;

        /// <summary>
        /// The combined ACL of the object instance.
        /// </summary>
        public AccessControlList Acl { get; set; }

        /// <summary>
        /// May be different than Properties.LastModified, for example if the external system 
        /// is not the property source for anything. Any value provided by TryGetLastModifiedAsync 
        /// is used, then Properties.LastModified and finally DateTime.Now
        /// </summary>
        /// <remarks>This is always in UTC.</remarks>
        public DateTime LastModifiedDateForIndexing { get; set; }

        /// <summary>
        /// The repository path corresponding to the object instance, if available.
        /// </summary>
        public FolderCollection RepositoryPath { get; set; }
        #endregion

        #region Response implementation
        /// <summary>
        /// All four IResponse members read through the IResponse view of Response, so a null
        /// Response makes each of them throw.
        /// </summary>
        public Identity RequestedIdentity => ((IResponse)Response).RequestedIdentity;

        public ErrorInfo Error => ((IResponse)Response).Error;

        public object Result => ((IResponse)Response).Result;

        public bool Successful => ((IResponse)Response).Successful;
        #endregion

        public static MappedObjectInfoAndProperties CreateFailed(RepositoryConnectionContext context, ObjectVersionDataResponse response)
        {
            // Only failed responses are accepted; passing a successful one throws an
            // ArgumentException with no message.
            if (response.Successful)
                throw new ArgumentException();

            // Properties filled to None/Null, with repository info set.
            var iconChecksum = context.Connection.GetConnectionInfo().IconId;
            // The error property set is extended with repository information (connection ID,
            // display name and icon ID), so the placeholder still shows which connection it came
            // from.
            var errorProperties = MappingHelper.MapErrorToMFilesIncompleteProperties();
            errorProperties.Add(ObjectBaseProperties.GetRepositoryInformation(context.ConnectionId, context.Declaration.DisplayName, iconChecksum));
            
            // Object info with only object ID set.
            var errorObjectInfo = new SearchResultsItem();
            // Only the object ID is set on the placeholder's object info, taken from the requested
            // identity through TryGetObjId.
            errorObjectInfo.ObjectLevelInfo.ObjID = response.RequestedIdentity.TryGetObjId(context);

            // The requested identity is used as both the original and the current identity; the
            // ACL and repository path are null and the indexing time is Constants.ZeroFileTimeUtc.
            return new MappedObjectInfoAndProperties(
                response.RequestedIdentity,
                response.RequestedIdentity,
                errorObjectInfo,
                errorProperties,
                null,
                Constants.ZeroFileTimeUtc, 
                null,
                response);
        }

        public MappedObjectInfoAndProperties(
            Identity originalIdentity, Identity currentIdentity,
            SearchResultsItem objectInfo,
            PropertyValueCollection properties,
            AccessControlList acl,
            DateTime lastModifiedDateForIndexing,
            FolderCollection repositoryPath,
            ObjectVersionDataResponse response)
        {
            this.OriginalIdentity = originalIdentity;
            this.CurrentIdentity = currentIdentity;
            this.ObjectInfo = objectInfo;
            this.Properties = properties;
            this.Acl = acl;
            this.LastModifiedDateForIndexing = lastModifiedDateForIndexing;
            this.RepositoryPath = repositoryPath;
            this.Response = response;
        }

        /// <summary>
        /// Each call creates a new ObjectVersionExWithProperties from the current ObjectInfo,
        /// Properties and Acl, so later changes to those setters show up in the next call.
        /// </summary>
        public ObjectVersionExWithProperties GetAsObjectVersionExWp() =>
            new ObjectVersionExWithProperties(ObjectInfo, Properties, Acl);

        /// <summary>
        /// Runs lazily because of yield return: nothing is read until the result is enumerated, and
        /// every enumeration builds new entries. For an object with three files it yields three
        /// entries. With includeAllFileIds true, each entry's AllFiles lists all three file IDs;
        /// otherwise it is empty. The single allFiles collection is shared by every entry.
        /// </summary>
        public IEnumerable<FileInfoForFIX> GetAsFileInfoForFix(bool destroyed, LogicalTimestamp timestamp, bool includeAllFileIds)
        {
            FileIdCollection allFiles;

            if(includeAllFileIds)
            {
                allFiles = new FileIdCollection(
                    ObjectInfo.Files.Select(f => f.FileVersion.FileId).ToList()
                );
            }
            else
            {
                allFiles = new FileIdCollection();
            }

            foreach(var file in ObjectInfo.Files)
            {
                // ObjectData is rebuilt for each file, so entries do not share one object-data
                // instance. RelativeRelevanceScore is always 0.
                var fileInfo = new FileInfoForFIX
                {
                    ObjFileVersion = new ObjFileVer(ObjId, file.FileVersion),
                    Destroyed = destroyed,
                    Extension = file.Extension,
                    RelativeRelevanceScore = 0f,
                    LogicalSize = file.Size,
                    AllFiles = allFiles,
                    LogicalVersion = timestamp,
                    ObjectData = this.GetAsObjectVersionExWp(),
                    LastModifiedForIndexing = LastModifiedDateForIndexing,
                    RepositoryPath = RepositoryPath,
                };

                yield return fileInfo;
            }
        }
    }
}
