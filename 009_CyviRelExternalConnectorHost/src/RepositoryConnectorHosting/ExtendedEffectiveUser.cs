/*
 * Extends EffectiveUser with the authentication state an operation needs: the AuthenticationSource
 * flags saying where credentials may come from, the response holding them, and the plugins that
 * must be satisfied. Four static factories build a background, permission, individual or common
 * user through the private constructor. The constructor rejects a PassedAsParameter source without
 * valid data, strips AskUser when interaction is denied, forces AskUser for an explicit individual
 * login, and then checks the result against a fixed list of allowed flag combinations. Each
 * factory then asks a callback for the plugins matching the user's AuthenticationReason. Callers
 * later narrow the source and use GetOnErrorForBehaviour to decide whether a failure ends the
 * attempt.
 */
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public class ExtendedEffectiveUser : EffectiveUser
    {
        private PluginInfoCollection pluginInfos;

        public AuthenticationSourceKind AuthenticationSource { get; private set; }

        public ExtensionAuthenticationResponse AuthenticationResponse { get; set; }

        public ExplicitLogin ExplicitLogin { get; }

        public PluginInfoCollection PluginInfos
        {
            get { return this.pluginInfos; }
            private set
            {
                this.pluginInfos = value;
                // A null or empty plugin list means no authentication is needed, so any stored
                // response is dropped and the source is reset to None.
                if (this.pluginInfos == null || pluginInfos.Count == 0)
                {
                    CleanAuthenticationResponse();
                    AuthenticationSource = AuthenticationSourceKind.None;
                }
            }
        }

        public bool IsAuthenticationRequired
        {
            get
            {
                return this.PluginInfos != null && this.PluginInfos.Count > 0;
            }
        }

        public void CleanAuthenticationResponse()
        {
            this.AuthenticationResponse = null;
        }

        public bool HasValidAuthenticationData
        {
            get
            {
                if (this.IsAuthenticationRequired)
                {
                    // When plugins are required, the data counts as valid only if a response
                    // exists and validates against this plugin list; a null response gives false.
                    return this.AuthenticationResponse?.HasValidAuthenticationData(this.PluginInfos) ?? false;
                }

                return true;
            }
        }

        /// <summary>
        /// The allowed values are None, each single source, and only one combination, FromVault
        /// with AskUser; for example, PassedAsParameter combined with FromVault fails validation.
        /// </summary>
        private readonly AuthenticationSourceKind[] AllowedAuthenticationSources = 
            new AuthenticationSourceKind[] { 
                AuthenticationSourceKind.None,
                AuthenticationSourceKind.PassedAsParameter,
                AuthenticationSourceKind.FromVault,
                AuthenticationSourceKind.AskUser,
                AuthenticationSourceKind.FromVault | AuthenticationSourceKind.AskUser
            };

        private ExtendedEffectiveUser(
            ExtensionAuthenticationSpecialUserType userType,
            int userId,
            AuthenticationSourceKind authenticationSource,
            ExtensionAuthenticationResponse response,
            ExplicitLogin explicitLogin = ExplicitLogin.No,
            DenyUserInteraction denyUserInteraction = DenyUserInteraction.No)
            : base(userType, userId)
        {
            
            // The response is tested here, before any flags are adjusted, so a parameter source
            // without usable data throws AuthenticationFailedException.
            if (authenticationSource.HasFlag(AuthenticationSourceKind.PassedAsParameter) && 
                (response == null || !response.HasValidAuthenticationData())
                )
            {
                throw new AuthenticationFailedException();
            }

            this.AuthenticationSource = authenticationSource;
            if (denyUserInteraction == DenyUserInteraction.Yes)
            {
                // Example: FromVault|AskUser becomes FromVault, and AskUser alone becomes None,
                // which is still an allowed value.
                this.AuthenticationSource &= ~AuthenticationSourceKind.AskUser;
            }

            this.ExplicitLogin = ExplicitLogin.No;
            // Specific user scenario
            if(userType == ExtensionAuthenticationSpecialUserType.None && explicitLogin == ExplicitLogin.Yes)
            {
                this.ExplicitLogin = explicitLogin;
                // This runs after the deny step and replaces the whole source, so an explicit
                // login for an individual user ends up as AskUser even when interaction was
                // denied.
                this.AuthenticationSource = AuthenticationSourceKind.AskUser;
            }

            // Validation runs on the adjusted value and throws a plain Exception for any
            // combination outside the allowed list.
            this.ValidateAuthenticationSource();

            // The response is stored even when it is invalid, as long as the source is not
            // PassedAsParameter.
            this.AuthenticationResponse = response;
        }

        private void ValidateAuthenticationSource()
        {
            foreach (var sourceKind in this.AllowedAuthenticationSources)
            {
                if (this.AuthenticationSource == sourceKind)
                {
                    return;
                }
            }

            throw new Exception("Validation failed for AuthenticationSource");
        }

        /// <summary>
        /// Checks if <see cref="AuthenticationSource"/> is the same as the given <see cref="AuthenticationSourceKind"/>
        /// </summary>
        public bool HasSingleAuthenticationSourceOf(AuthenticationSourceKind sourceKind)
        {
            // The comparison is exact: a source of FromVault|AskUser checked against FromVault
            // gives false.
            if (this.AuthenticationSource == sourceKind)
                return true;

            return false;
        }

        public void UpdateAuthenticationResponseAndSource(ExtensionAuthenticationResponse authenticationResponse, bool denyUserInteraction)
        {
            // With no required plugins, the response and source are reset whatever was passed in.
            if(!this.IsAuthenticationRequired)
            {
                this.AuthenticationResponse = null;
                this.AuthenticationSource = AuthenticationSourceKind.None;
                
                return;
            }
                

            // A null or invalid response leaves the previous response in place.
            if(authenticationResponse?.HasValidAuthenticationData() == true)
            {
                this.AuthenticationResponse = authenticationResponse;
            }

            if (denyUserInteraction)
            {
                // The result is not re-validated here.
                this.AuthenticationSource &= ~AuthenticationSourceKind.AskUser;
            }
        }

        public OnError GetOnErrorForBehaviour(AuthenticationSourceKind sourceKindToExecute)
        {
            // The method returns Throw when the source has no flags left besides the one being
            // executed. Example: source FromVault executing FromVault gives 0, so Throw; source
            // FromVault|AskUser executing FromVault leaves AskUser, so Retry; source None always
            // gives Throw.
            if (((int)this.AuthenticationSource & ~(int)sourceKindToExecute) == 0)
            {
                return OnError.Throw;
            }
            
            return OnError.Retry;
        }

        public void DropAuthenticationSource(AuthenticationSourceKind sourceKindToDrop)
        {
            // Only the given bits are cleared, and the other flags stay as they were.
            this.AuthenticationSource = (AuthenticationSourceKind)((int)this.AuthenticationSource & ~(int)sourceKindToDrop);
        }

        /// <summary>
        /// Create new user for authenticated background operations using fallback authentication.
        /// </summary>
        public static ExtendedEffectiveUser CreateBackgroundUser(Func<AuthenticationReason, PluginInfoCollection> getSupportedPlugins,
            AuthenticationSourceKind authenticationSource = AuthenticationSourceKind.FromVault,
            ExtensionAuthenticationResponse authenticationResponse = null)
        {
            var user = new ExtendedEffectiveUser(
                ExtensionAuthenticationSpecialUserType.BackgroundUser,
                int.MinValue,
                authenticationSource: authenticationSource,
                response: authenticationResponse);

            // Without a callback, PluginInfos stays null, so IsAuthenticationRequired is false;
            // the source keeps whatever value the constructor left, because the setter that would
            // reset it to None never runs.
            if (getSupportedPlugins == null) return user;

            var pluginInfos = getSupportedPlugins(user.AuthenticationReason);
            // The setter can clear the response and set the source to None when the callback
            // returns nothing.
            user.PluginInfos = pluginInfos;
            
            return user;
        }


        /// <summary>
        /// Create new user for checking permissions using fallback authentication.
        /// </summary>
        public static ExtendedEffectiveUser CreatePermissionUser(Func<AuthenticationReason, PluginInfoCollection> getSupportedPlugins,
            AuthenticationSourceKind authenticationSource = AuthenticationSourceKind.FromVault,
            ExtensionAuthenticationResponse authenticationResponse = null)
        {
            var user = new ExtendedEffectiveUser(
                ExtensionAuthenticationSpecialUserType.PermissionUser,
                int.MinValue, 
                authenticationSource: authenticationSource, 
                response: authenticationResponse);

            if (getSupportedPlugins == null) return user;

            var pluginInfos = getSupportedPlugins(user.AuthenticationReason);
            user.PluginInfos = pluginInfos;
            
            return user;
        }

        /// <summary>
        /// Create new user with specified user id with authentication parameters.
        /// Including: authenticationSource, explicitLogin, denyUserInteraction, authenticated response
        /// </summary>
        public static ExtendedEffectiveUser CreateIndividualUser(int userId,
            AuthenticationSourceKind authenticationSource,
            ExplicitLogin explicitLogin,
            DenyUserInteraction denyUserInteraction,
            Func<AuthenticationReason, PluginInfoCollection> getSupportedPlugins,
            ExtensionAuthenticationResponse authenticationResponse = null)
        {
            // Only this factory passes explicitLogin and denyUserInteraction, so it is the only
            // one that can trigger the explicit-login and deny handling in the constructor.
            var user = new ExtendedEffectiveUser(ExtensionAuthenticationSpecialUserType.None, 
                userId, 
                authenticationSource,
                authenticationResponse,
                explicitLogin, denyUserInteraction);

            if (getSupportedPlugins == null) return user;

            var pluginInfos = getSupportedPlugins(user.AuthenticationReason);
            user.PluginInfos = pluginInfos;
            
            return user;
        }
        
        /// <summary>
        /// Create new user for sessionless operations using fallback authentication.
        /// </summary>
        public static ExtendedEffectiveUser CreateCommonUser(Func<AuthenticationReason, PluginInfoCollection> getSupportedPlugins,
            AuthenticationSourceKind authenticationSource = AuthenticationSourceKind.FromVault,
            ExtensionAuthenticationResponse authenticationResponse = null)
        {
            var user = new ExtendedEffectiveUser(ExtensionAuthenticationSpecialUserType.CommonUser,
                int.MinValue,
                authenticationSource: authenticationSource,
                response: authenticationResponse);

            if (getSupportedPlugins == null) return user;

            var pluginInfos = getSupportedPlugins(user.AuthenticationReason);
            user.PluginInfos = pluginInfos;
            
            return user;
        }
    }
}
