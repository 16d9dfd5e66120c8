using System.Web;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using CyviRel.Web.Service.Utils;
using ApiObjVer = CyviRelAPI.ObjVer;

namespace PRIVITOR.RestHandlers
{
    /// <summary>The object handler's reads and changes of one object version that its batch methods use.</summary>
    public partial class ObjectHandler
    {
        /// <summary>Whether the title shown is the object type's translated title property.</summary>
        private bool isTranslatedTextEffective;

        private CyviRelAPI.ObjectVersionAndProperties GetVersionAndProperties(ApiObjVer objVer) => objVer.IsLatest()
            ? LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objVer.ObjID, true)
            : LogicContext.Vault.ObjectOperations.GetObjectVersionAndProperties(objVer);

        /// <summary>The version, with what the call's "include" asks for.</summary>
        public ExtendedObjectVersion GetObject(ApiObjVer objVer) =>
            ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(GetVersionAndProperties(objVer), GetParameter("include", ""), LogicContext);

        public PrimitiveType<PropertiesWithIconClues> GetProperties(ApiObjVer objVer)
        {
            var versionAndProperties = GetVersionAndProperties(objVer);
            return new PropertiesWithIconClues
            {
                ObjVer = new ObjVer(versionAndProperties.ObjVer),
                Properties = PropertyValue.ParseCollection(versionAndProperties.Properties),
                ObjectType = versionAndProperties.ObjVer.Type,
                Class = versionAndProperties.VersionData.Class,
            };
        }

        public ObjectVersionPermissions GetObjectVersionPermissions(ApiObjVer objVer) =>
            new ObjectVersionPermissions(LogicContext.Vault.ObjectOperations.GetObjectPermissions(objVer));

        public EffectivePermissions GetEffectivePermissions(ApiObjVer objVer)
        {
            var permissions = LogicContext.Vault.ObjectOperations.GetObjectPermissions(objVer);
            return LogicContext.Vault.WithSessionInfo(si => new EffectivePermissions(permissions, si));
        }

        /// <summary>The version's permissions as a named ACL (IsNamedACL false where they are its own).</summary>
        private NamedACL GetNACL(ApiObjVer objVer) => GetObjectVersionPermissions(objVer).NamedACL;

        /// <summary>Gives the object the named ACL (or the ACL's own permissions).</summary>
        private CyviRelAPI.ObjectVersion SetNACL(ApiObjVer objVer, bool allVersions, NamedACL namedACL) => namedACL.IsNamedACL
            ? LogicContext.Vault.ObjectOperations.ChangePermissionsToNamedACL(objVer, namedACL.ID, allVersions)
            : LogicContext.Vault.ObjectOperations.ChangePermissionsToACL(objVer, namedACL.AccessControlList.ToMFType(), allVersions);

        /// <summary>A session of the signer (who signs an electronic signature) on the current vault: proof of the signer's login.</summary>
        private CyviRelAPI.Vault getSignedVault(Authentication authentication, string authenticationData) =>
            LogicContext.MFilesApplication.LogInAsUserToVaultEx(LogicContext.Vault.GetGUID(), null, authentication.GetMFAuthType(),
                authentication.Username, authentication.Password, authentication.Domain, authenticationData ?? "");
    }
}
