/*
 * Defines serializable data holders for the web service and the rules that build them from API
 * objects. Most holders copy their API counterpart field by field and keep a parameterless
 * constructor for deserialization. SharedLinkInfo also converts back to the API type.
 * TaskPaneGoToItem builds the go-to list for a vault: it starts from a fixed set of built-in
 * views, then applies per-user registry settings that can retitle, add or remove entries. Registry
 * handles are closed in a finally block on every path.
 */
using CyviRelAPI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CyviRel.Web.Service {
  namespace Structs {
    /// <summary>
    /// Mirrors the API capability flags as plain booleans so they can be serialized and sent to the
    /// client without holding a reference to the API object.
    /// </summary>
    [Serializable]
    public class ServerVaultCapabilities {
      /// <summary>Indicates whether or not the server supports the application task queue.</summary>
      public bool ApplicationTaskQueueSupported;
      /// <summary>Indicates whether or not the ModifyObjectClass method supports asynchronous execution.</summary>
      public bool AsyncModifyObjectClassSupported;
      /// <summary>Indicates whether or not the server supports asynchronous NACL propagation.</summary>
      public bool AsyncNACLChangePropagationSupported;
      /// <summary>Indicates whether or not the server supports asynchronous task result retrieval via a task manager ID.</summary>
      public bool AsyncTasksRetrievalSupported;
      /// <summary>Indicates whether or not the server supports automatic metadata.</summary>
      public bool AutomaticMetadataSupported;
      /// <summary>Indicates whether or not the server supports the client HTTP API.</summary>
      public bool ClientHttpApiSupported;
      /// <summary>Indicates whether or not language detection is supported (in Translations.GetTranslation.</summary>
      public bool DetectTextLanguageSupported;
      /// <summary>Indicates whether or not the server supports embedding to salesforce.</summary>
      public bool EmbeddingToSalesforceSupported;
      /// <summary>Indicates whether or not the server supports embedding to SharePoint.</summary>
      public bool EmbeddingToSharePointSupported;
      /// <summary>Indicates whether or not the server supports external repository object migration.</summary>
      public bool ExternalRepositoryObjectMigrationSupported;
      /// <summary>Indicates whether or not the server supports facet searches.</summary>
      public bool FacetSearchSupported;
      /// <summary>Indicates whether or not the server supports FavorFullTextSearch.</summary>
      public bool FavorFullTextSearchSupported;
      /// <summary>Indicates whether or not the server supports downloading files in multiple chunks.</summary>
      public bool FileStreamingSupported;
      /// <summary>Indicates whether or not the server supports duplicate searching for existing objects.</summary>
      public bool FindDuplicatesSupported;
      /// <summary>Indicates whether or not the server supports retrieving options while fetching text content.</summary>
      public bool GetTextContentWithOptionsSupported;
      /// <summary>Indicates whether or not the server supports hierarchical properties on object types.</summary>
      public bool HierarchicalObjectTypePropertiesSupported;
      /// <summary>Indicates whether or not the server supports JSON extension applications.</summary>
      public bool JSONExtApplicationsSupported;
      /// <summary>Indicates whether or not public links pointing to latest version are supported.</summary>
      public bool LatestVersionPublicLinkSharingSupported;
      /// <summary>Indicates whether or not the external named value storage supports conflict detection.</summary>
      public bool NamedValueStorageConflictDetectionSupported;
      /// <summary>Indicates whether or not the server supports object data retrieval in chunks.</summary>
      public bool ObjectDataRetrievalInChunksSupported;
      /// <summary>Indicates whether or not the server support fetching object permissions for read-only clients.</summary>
      public bool ObjectPermissionsForClientSupported;
      /// <summary>Indicates whether or not the server supports property definition searchability configuration.</summary>
      public bool PropertyDefSearchabilitySupported;
      /// <summary>Indicates whether or not the server supports public link based M-Files Web sharing.</summary>
      public bool PublicLinkSharingSupported;
      /// <summary>Indicates whether or not the server supports removing items from "recent" view.</summary>
      public bool RemoveFromRecentsSupported;
      /// <summary>Indicates whether or not the server supports replication configuration id linking.</summary>
      public bool ReplicationConfigurationIDSupported;
      /// <summary>Indicates whether or not the server supports showing the reverse grouping level configuration.</summary>
      public bool ReverseGroupingLevelSupported;
      /// <summary>Indicates whether or not the server supports various search options.</summary>
      public bool SearchOptionsSupported;
      /// <summary>Indicates whether or not the server supports additional filtering and sorting for the GetValueList property returned.</summary>
      public bool SearchReferencedValueListItemsSupported;
      /// <summary>Indicates whether or not the server supports the server-wide settings manager.</summary>
      public bool SettingsManagerSupported;
      /// <summary>Indicates whether or not the server supports undeleting user accounts by GUID.</summary>
      public bool UndeleteUserAccountByGUIDSupported;
      /// <summary>Indicates whether or not the server supports visible ACL in searches.</summary>
      public bool UseUserVisibleACLInSearches;
      /// <summary>Indicates whether or not the server supports vault login accounts.</summary>
      public bool VaultLoginAccountsSupported;
      /// <summary>Indicates whether or not the server supports built-in M-Files Web as web user interface.</summary>
      public bool WebUserInterfaceSupported;
      /// <summary>Indicates whether or not the Embed M-Files to Google GSuite is supported.</summary>
      public bool EmbeddingToGoogleGSuiteSupported;
      /// <summary>Indicates whether or not the Web Clients Production Telemetry is enabled.</summary>
      public bool WebClientsProductionTelemetryEnabled;
      /// <summary>
      /// These four flags are copied in the constructor like every other flag but have no summary
      /// of their own; any flag added here must also be added to the constructor, or it stays
      /// false.
      /// </summary>
      public bool SharedLinkBasedWOPIOperationSupported;
      public bool MdccResolvedOnServer;
      public bool MFilesLinkSupported;
      public bool WebForceSessionBasedToken;

      /// <summary>
      /// A null source leaves every flag at false, so the result reads as a server that supports
      /// nothing, and the constructor does not throw.
      /// </summary>
      public ServerVaultCapabilities( CyviRelAPI.ServerVaultCapabilities serverVaultCapabilities ) {
        if( serverVaultCapabilities != null ) {
          this.ApplicationTaskQueueSupported = serverVaultCapabilities.ApplicationTaskQueueSupported;
          this.AsyncModifyObjectClassSupported = serverVaultCapabilities.AsyncModifyObjectClassSupported;
          this.AsyncNACLChangePropagationSupported = serverVaultCapabilities.AsyncNACLChangePropagationSupported;
          this.AsyncTasksRetrievalSupported = serverVaultCapabilities.AsyncTasksRetrievalSupported;
          this.AutomaticMetadataSupported = serverVaultCapabilities.AutomaticMetadataSupported;
          this.ClientHttpApiSupported = serverVaultCapabilities.ClientHttpApiSupported;
          this.DetectTextLanguageSupported = serverVaultCapabilities.DetectTextLanguageSupported;
          this.EmbeddingToSalesforceSupported = serverVaultCapabilities.EmbeddingToSalesforceSupported;
          this.EmbeddingToSharePointSupported = serverVaultCapabilities.EmbeddingToSharePointSupported;
          this.ExternalRepositoryObjectMigrationSupported = serverVaultCapabilities.ExternalRepositoryObjectMigrationSupported;
          this.FacetSearchSupported = serverVaultCapabilities.FacetSearchSupported;
          this.FavorFullTextSearchSupported = serverVaultCapabilities.FavorFullTextSearchSupported;
          this.FileStreamingSupported = serverVaultCapabilities.FileStreamingSupported;
          this.FindDuplicatesSupported = serverVaultCapabilities.FindDuplicatesSupported;
          this.GetTextContentWithOptionsSupported = serverVaultCapabilities.GetTextContentWithOptionsSupported;
          this.HierarchicalObjectTypePropertiesSupported = serverVaultCapabilities.HierarchicalObjectTypePropertiesSupported;
          this.JSONExtApplicationsSupported = serverVaultCapabilities.JSONExtApplicationsSupported;
          this.LatestVersionPublicLinkSharingSupported = serverVaultCapabilities.LatestVersionPublicLinkSharingSupported;
          this.NamedValueStorageConflictDetectionSupported = serverVaultCapabilities.NamedValueStorageConflictDetectionSupported;
          this.ObjectDataRetrievalInChunksSupported = serverVaultCapabilities.ObjectDataRetrievalInChunksSupported;
          this.ObjectPermissionsForClientSupported = serverVaultCapabilities.ObjectPermissionsForClientSupported;
          this.PropertyDefSearchabilitySupported = serverVaultCapabilities.PropertyDefSearchabilitySupported;
          this.PublicLinkSharingSupported = serverVaultCapabilities.PublicLinkSharingSupported;
          this.RemoveFromRecentsSupported = serverVaultCapabilities.RemoveFromRecentsSupported;
          this.ReplicationConfigurationIDSupported = serverVaultCapabilities.ReplicationConfigurationIDSupported;
          this.ReverseGroupingLevelSupported = serverVaultCapabilities.ReverseGroupingLevelSupported;
          this.SearchOptionsSupported = serverVaultCapabilities.SearchOptionsSupported;
          this.SearchReferencedValueListItemsSupported = serverVaultCapabilities.SearchReferencedValueListItemsSupported;
          this.SettingsManagerSupported = serverVaultCapabilities.SettingsManagerSupported;
          this.UndeleteUserAccountByGUIDSupported = serverVaultCapabilities.UndeleteUserAccountByGUIDSupported;
          this.UseUserVisibleACLInSearches = serverVaultCapabilities.UseUserVisibleACLInSearches;
          this.VaultLoginAccountsSupported = serverVaultCapabilities.VaultLoginAccountsSupported;
          this.WebUserInterfaceSupported = serverVaultCapabilities.WebUserInterfaceSupported;
          this.EmbeddingToGoogleGSuiteSupported = serverVaultCapabilities.EmbeddingToGoogleGSuiteSupported;
          this.WebClientsProductionTelemetryEnabled = serverVaultCapabilities.WebClientsProductionTelemetryEnabled;
          this.SharedLinkBasedWOPIOperationSupported = serverVaultCapabilities.SharedLinkBasedWOPIOperationSupported;
          this.MdccResolvedOnServer = serverVaultCapabilities.MdccResolvedOnServer;
          this.MFilesLinkSupported = serverVaultCapabilities.MFilesLinkSupported;
          this.WebForceSessionBasedToken = serverVaultCapabilities.WebForceSessionBasedToken;

        }
      }

      /// <summary>
      /// Parameterless constructor for deserialization; all flags start false.
      /// </summary>
      public ServerVaultCapabilities() { }
    }

    /// <summary>
    /// Snapshot of the logged-in session's rights and license, built once from the API session
    /// object.
    /// </summary>
    public class SessionInfo {

      /// <summary>
      /// DefaultValue does not set the field; a serializer such as Json.NET reads it only when its
      /// default-value handling is configured, for example to omit false values from the output.
      /// </summary>
      [DefaultValue( false )]
      public bool LicenseAllowsModifications;
      [DefaultValue( false )]
      public bool HasFullControlOfVault;
      [DefaultValue( false )]
      public bool IsAdminUser;
      public string AccountName;
      public string LoginHint;
      public MFACLMode ACLMode;
      public MFAuthType AuthenticationType;
      public bool CanCreateobjects;
      public bool CanForceUndoCheckout;
      public bool CanManageCommonUISettings;
      public bool CanManageTraditionalFolders;
      public bool CanManageCommonViews;
      public bool CanMaterializeViews;
      public bool CanSeeAllObjects;
      public bool CanSeeDeletedObjects;
      public bool InternalUser;
      public int UserID;
      public string FullName;
      /// <summary>
      /// The API constructor below assigns neither this field nor HasFullControlOfVault,
      /// IsAdminUser, FullName or CanDestroyObjects, so they keep their defaults unless set
      /// elsewhere.
      /// </summary>
      public bool isReadOnlyLicense;
      public ServerVaultCapabilities ServerVaultCapabilities;
      public string SerialNumber;
      public string Deployment;
      /// <summary>
      /// Both license fields are filled through ref arguments by the API's LicenseType call, not by
      /// plain assignment.
      /// </summary>
      public string licenseString;
      public MFLicenseType licenseType;
      [DefaultValue( false )]
      public bool AutomaticMetadataEnabled;
      [DefaultValue( false )]
      public bool CanDestroyObjects;

      public SessionInfo() {
        // default constructor required for serialisation
      }

      /// <summary>
      /// Requires a non-null sessinfo, because its first member is read without a check.
      /// </summary>
      public SessionInfo( CyviRelAPI.SessionInfo sessinfo ) {
        AccountName = sessinfo.AccountName;
        LoginHint = sessinfo.LoginHint;
        ACLMode = sessinfo.ACLMode;
        AuthenticationType = sessinfo.AuthenticationType;
        CanCreateobjects = sessinfo.CanCreateObjects;
        CanForceUndoCheckout = sessinfo.CanForceUndoCheckout;
        CanManageCommonUISettings = sessinfo.CanManageCommonUISettings;
        CanManageCommonViews = sessinfo.CanManageCommonViews;
        CanManageTraditionalFolders = sessinfo.CanManageTraditionalFolders;
        CanMaterializeViews = sessinfo.CanMaterializeViews;
        CanSeeAllObjects = sessinfo.CanSeeAllObjects;
        CanSeeDeletedObjects = sessinfo.CanSeeDeletedObjects;
        InternalUser = sessinfo.InternalUser;
        UserID = sessinfo.UserID;
        LicenseAllowsModifications = sessinfo.LicenseAllowsModifications;
        AutomaticMetadataEnabled = sessinfo.AutomaticMetadataEnabled;
        // Wraps the capabilities in the serializable mirror; a null capability object from the
        // session gives an all-false instance rather than a null field.
        ServerVaultCapabilities = new ServerVaultCapabilities( sessinfo.ServerVaultCapabilities );
        SerialNumber = sessinfo.SerialNumber;
        Deployment = sessinfo.Deployment;
        // Passes the two fields by ref, so the API writes the license type and its text straight
        // into this object.
        sessinfo.LicenseType( ref licenseType, ref licenseString );
      }
    }

    /// <summary>
    /// Serializable copy of a shared file's name, extension, UTC change time and logical size.
    /// </summary>
    public class SharedFileInfo {
      public SharedFileInfo() { }
      public SharedFileInfo( CyviRelAPI.SharedFileInfo sharedFileInfo ) {
        Title = sharedFileInfo.Title;
        Extension = sharedFileInfo.Extension;
        ChangeTimeUtc = sharedFileInfo.ChangeTimeUtc;
        LogicalSize = sharedFileInfo.LogicalSize;
      }

      public string Title { get; set; }

      public string Extension { get; set; }

      public DateTime ChangeTimeUtc { get; set; }

      public long LogicalSize { get; set; }
    }

    /// <summary>
    /// Serializable form of a shared link, which can be converted back to the API type with
    /// toMFType.
    /// </summary>
    public class SharedLinkInfo {
      public SharedLinkInfo() { }
      public SharedLinkInfo( CyviRelAPI.SharedLinkInfo sharedLinkInfo ) {
        AccessKey = sharedLinkInfo.AccessKey;
        Description = sharedLinkInfo.Description;
        // ObjVer and FileVer are wrapped in their serializable counterparts.
        ObjVer = new ObjVer( sharedLinkInfo.ObjVer );
        FileVer = new FileVer( sharedLinkInfo.FileVer );
        CreatedByUser = sharedLinkInfo.CreatedByUser;
        CyviRelAPI.Timestamp expirtationTimestamp = sharedLinkInfo.ExpirationTime;
        // With no expiration timestamp, ExpirationTime stays null, which the nullable type allows
        // to mean no expiry is set.
        if( expirtationTimestamp != null ) {
          // SpecifyKind only tags the converted value as UTC and does not shift the clock time, so
          // the helper's result must already be in UTC.
          ExpirationTime = DateTime.SpecifyKind( PRIVITOR.Utils.Helper.TimeStamp2DateTime( expirtationTimestamp ), DateTimeKind.Utc );
        }
        CyviRelAPI.Timestamp creationTimestamp = sharedLinkInfo.CreationTime;
        // A missing creation timestamp leaves CreationTime at DateTime's default value, since that
        // property is not nullable.
        if( creationTimestamp != null ) {
          CreationTime = DateTime.SpecifyKind( PRIVITOR.Utils.Helper.TimeStamp2DateTime( creationTimestamp ), DateTimeKind.Utc );
        }
      }

      public string AccessKey { get; set; }

      public ObjVer ObjVer { get; set; }

      public FileVer FileVer { get; set; }

      public string Description { get; set; }

      public DateTime? ExpirationTime { get; set; }

      public int CreatedByUser { get; set; }

      /// <summary>
      /// Not assigned by the constructor, so it stays null until set separately.
      /// </summary>
      public string CreatedByUserName { get; set; }

      public DateTime CreationTime { get; set; }

      /// <summary>
      /// Excluded from JSON so the live API object never reaches the serialized output.
      /// </summary>
      [JsonIgnore]
      public CyviRelAPI.ObjectVersion objectVersion { get; set; }

      /// <summary>
      /// Only ObjVer, FileVer, Description and ExpirationTime travel back to the API object;
      /// AccessKey, CreatedByUser and CreationTime are not carried over. ObjVer and FileVer must be
      /// non-null, because toMFType is called on each.
      /// </summary>
      public CyviRelAPI.SharedLinkInfo toMFType() {
        var sli = new CyviRelAPI.SharedLinkInfoClass();
        sli.Set( ObjVer.toMFType(), FileVer.toMFType() );
        sli.Description = Description;
        // A null ExpirationTime is passed straight to the helper, which is responsible for turning
        // it into the API's timestamp form.
        sli.ExpirationTime = PRIVITOR.Utils.Helper.Datetime2Timetamp( ExpirationTime );
        return sli;
      }
    }

    /// <summary>
    /// Describes a source file by extension, title and object or file version.
    /// </summary>
    public class SourceObjectFile {
      /// <summary>
      /// Json constructor
      /// </summary>
      public SourceObjectFile( string extension, string title, ObjOrFileVer objOrFileVer ) {
        Extension = extension;
        Title = title;
        ObjOrFileVer = objOrFileVer;
      }

      public string Extension { get; set; }

      public string Title { get; set; }

      public ObjOrFileVer ObjOrFileVer { get; set; }
    }

    /// <summary>
    /// Holds the meaning, reason and auth-type text for a state transition as plain strings; the
    /// MFAuthType field is a string, not the enum of the same name.
    /// </summary>
    public class StateTransitionSettings {
      public string meaning;
      public string reason;
      public string MFAuthType;

      public StateTransitionSettings( string meaning, string reason, string MFAuthType ) {
        this.meaning = meaning;
        this.reason = reason;
        this.MFAuthType = MFAuthType;
      }
    }

    /// <summary>
    /// Wraps a single value of type T so it serializes as an object with one Value member rather
    /// than a bare primitive.
    /// </summary>
    [Serializable]
    public class PrimitiveType<T> {
      public T Value;

      public PrimitiveType( T value ) {
        this.Value = value;
      }

      public PrimitiveType() {
      }

      /// <summary>
      /// Unwrapping a null wrapper throws NullReferenceException, since Value is read without a
      /// check.
      /// </summary>
      public static implicit operator T( CyviRel.Web.Service.Structs.PrimitiveType<T> value ) {
        return value.Value;
      }

      /// <summary>
      /// With both conversions, PrimitiveType&lt;int&gt; p = 5; int x = p; gives x == 5 with no
      /// explicit casts.
      /// </summary>
      public static implicit operator CyviRel.Web.Service.Structs.PrimitiveType<T>( T value ) {
        return new CyviRel.Web.Service.Structs.PrimitiveType<T>( value );
      }
    }


    /// <summary>
    /// Generic success flag plus an optional message for calls that return no data.
    /// </summary>
    [Serializable]
    public class StatusResponse {
      /// <summary>
      /// The message defaults to null, so new StatusResponse(true) reports success with no text.
      /// </summary>
      public StatusResponse(bool success, string message = null ) {
        Successful = success;
        Message = message;
      }
      public StatusResponse() { }

      [DefaultValue( false )]
      public bool Successful { get; set; }
      public string Message { get; set; }

    }

    [Serializable]
    public class TaskPaneGoToItem {
      public string Title;
      public string TargetPath;
      public string Icon;
      [DefaultValue( false )]
      public bool Visible;

      public TaskPaneGoToItem( string title, string targetPath, string icon, bool visible ) {
        this.Title = title;
        this.TargetPath = targetPath;
        this.Icon = icon;
        this.Visible = visible;
      }

      public TaskPaneGoToItem() { }

      /// <summary>
      /// Returns null when context is null, and the finally block still runs with both handles
      /// null. Otherwise it returns the built-in views from GetDefaultViews, merged with registry
      /// entries. An enabled entry whose TargetPath matches an existing item updates that item in
      /// place. An enabled entry with no match is appended after the built-in views. A disabled
      /// entry removes its match. Entries appear in the order GetSubKeyNames returns them.
      /// </summary>
      public static TaskPaneGoToItem[] UnseserializeItems( MivaLia.LogicContext context ) {
        PRIVITOR.Utils.RegKey rkTPGI = null;
        PRIVITOR.Utils.RegKey rkTPGI_item = null;
        List<TaskPaneGoToItem> res = new List<TaskPaneGoToItem>();
        try {
          if( context == null )
            return null;
          CyviRelAPI.Vault vault = context.Vault;
          string vguid = vault.GetGUID();
          int userId = context.Vault.CurrentLoggedInUserID;
          // The key path contains the vault GUID and the current user ID, so each user in each
          // vault has separate settings.
          string keypath = "SOFTWARE\\Motive\\M-Files\\" + context.MFilesVersion + "\\Server\\GARTANO\\Data\\" + vguid + "\\TaskPaneGoToItems\\" + userId.ToString();
          rkTPGI = PRIVITOR.Utils.RegistryHelper.OpenKey( PRIVITOR.Utils.RegistryHelper.HKEY_LOCAL_MACHINE,
            PRIVITOR.Utils.RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, keypath,
            PRIVITOR.Utils.RegistryHelper.RegSAM.Read );
          // If the user has no key of their own, the shared default key under the same vault is
          // tried. If neither exists, only the built-in views are returned.
          if( rkTPGI == null ) {
            // try getting default settings 
            keypath = "SOFTWARE\\Motive\\M-Files\\" + context.MFilesVersion + "\\Server\\GARTANO\\Data\\" + vguid + "\\TaskPaneGoToItems\\default";
            rkTPGI = PRIVITOR.Utils.RegistryHelper.OpenKey( PRIVITOR.Utils.RegistryHelper.HKEY_LOCAL_MACHINE,
               PRIVITOR.Utils.RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, keypath,
               PRIVITOR.Utils.RegistryHelper.RegSAM.Read );
          }


          // The built-in views are read before the registry is applied, so registry entries can
          // override or hide them by matching TargetPath.
          res = GetDefaultViews( vault );
          if( rkTPGI != null ) {
            foreach( string sub in rkTPGI.GetSubKeyNames() ) {
              // The previous subkey handle is closed before the next one is opened, so at most one
              // item handle is open at a time. The finally block closes the last one.
              if( rkTPGI_item != null )
                rkTPGI_item.Close();
              rkTPGI_item = null;
              rkTPGI_item = rkTPGI.OpenSubKey( sub, PRIVITOR.Utils.RegistryHelper.RegSAM.Read );
              TaskPaneGoToItem current = null;
              string target = rkTPGI_item.GetValue( "TargetPath" ).ToString();
              // The match is an exact, case-sensitive string comparison on TargetPath. The first
              // match wins.
              foreach( TaskPaneGoToItem item in res )
                if( item.TargetPath == target ) {
                  current = item;
                  break;
                }
              // A missing Enabled value defaults to 1, so an entry with no Enabled value counts as
              // enabled. Any value other than 0 enables it. The value must parse as an integer.
              if( int.Parse(rkTPGI_item.GetValue( "Enabled", 1 ).ToString()) != 0) {
                if( current == null ) {
                  current = new TaskPaneGoToItem();
                  res.Add( current );
                }
                current.Title = rkTPGI_item.GetValue( "Title" ).ToString();
                // A missing Icon value reads as an empty string, which triggers the icon
                // derivation below.
                current.Icon = rkTPGI_item.GetValue( "Icon", "" ).ToString();
                current.TargetPath = target;
                // A blank icon is derived from the target path. The root path "/" gets the vault
                // icon. Otherwise the character after the last slash picks the icon.
                if( current.Icon == "" ) {
                  if( current.TargetPath == "/" ) {
                    current.Icon = "Listing/vault";
                  } else {
                    // For "/V9", LastIndexOf gives 0, so p is 1 and TargetPath[1] is 'V', which
                    // selects the common view icon. A path ending in "/" gives p equal to Length,
                    // so no icon is chosen and Icon stays empty.
                    int p = current.TargetPath.LastIndexOf( "/" ) + 1;
                    if( p < current.TargetPath.Length ) {
                      // Characters not listed in this switch leave Icon as an empty string.
                      switch( current.TargetPath[p] ) {
                        case 'V':
                          current.Icon = "Listing/CommonViewFolder";
                          break;

                        case 'B':
                        case 'C':
                        case 'D':
                        case 'E':
                        case 'I':
                        case 'L':
                        case 'M':
                        case 'O':
                        case 'P':
                        case 'R':
                        case 'S':
                        case 'T':
                          current.Icon = "Listing/PropertyFolder";
                          break;
                        case 'Y':
                          // standard folder
                          current.Icon = "Listing/standard_folder";
                          break;

                      }
                    }
                  }
                }
              } else {
                // A disabled entry with no matching item does nothing. With a match, it hides that
                // entry, including a built-in view.
                if( current != null )
                  res.Remove( current );
              }
            }

          }
        } finally {
          if( rkTPGI != null )
            rkTPGI.Close();
          rkTPGI = null;
          if( rkTPGI_item != null )
            rkTPGI_item.Close();
          rkTPGI_item = null;
        }
        return res.ToArray();
      }

      /// <summary>
      /// Returns the built-in views only, without registry overrides. The "_root" GUID yields an
      /// empty array. Every exception is swallowed, so the result is either empty or whatever list
      /// was built before the exception.
      /// </summary>
      public static TaskPaneGoToItem[] GetGoToItems( MivaLia.LogicContext context, string guid ) {
        List<TaskPaneGoToItem> res = new List<TaskPaneGoToItem>();
        try {
          if( guid == "_root" )
            return res.ToArray();
          CyviRelAPI.Vault vault = null;
          bool localOpen = false;
          // The context's vault is reused only if it is logged in and its GUID equals the
          // requested one, ignoring case. Otherwise a separate vault session is opened through the
          // connection.
          if( context.Vault == null || !context.Vault.LoggedIn || !string.Equals(context.Vault.GetGUID(), guid, StringComparison.InvariantCultureIgnoreCase) ) {
            vault = context.Connection.GetVault( guid );
            localOpen = true;
          } else
            vault = context.Vault;
          res = GetDefaultViews( vault );
          // Only a session opened here is logged out; the context's own vault is left logged in.
          // If GetDefaultViews throws first, this logout is skipped because the catch comes next.
          if( localOpen )
            vault.LogOutSilent();
        } catch( Exception ) {

        }
        return res.ToArray();
      }

      /// <summary>
      /// Builds the fixed go-to list in this order: root, recent, checked out, offline, favorites,
      /// references. Each lookup has its own try, so a COMException for one built-in view drops
      /// only that entry and the rest are still added.
      /// </summary>
      private static List<TaskPaneGoToItem> GetDefaultViews( CyviRelAPI.Vault vault ) {
        List<TaskPaneGoToItem> res = new List<TaskPaneGoToItem>();
        // recent
        CyviRelAPI.View myRecentViews = null;
        try {
          myRecentViews = vault.ViewOperations.GetBuiltInView( CyviRelAPI.MFBuiltInView.MFBuiltInViewRecents );
        } catch (System.Runtime.InteropServices.COMException) {
          myRecentViews = null;
        }
        
        // pending checkin
        CyviRelAPI.View pendingCI = null;
        try {
          pendingCI = vault.ViewOperations.GetBuiltInView( CyviRelAPI.MFBuiltInView.MFBuiltInViewCheckedOut );
        } catch (System.Runtime.InteropServices.COMException) {
          pendingCI = null;
        }
        
        // mobile
        CyviRelAPI.View mobileOrOffline = null;
        try {
          // The offline view is requested only when the MobileApp app setting equals "true",
          // ignoring case. A missing setting compares as not equal, so the view is skipped.
          if( string.Compare( System.Configuration.ConfigurationManager.AppSettings["MobileApp"], "true", true ) == 0 )
            mobileOrOffline = vault.ViewOperations.GetBuiltInView( CyviRelAPI.MFBuiltInView.MFBuiltInViewOffline );
        } catch (System.Runtime.InteropServices.COMException) {
          mobileOrOffline = null;
        }

        // favorites
        CyviRelAPI.View myFavorites = null;
        try {
          myFavorites = vault.ViewOperations.GetBuiltInView( CyviRelAPI.MFBuiltInView.MFBuiltInViewFavorite );
        } catch (System.Runtime.InteropServices.COMException) {
          myFavorites = null;
        }

        // references
        CyviRelAPI.View myReferences = null;
        try {
          myReferences = vault.ViewOperations.GetBuiltInView( CyviRelAPI.MFBuiltInView.MFBuiltInViewReferences );
        } catch (System.Runtime.InteropServices.COMException) {
          myReferences = null;
        }

        // add
        res.Add( new TaskPaneGoToItem( "", "/", "Listing/vault", true ) );
        if( myRecentViews != null )
          res.Add( new TaskPaneGoToItem( myRecentViews.Name, "/V9", "Listing/CommonViewFolder", myRecentViews.Visible ) ); // recent
        if( pendingCI != null )
          res.Add( new TaskPaneGoToItem( pendingCI.Name, "/V5", "Listing/CommonViewFolder", pendingCI.Visible ) ); // check in
        if( mobileOrOffline != null )
          res.Add( new TaskPaneGoToItem( mobileOrOffline.Name, "/V7", "Listing/CommonViewFolder", mobileOrOffline.Visible ) ); // mobile
        if( myFavorites != null )
          res.Add( new TaskPaneGoToItem( myFavorites.Name, "/V15", "Listing/favorites", myFavorites.Visible ) ); // favorites
        if( myReferences != null )
          res.Add( new TaskPaneGoToItem( myReferences.Name, "/V14", "Listing/CommonViewFolder", myReferences.Visible ) ); // references

        // The list returned here is the base that UnseserializeItems modifies in place.
        return res;
      }
    }
  }
}
