using System;
using System.Linq;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json;
using PRIVITOR.Utils;
using System.Web;
using CyviRel.Web.Service.Utils;

namespace CyviRel.Web.Service.Structs.Input
{
    #region Authentication

    [Serializable]
    public class Authentication
    {
        /// <summary>
        /// Username to use for authentication
        /// </summary>
        /// <remarks>
        /// This may be a M-Files username (for MFiles authentication), a Windows 
        /// username optionally with a Windows Domain (&lt;Domain&gt;\&lt;Username&gt;
        /// for Windows authentication), or any string used by an external authenticator).
        /// </remarks>
        public string Username;
        /// <summary>
        /// Password to use for authentication
        /// </summary>
        /// <remarks>
        /// Used with M-Files and Windows authentication
        /// </remarks>
        public string Password;
        /// <summary>
        /// Windows domain of user for authentication
        /// </summary>
        /// <remarks>
        /// This property is ignored if a Windows Domain is specified in the 
        /// <see cref="Username"/> property.
        /// </remarks>
        public string Domain;
        /// <summary>
        /// Target Windows machine to use for vault connection
        /// </summary>
        public string ComputerName;
        /// <summary>
        /// GUID of vault to log into
        /// </summary>
        public string VaultGuid;
        /// <summary>
        /// Authentication type
        /// </summary>
        internal AuthType authenticationType;
        /// <summary>
        /// Expiration date/time for authenticated vault session
        /// </summary>
        /// <remarks>
        /// Note that the time specified here defines the time used for expiration.
        /// It is possible to specify inconsistent UTC and local times; this will
        /// cause inconsistent expiration times on different machines. It is
        /// recommended to always use UTC times in the DateTime value.
        /// </remarks>
        public DateTime? Expiration;
        /// <summary>
        /// Authentication type
        /// </summary>
        /// <remarks>
        /// This is used to specify the type of authentication used in ParseAuthentication
        /// </remarks>
        public string AuthenticationType
        {
            // Returns the lower-case enum name, so Windows becomes "windows".
            get { return Enum.GetName(typeof(AuthType), authenticationType).ToLowerInvariant(); }
            set
            {
                // A null or empty value means Automatic. Parsing ignores case, and any name
                // outside AuthType throws ArgumentException.
                if (String.IsNullOrEmpty(value))
                    authenticationType = AuthType.Automatic;
                else
                    authenticationType = (AuthType) Enum.Parse(typeof(AuthType), value, true);
            }
        }
        /// <summary>
        /// Apply read-only state to authenticated vault session
        /// </summary>
        /// <remarks>
        /// Read-only vault sessions cannot perform any change operations
        /// through the server API. This flag should be used with caution,
        /// as many API operations will eventually perform change operations
        /// themselves.
        /// </remarks>
        public bool ReadOnly;
        /// <summary>
        /// URL to access vault for ParseAuthentication
        /// </summary>
        public string URL;
        /// <summary>
        /// Method to use in ParseAuthentication for session creation
        /// </summary>
        public string Method;
        /// <summary>
        /// Session to be created with ParseAuthentication
        /// </summary>
        public string SessionID;
        /// <summary>
        /// Plugin name for third-party credentials
        /// </summary>
        public string Plugin;
        /// <summary>
        /// Existing session to be impersonated with ParseAuthentication
        /// </summary>
        public string ExistingVaultSessionID;
        /// <summary>
        /// The string which is used by third parties
        /// </summary>
        public string AuthenticationData;
        /// <summary>
        /// The string dictionary which is used by third parties
        /// </summary>
        public Dictionary<string, string> ExtraAuthData = null;
        /// <summary>
        /// The plugin scope.
        /// </summary>
        public string ExplicitPluginScope;

        /// <summary>
        /// Parameterless constructor for authentication (for XmlSerializer interoperability)
        /// </summary>
        public Authentication()
        {}
        /// <summary>
        /// Initializing constructor for authentication info (including explicit authenticaty type)
        /// </summary>
        public Authentication(string username, string password, string domain, CyviRelAPI.MFAuthType authType)
        {
            Username = username;
            Password = password;
            Domain = domain;
            // MFAuthTypeUnknown and unlisted types leave the field at its default, Automatic.
            switch (authType)
            	{
		            case CyviRelAPI.MFAuthType.MFAuthTypeUnknown:
			            // Just ignore.
			            break;
		            case CyviRelAPI.MFAuthType.MFAuthTypeSpecificMFilesUser:
			            this.authenticationType = AuthType.MFiles;
                        break;
		            case CyviRelAPI.MFAuthType.MFAuthTypeSpecificWindowsUser:
			            this.authenticationType = AuthType.Windows;
                        break;
		            case CyviRelAPI.MFAuthType.MFAuthTypeLoggedOnWindowsUser:
			            this.authenticationType = AuthType.SSO;
                        break;
                    default:
			            break;
	            }

        }
        /// <summary>
        /// Checks whether username contains domain part.
        /// </summary>
        public bool IsWindowsUsername
        {
            get { return Username != null && Username.Contains('\\'); }
        }
        /// <summary>
        /// Returns the username possibly stripped of windows domain.
        /// </summary>
        public string GetUsername(CyviRelAPI.MFAuthType authType)
        {
            // Only a specific Windows user loses the domain part; for "DOM\\bob" this returns
            // "bob".
            if (authType == CyviRelAPI.MFAuthType.MFAuthTypeSpecificWindowsUser && IsWindowsUsername)
            {
                var domain = Username.Substring(0, Username.IndexOf('\\'));
                return Username.Substring(domain.Length + 1);
            }
            return Username;
        }
        /// <summary>
        /// Returns the domain possibly taken from username.
        /// </summary>
        public string GetDomain()
        {
            // For "DOM\\bob" this returns "DOM" and ignores the Domain field.
            if (IsWindowsUsername)
                return Username.Substring(0, Username.IndexOf('\\'));
            return Domain;
        }
       
        /// <summary>
        /// SessionID, ExtraAuthData and ExplicitPluginScope are not copied. AuthenticationType goes
        /// through the string property, so it round-trips by name.
        /// </summary>
        public Authentication Clone()
        {
            return new Authentication
            {
                Username = this.Username,
                Password = this.Password,
                Domain = this.Domain,
                AuthenticationType = this.AuthenticationType,
                ComputerName = ComputerName,
                VaultGuid = VaultGuid,
                Plugin = Plugin,
                AuthenticationData = AuthenticationData,
                ExistingVaultSessionID = ExistingVaultSessionID,
                Expiration = Expiration,
                ReadOnly = ReadOnly,
                URL = URL,
                Method = Method
            };
        }

        /// <summary>
        /// Maps the API auth type onto AuthType; unlisted types stay Automatic.
        /// </summary>
        public Authentication CloneFor(CyviRelAPI.MFAuthType authType)
        {
            AuthType at = AuthType.Automatic;
            if (authType == CyviRelAPI.MFAuthType.MFAuthTypeLoggedOnWindowsUser)
            {
                at = AuthType.SSO;
            }
            else if (authType == CyviRelAPI.MFAuthType.MFAuthTypeSpecificMFilesUser)
            {
                at = AuthType.MFiles;
            }
            else if (authType == CyviRelAPI.MFAuthType.MFAuthTypeSpecificWindowsUser)
            {
                at = AuthType.Windows;
            }

            // An explicit type may only be cloned for the same type; only Automatic credentials
            // are resolved to a concrete type.
            if (this.authenticationType != AuthType.Automatic && authenticationType != at)
            {
               throw new InvalidOperationException("Cannot change authentication type of non-automatic authentication");
            }

            Authentication result = Clone();

            if (this.authenticationType == AuthType.Automatic)
            {
                // Splits "DOM\\bob" into username and domain only for Windows users; other types
                // keep the full username.
                result.Username = GetUsername(authType);
                result.Domain = GetDomain();
                result.authenticationType = at;
            }

            return result;
        }

        public CyviRelAPI.MFAuthType GetMFAuthType()
        {
            if (authenticationType == AuthType.Windows)
                return CyviRelAPI.MFAuthType.MFAuthTypeSpecificWindowsUser;
            if (authenticationType == AuthType.MFiles)
                return CyviRelAPI.MFAuthType.MFAuthTypeSpecificMFilesUser;
            if (authenticationType == AuthType.SSO)
                return CyviRelAPI.MFAuthType.MFAuthTypeLoggedOnWindowsUser;
            return CyviRelAPI.MFAuthType.MFAuthTypeUnknown;
        }
        /// <summary>
        /// Builds "key=value" pairs joined by '&amp;'. Free-text values are URL-safe base64, so
        /// they cannot contain '&amp;' or '='. Authentication type, plugin fields and ExtraAuthData
        /// are not encoded.
        /// </summary>
        public string Encode()
        {
            string res = "";
            if (!string.IsNullOrEmpty(ExistingVaultSessionID))
                res += "&evsid=" + ToBase64(ExistingVaultSessionID);
            if (!string.IsNullOrEmpty(Username))
                res += "&u=" + ToBase64(Username);
            if (!string.IsNullOrEmpty(Password))
                res += "&p=" + ToBase64(Password);
            if (!string.IsNullOrEmpty(Domain))
                res += "&d=" + ToBase64(Domain);
            if (!String.IsNullOrEmpty(ComputerName))
                res += "&c=" + ToBase64(ComputerName);
            if (!string.IsNullOrEmpty(VaultGuid))
                res += "&v=" + VaultGuid;
            // The sortable "s" format has no time zone, so the DateTimeKind is lost on decode.
            if (Expiration.HasValue)
                res += "&e=" + Expiration.Value.ToString("s"); // Sortable format
            if (!string.IsNullOrEmpty(URL))
                res += "&url=" + ToBase64(URL);
            if (!string.IsNullOrEmpty(Method))
                res += "&m=" + Method.ToUpper();
            if (!string.IsNullOrEmpty(SessionID))
                res += "&id=" + ToBase64(SessionID);
            if (ReadOnly)
                res += "&ro=true";
            
            // Strips the leading '&'. This throws when every field is empty and ReadOnly is false,
            // because res is then empty.
            res = res.Substring(1);
            return res;
        }

        
        /// <summary>
        /// A pair that does not match the pattern adds an empty key, so a second bad pair or a
        /// duplicate key makes ToDictionary throw.
        /// </summary>
        public static Authentication Decode(string token)
        {
            var res = token.Split('&')
               .Select(pair => System.Text.RegularExpressions.Regex.Match(pair, @"^(?<key>\w+)=(?<value>.*)$"))
               .ToDictionary(match => match.Groups["key"].Value, match => match.Groups["value"].Value);

            var auth = new Authentication();
            if (res.ContainsKey("evsid"))
                auth.ExistingVaultSessionID = FromBase64(res["evsid"]);
            if (res.ContainsKey("u"))
                auth.Username = FromBase64(res["u"]);
            if (res.ContainsKey("p"))
                auth.Password = FromBase64(res["p"]);
            if (res.ContainsKey("d"))
                auth.Domain = FromBase64(res["d"]);
            if (res.ContainsKey("c"))
                auth.ComputerName = FromBase64(res["c"]);
            if (res.ContainsKey("v"))
                auth.VaultGuid = res["v"];
            // Parses the sortable value written by Encode.
            if (res.ContainsKey("e"))
                auth.Expiration = DateTime.Parse(res["e"]);
            if (res.ContainsKey("url"))
                auth.URL = FromBase64(res["url"]);
            if (res.ContainsKey("m"))
                auth.Method = res["m"].ToUpper();
            if (res.ContainsKey("id"))
                auth.SessionID = FromBase64(res["id"]);
            // Matches "true" without regard to case; any other value leaves ReadOnly false.
            if (res.ContainsKey("ro") && res["ro"].ToLower() == "true")
                auth.ReadOnly = true;

            return auth;
        }

        /// <summary>
        /// Authentication type from Authentication base64 encoding
        /// </summary>
        public enum AuthType
        {
            /// <summary>
            /// Encode and Decode never carry this enum, so a token decodes as Automatic.
            /// </summary>
            Automatic,
            MFiles,
            Windows,
            SSO,
            Plugin,
            Scim,
            ExistingVaultSession
        }

        /// <summary>
        /// Authenticates the client for M-Files Web and/or the M-Files API and returns a sticky token.
        /// This token should be used as the "Authentication" header for all subsequent requests.
        /// N.B. It's up to the caller to make sure that the M-Files session is closed when the user no longer needs it.
        /// </summary>
        public string GetStickySessionToken()
        {
            // The token is the encoded string encrypted with the application's key and made
            // URL-safe.
            var authStr = Encode();
            return Helper.Base64ToBase64Uri(RSAKeyManager
                .AccessKeyManager(HttpContext.Current.Application)
                .EncryptString(authStr, true));
        }

        /// <summary>
        /// Creates a new authentication object from a given sticky session token.
        /// </summary>
        /// <returns>The new authentication object.</returns>
        public static Authentication CreateStickySessionAuthentication(string token)
        {
            var authStr = RSAKeyManager
                .AccessKeyManager(HttpContext.Current.Application)
                .DecryptString(Helper.Base64UriToBase64(token), true);
            var authInfo = Decode(authStr);
            // Tokens without both a username and a password are rejected, even when they hold a
            // session ID.
            if (string.IsNullOrEmpty(authInfo.Username) || string.IsNullOrEmpty(authInfo.Password))
                throw new ArgumentException("Authentication token does not contain user information.");
            return authInfo;
        }

        #region Helpers

        public static string ToBase64(string value)
        {
            // Null and empty both become "", and Encode skips such fields.
            if (String.IsNullOrEmpty(value))
                return "";

            return Helper.Base64ToBase64Uri(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value)));
        }

        /// <summary>
        /// Use this to convert the values of base64 encoded authentication to the original estring values.
        /// </summary>
        /// <param name="value">Base64 encoded string.</param>
        /// <returns>Decoded string value.</returns>
        public static string FromBase64(string value)
        {
            if (String.IsNullOrEmpty(value))
                return "";

            // Invalid base64 throws FormatException here, outside the UTF-8 catch below.
            var bytes = System.Convert.FromBase64String(Helper.Base64UriToBase64(value));

            try
            {
                // Use UTF8 encoding as always
                return System.Text.Encoding.UTF8.GetString(bytes);
            } catch (ArgumentException)
            {
                // If the encoding was not proper know this as setup error:
                // Don't log it but make the error clear on HTTP response.
                throw new ArgumentException("Authentication information is not UTF-8 encoded.");
            }
        }
        #endregion
    }

    #endregion

    public class ConfigInfo
    {
        public string Guid;
        public string SaveValue;
    }
    
    public class AutomaticMetadataRequestInfo
    {
        public List<int> UploadIds; 
        public PropertyValue[] PropertyValues;
        public int ObjectType;
        public ObjVer ObjVer;
        public List<string> MetadataProviderIds;
        public string CustomData;
    }

    public class ESignResult
    {
        public Authentication Authentication;

        public CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse ESignResponse;
        public List<CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse> ESignResponses;

        public ESignResult()
        {
        }

        [Newtonsoft.Json.JsonConstructor]
        public ESignResult(Authentication Authentication, CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse ESignResponse, List<CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse> ESignResponses)
        {
            this.Authentication = Authentication;
            this.ESignResponse = ESignResponse;
            this.ESignResponses = ESignResponses;

            // A single response is appended to the list, so consumers only need to read
            // ESignResponses.
            if (ESignResponse != null)
            {
                if (this.ESignResponses == null)
                {
                    this.ESignResponses = new List<CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse>();
                }
                this.ESignResponses.Add(ESignResponse);
            }

        }
    }

    /// <summary>
    /// Information for a special or object folder
    /// </summary>
    public class FolderInfo
    {
        /// <summary>
        /// If this folder is special folder this value is true and LocationType is used.
        /// Otherwise this is an object folder and Path and IsObjectFolder values are used.
        /// </summary>
        public bool IsSpecialFolder;
        /// <summary>
        /// Path + "/" + ObjectId if IsObjectFolder, otherwise path to the folder.
        /// </summary>
        public string Path;
        /// <summary>
        /// This value is used only if special folder is false
        /// </summary>
        public CyviRelAPI.MFFolderUIStateLocationType LocationType;
        /// <summary>
        /// If this value is true, IsSpecialFolder is false and LocationType is object folder.
        /// </summary>
        public bool IsObjectFolder;

        public FolderInfo()
        {
        }
        /// <summary>
        /// Builds an object or path folder; LocationType is left at its default.
        /// </summary>
        public FolderInfo(string path, bool isObjectFolder)
        {
            this.Path = path;
            this.IsObjectFolder = isObjectFolder;
            this.IsSpecialFolder = false;
        }
        /// <summary>
        /// Builds a special folder; Path stays null.
        /// </summary>
        public FolderInfo(CyviRelAPI.MFFolderUIStateLocationType locationType)
        {
            this.IsSpecialFolder = true;
            this.LocationType = locationType;
        }
    }

    public class ObjectCreationInfo
    {
        public List<PropertyValue> PropertyValues;

        public List<UploadInfo> Files;

        public ObjVer TemplateForFiles;

        /// <summary>
        /// Permission settings is is attached to the indexer.ACL object's hostd field when an object is added to the vault.
        /// </summary>
        public Nullable<int> NamedACL;

        /// <summary>
        /// Alias for the name Access Control List (NamedACL)  
        /// NOTE: when updating new ACL has to be the same as the old ACL.
        /// </summary>
        public AccessControlList ACL;

        /// <summary>
        /// The ID of the workflow attached to an object is attached to the indexer.Workflow object's hostd field when an object is added to the vault.
        /// </summary>
        public Nullable<int> Workflow;

        /// <summary>
        /// Specifies whether this object should be Blank Template
        /// </summary>
        public bool IsBlankTemplate;

        /// <summary>
        /// Specifies whether this object will have single file for documents with (multiple files warning)
        /// </summary>
        public Nullable<bool> IsSingleFile;

        /// <summary>
        /// Source Object files details
        /// </summary>
        public List<SourceObjectFile> SourceObjectFiles;
    }

    public class ObjectsCheckInInfo : ESignResult
    {
        public List<ObjVer> ObjVers;

        [Newtonsoft.Json.JsonConstructor]
        public ObjectsCheckInInfo(Authentication Authentication, CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse ESignResponse, List<CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse> ESignResponses) : base(Authentication, ESignResponse, ESignResponses)
        {
        }

        public ObjectsCheckInInfo()
        {
        }
    }

    public class ObjectsUpdateInfo : ESignResult
    {
        /// <summary>
        /// Wraps one object version's property update in a one-item list.
        /// </summary>
        public ObjectsUpdateInfo(ObjVer objVer, List<PropertyValue> properties, bool allowNameChange)
        {
            MultipleObjectInfo =
                new List<ObjectVersionPropertiesInfo>();

            var mObjectVersionPropertiesInfo =
                new ObjectVersionPropertiesInfo
                {
                    ObjVer = objVer,
                    Properties = properties,
                    AllowNameChange = allowNameChange
                    
                };

            MultipleObjectInfo.Add(mObjectVersionPropertiesInfo);
        }

        [Newtonsoft.Json.JsonConstructor]
        public ObjectsUpdateInfo(Authentication Authentication, CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse ESignResponse, List<CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFElectronicSignatureResponse> ESignResponses) : base(Authentication, ESignResponse, ESignResponses)
        {
        }

        // Default empty constructor for serialization
        public ObjectsUpdateInfo()
        {
        }

        public List<ObjectVersionPropertiesInfo> MultipleObjectInfo;
        public NamedACL NamedACL;
        public bool ChangeACLForAllVersions;
    }

    public class ObjectVersionPropertiesInfo
    {
        public ObjVer ObjVer;
        public List<PropertyValue> Properties;
        public bool AllowNameChange;
    }

    public class ObjVerOrFileVer
    {
        public ObjVer ObjVer;
        public FileVer FileVer;
        public bool IsFile;
    }

    public class OfflineFileUpdateInfo
    {
        public int FileID;

        public string externalRepositoryFileID;

        public UploadInfo UploadInfo;
    }

    public class OfflineObjectUpdateInfo
    {
        public List<PropertyValue> PropertyValues;

        public string Comment;

        public List<UploadInfo> NewFiles;

        public List<OfflineFileUpdateInfo> ModifiedFiles;

        public List<ObjectFile> Files;
    }

    public class PasswordChange
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }

    public class PinboardUpdateInfo
    {
        public string DisplayName;
        public ObjVer ObjVer;
        public string FolderPath;
        public CyviRelAPI.MFFolderContentItemType FolderContentItemType;
    }

    [Serializable]
    
    public class RepositoryAuthentication
    {
        public string ConfigurationName { get; set; }
        
        public string Username { get; set; }
        
        public string Password { get; set; }
        
        /// <summary>
        /// This is the encrypted token which should be given for the API user to call the EnsureRepositoryAccess method and give it to GARTANO. 
        /// This token will be used later to access the repository.
        /// </summary>
        public string AuthenticationToken { get; set; }
        
        /// <summary>
        /// This is refresh token used for OAuth flow used for obtaining authentication token if it has expired.
        /// </summary>
        public string RefreshToken { get; set; }
    }

    public class ResetPasswordRequest
    {
        public string UserName { get; set; }
        public string EmailAddress { get; set; }
    }

    public class SkydriveUploadObject
    {
        public ObjVer ObjVer;
        public FileVer FileVer;
        public string AccessToken;
        public string FolderName;
    }

    public class UIStateSaveInfo
    {
        public FolderInfo FolderInfo;
        public FolderUIState UIState;
        public bool ResetSettingsOfAllUsers;
        public bool SaveAsCommonSettings;
    }

    public class WorkFlowStateExInfo
    {
        public int WorkflowID { get; set; }
        public ObjVer ObjVer { get; set; }
        public TypedValue CurrentState { get; set; }
    }
}
