/*
 * Chooses which credentials a connector call runs with, and drives session creation through a
 * fixed chain of fallbacks. ResolveEffectiveUser reads the connection's declared authentication
 * mode and builds an ExtendedEffectiveUser. Its AuthenticationSource flags list the sources
 * allowed for the kind of caller: background, permission retrieval or personal. ForUser tries
 * those sources in a fixed order: passed as parameter, then the vault cache, then asking the user
 * up to MaxRetryAttemptsInRow times. It drops each flag after trying it, so each acceptance check
 * sees only the sources still left. Vault credentials that a connector reports as invalid can be
 * removed, and a change notification is raised.
 */
using CyviRel.Common.Types;
using CyviRel.Extensibility.Authentication;
using ExtensionAuthenticationSpecialUserType = CyviRel.Common.Types.ExtensionAuthenticationSpecialUserType;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	internal static class AuthenticationHelper
	{
		/// <summary>
		/// Caps consecutive interactive prompts in ForUser. With 10, the attempt where attempts is
		/// 9 (9 + 1 &gt;= 10) switches to OnError.Throw and drops AskUser, which ends the loop.
		/// </summary>
		private static readonly int MaxRetryAttemptsInRow = 10;

		/// <summary>
		/// Tells whether the background user can work on this connection without prompting. It is
		/// false when sessions cannot be opened and true for anonymous connections; otherwise it
		/// depends on whether the vault holds valid data for the background user.
		/// </summary>
		public static bool IsBackgroundUserAccessible(string connectionId, CacheableConnection cacheableConnection, IServerVaultDataAccess serverVaultDataAccess)
		{
			if (!cacheableConnection.CanOpenSessions)
			{
				return false;
			}

			if (cacheableConnection.Declaration.AuthenticationMode == ExtensionAuthenticationMode.Anonymous)
			{
				return true;
			}

			return HasCachedAuthenticationData(CallContext.Background, connectionId, cacheableConnection);
		}

		/// <summary>
		/// Runs the handler as the background user with NullResult.Accept, so a handler returning
		/// null still counts as an acceptable result and no further sources are tried.
		/// </summary>
		public static AuthenticationHelperResult<TResult> ForBackgroundUser<TResult>(string system, CacheableConnection cacheableConnection, RepositoryConnectorHost host, OnError onError, Func<RepositorySessionInformation, TResult> handler)
			where TResult : class
		{
			var backgroundUserEffectiveUser = ResolveEffectiveUser(CallContext.Background, system, cacheableConnection);
			return ForUser(backgroundUserEffectiveUser, CallContext.Background, system, cacheableConnection, host, handler, NullResult.Accept);
		}

		/// <summary>
		/// With the default NullResult.Retry, a null handler result makes the current source count
		/// as failed, and the next remaining source is tried.
		/// </summary>
		public static AuthenticationHelperResult<TResult> ForUser<TResult>(ExtendedEffectiveUser effectiveUser, CallContext ctx, string system, CacheableConnection cacheableConnection, RepositoryConnectorHost host, Func<RepositorySessionInformation, TResult> handler, NullResult nullResult = NullResult.Retry)
			where TResult : class
		{
			ctx.IsBackgroundUser();

			// Invoked once per source stage, so it reads effectiveUser.AuthenticationResponse
			// fresh each time, after the previous stage has cleaned or reloaded it.
			var executeSessionCreationWithSource = new Func<OnError?, AuthenticationSourceKind, AuthenticationHelperResult<TResult>>((onError, sourceKindToExecute) =>
			{
				AuthenticationData authenticationData = null;
				var response = effectiveUser.AuthenticationResponse;
				if (effectiveUser.AuthenticationResponse != null)
				{
					var authenticationValuesDictionary = new Dictionary<string, string>();
					// Only Unicode-typed output values are copied; if two outputs share a name,
					// the later one overwrites the earlier.
					foreach (var item in response.Output.Where(nv => nv.Value.DataType == DataType.Unicode))
					{
						authenticationValuesDictionary[item.Name] = item.Value.Value.Text;
					}

					authenticationData = new AuthenticationData(response.ConfigurationName, new AuthenticationProperties(authenticationValuesDictionary));
				}

				// Each attempt gets a fresh store; CreateSuccessful later checks whether the
				// handler already updated it.
				var store = new RespositoryAuthenticationDataStore(system, ctx.ServerAccess, effectiveUser);
				var info = new CyviRel.Extensibility.Hosting.ExternalRepositories.HostRepositorySessionInformation(
					authenticationData,
					effectiveUser.AuthenticationReason,
					store,
					new CyviRel.Extensibility.Hosting.ExternalRepositories.HostCyviRelUserInfo(ctx.CallInformation.SpecialUserType.ToCyviRelUserType(), ctx.CallInformation.UserID)); ;

				// Only the ask-user loop passes an explicit onError; the other stages let the
				// effective user pick the behaviour for that source.
				var onErrorToUse = (onError.HasValue ? onError.Value : effectiveUser.GetOnErrorForBehaviour(sourceKindToExecute));

				try
				{
					return AuthenticationHelperResult<TResult>.CreateSuccessful(handler(info), response, sourceKindToExecute, store);
				}
				catch (Exception ex)
				{
					var connectorException = ex as ConnectorException;
					// Invalid credentials are removed only when they came from the vault; rejected
					// parameter or typed credentials are left alone.
					if (sourceKindToExecute == AuthenticationSourceKind.FromVault
						&& connectorException != null
						&& CanRemoveInvalidCredentials(effectiveUser, connectorException))
					{
						RemoveInvalidCredentials(ctx, effectiveUser, system, cacheableConnection, host);
					}
					host.Events.RaiseOperationFailedEvent(system, ex);

					// When the failed result must throw, the bare rethrow keeps the original
					// stack; otherwise the failure is returned so ForUser can fall through to the
					// next source.
					var result = AuthenticationHelperResult<TResult>.CreateFailed(onErrorToUse, ex);
					// Just to retain call stack for debugging
					if (result.MustThrowException())
					{
						throw;
					}
					return result;
				}
			});

			AuthenticationHelperResult<TResult> preparedResult = null;

			// Don't need any authentication
			if (!effectiveUser.IsAuthenticationRequired)
			{
				// With no authentication required, the handler runs once with source None. Passing
				// None to the acceptance check makes an unacceptable result throw instead of
				// returning false.
				preparedResult = executeSessionCreationWithSource(null, AuthenticationSourceKind.None);
				if (preparedResult.HasAcceptableResult(nullResult, AuthenticationSourceKind.None))
				{
					return preparedResult;
				}

				throw new InvalidOperationException(ErrorStrings.FailedToCreateSession);
			}

			// Passed as parameter
			if (effectiveUser.AuthenticationSource.HasFlag(AuthenticationSourceKind.PassedAsParameter))
			{
				// When the data is not valid the handler is never run, and preparedResult stays
				// null for the acceptance check below.
				if (effectiveUser.HasValidAuthenticationData)
				{
					preparedResult = executeSessionCreationWithSource(null, AuthenticationSourceKind.PassedAsParameter);
				}

				// For the next approach
				effectiveUser.DropAuthenticationSource(AuthenticationSourceKind.PassedAsParameter);

				// The check receives the flags left after the drop. When none remain, a failed
				// stage throws instead of returning false. For example, a personal caller that
				// passed data has only PassedAsParameter, so a null result ends in an exception
				// rather than a vault lookup.
				if (HasAcceptableResult(preparedResult, nullResult, effectiveUser.AuthenticationSource))
				{
					return preparedResult;
				}
				preparedResult = null;

				// Clearing the response lets the next stage start without the rejected data; the
				// vault stage reloads when it sees null.
				effectiveUser.CleanAuthenticationResponse();
			}

			// From cache
			if (effectiveUser.AuthenticationSource.HasFlag(AuthenticationSourceKind.FromVault))
			{
				// It was cleaned after exception was thrown last time, so need to get it again
				if (effectiveUser.AuthenticationResponse == null)
				{
					GetAndUpdateAuthenticationFromCacheToEffectiveUser(ctx, cacheableConnection, effectiveUser, system);
				}

				if (effectiveUser.HasValidAuthenticationData)
				{
					preparedResult = executeSessionCreationWithSource(null, AuthenticationSourceKind.FromVault);
				}

				// For the next approach
				effectiveUser.DropAuthenticationSource(AuthenticationSourceKind.FromVault);

				if (HasAcceptableResult(preparedResult, nullResult, effectiveUser.AuthenticationSource))
				{
					return preparedResult;
				}
				preparedResult = null;

				effectiveUser.CleanAuthenticationResponse();
			}

			// From user
			int attempts = 0;
			// Each iteration prompts once; the loop ends by returning, by throwing, or after the
			// final attempt drops AskUser.
			while (effectiveUser.AuthenticationSource.HasFlag(AuthenticationSourceKind.AskUser))
			{
				try
				{
					if (preparedResult?.ShallPingBeforeAuthentication() == true)
					{
						host.PingNoUserInteraction(CallContext.Background, host.GetConnection(system));
					}
				}
				catch (Exception ex)
				{
					if (ErrorHelper.IsLikelyExternallyTransientError(ex))
					{
						throw;
					}
				}

				AskUserForAuthenticationAndUpdateEffectiveUser(ctx, effectiveUser, cacheableConnection, system);
				// When updating from the prompt cleared AskUser, the interaction is treated as
				// denied and stops the whole call.
				if (!effectiveUser.AuthenticationSource.HasFlag(AuthenticationSourceKind.AskUser))
				{
					throw new InteractiveAuthenticationDeniedException();
				}

				// Example: after nine failed prompts, attempts is 9, so this attempt uses Throw
				// and the handler's exception propagates instead of another prompt.
				var mustFailIndexOperation = attempts + 1 >= MaxRetryAttemptsInRow;
				var onError = mustFailIndexOperation ? OnError.Throw : OnError.Retake;

				if (effectiveUser.HasValidAuthenticationData)
				{
					// With Retake, a handler failure comes back as a result and the loop prompts
					// again, unless the result's own rules force Throw.
					preparedResult = executeSessionCreationWithSource(onError, AuthenticationSourceKind.AskUser);
				}

				// We need it for the next attempt
				if (mustFailIndexOperation)
				{
					// Dropping AskUser on the final attempt makes the check below see no
					// interactive source. If no sources remain at all, a failure throws there.
					effectiveUser.DropAuthenticationSource(AuthenticationSourceKind.AskUser);
				}

				if (HasAcceptableResult(preparedResult, nullResult, effectiveUser.AuthenticationSource))
				{
					return preparedResult;
				}
				effectiveUser.CleanAuthenticationResponse();

				attempts++;
				preparedResult = null;
			}

			// Reached when flags remain but none of the three stages could use them, including
			// after the final prompt when another flag is still set.
			throw new NotSupportedException("Not supported authentication source.");
		}

		/// <summary>
		/// A null result means the handler never ran because the data was invalid. That is fatal
		/// only when no sources remain, since then nothing else can be tried.
		/// </summary>
		private static bool HasAcceptableResult<TResult>(AuthenticationHelperResult<TResult> result, NullResult nullResult, AuthenticationSourceKind supportedAuthenticationSources)
			where TResult : class
		{
			if (result == null)
			{
				if (supportedAuthenticationSources == AuthenticationSourceKind.None)
				{
					throw new AuthenticationFailedException(ErrorStrings.AuthenticationDetailsInvalid);
				}
				return false;
			}

			return result.HasAcceptableResult(nullResult, supportedAuthenticationSources);
		}

		/// <summary>
		/// Removal is allowed only for a known user whose exception marks the credentials invalid,
		/// and never when SharedCredentialsMissingException is involved.
		/// GetAndUpdateAuthenticationFromCacheToEffectiveUser throws that exception when shared
		/// vault credentials are absent.
		/// </summary>
		public static bool CanRemoveInvalidCredentials(EffectiveUser effectiveUser, ConnectorException ex)
		{
			if (effectiveUser == null)
				return false;
			if (!ex.AreCredentialsInvalid())
				return false;
			if (ex.HasExceptionOfType<SharedCredentialsMissingException>())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deletes the stored credentials for this user and connection, reports an error for
		/// non-personal identities, and notifies the host that authentication changed.
		/// </summary>
		public static void RemoveInvalidCredentials(CallContext ctx, EffectiveUser effectiveUser, string connectionId, CacheableConnection cacheableConnection, RepositoryConnectorHost host)
		{
			RemoteRef<RepositoryConnectorDeclaration> declaration = null;
			// The declaration's RemoveInvalidCredentials setting can veto removal only when a
			// usable connection is supplied. With a null or IsNull connection, removal proceeds
			// and the reported display name is null.
			if (!(cacheableConnection?.IsNull ?? true))
			{
				declaration = RemoteRef.Wrap(cacheableConnection.Declaration);
				if (!declaration.Target.RemoveInvalidCredentials)
				{
					return;
				}
			}

			ctx.ServerAccess.RemoveExtensionAuthentication(effectiveUser.UserId, effectiveUser.UserType, connectionId);
			// Personal users are not reported; shared identities such as the common or background
			// user are reported with the vault GUID.
			if (effectiveUser.UserType != ExtensionAuthenticationSpecialUserType.UsePersonalAuthentication)
			{
				var vaultGuid = ctx.ServerAccess.Vault.GetGUID();
				host.ApplicationHost.ErrorReporter.ReportError(host.GetConnectionFullNameAndId(connectionId), string.Format(ErrorStrings.AuthenticationFailed, declaration?.Target.DisplayName, vaultGuid));
			}

			host.NotifyUserAuthenticationChanged(connectionId, effectiveUser);
		}

		/// <summary>
		/// Dispatches on the connection's authentication mode to the mode-specific resolver.
		/// Unknown modes throw NotImplementedException, and a connection whose IsNull is true
		/// throws InvalidOperationException.
		/// </summary>
		public static ExtendedEffectiveUser ResolveEffectiveUser(
			CallContext ctx,
			string system,
			CacheableConnection cacheableConnection,
			DenyUserInteraction denyUserInteraction = DenyUserInteraction.No,
			ExplicitLogin explicitLogin = ExplicitLogin.No,
			ExtensionAuthenticationResponse authenticationResponsePassedAsParameter = null)
		{
			var authenticationType = GetExtensionAuthenticationType(system, cacheableConnection);
			// Plugin lookup is deferred through a delegate and resolved with the authentication
			// reason known at that point.
			var getSupportedPlugins = new Func<AuthenticationReason, PluginInfoCollection>(authenticationReason => cacheableConnection.GetSupportedAuthenticationPlugins(authenticationReason));

			switch (authenticationType)
			{
				// No need to store it here
				case ExtensionAuthenticationMode.Anonymous:
					return ResolveEffectiveUserInAnonymousMode(ctx);
				case ExtensionAuthenticationMode.UsePersonalAuthentication:
					return ResolveEffectiveUserInPersonalMode(ctx, authenticationResponsePassedAsParameter, denyUserInteraction, explicitLogin, getSupportedPlugins);
				case ExtensionAuthenticationMode.UseSingleAuthenticationForAll:
					// For common user try to get common authentication if it's possible, otherwise request per user authentication
					Action<ExtendedEffectiveUser> getAndUpdateAuthenticationDataFromVault = effectiveUser =>
					{
						if (effectiveUser.IsAuthenticationRequired)
						{
							// Only response from cache and get it before to determine if personal authentication is required
							// That's why specific validation of response is skipped
							GetAndUpdateAuthenticationFromCacheToEffectiveUser(ctx, cacheableConnection, effectiveUser, system, true);
						}
					};

					return ResolveEffectiveUserInCommonMode(ctx, authenticationResponsePassedAsParameter, getAndUpdateAuthenticationDataFromVault, getSupportedPlugins);
			}

			// Unknown authentication type
			throw new NotImplementedException();
		}

		/// <summary>
		/// Anonymous mode never needs a credential source: background and permission callers get
		/// special users with source None, personal callers get an individual user with None, and
		/// any other caller type throws.
		/// </summary>
		private static ExtendedEffectiveUser ResolveEffectiveUserInAnonymousMode(CallContext ctx)
		{
			if (ctx.IsBackgroundUser())
			{
				return ExtendedEffectiveUser.CreateBackgroundUser(getSupportedPlugins: null, authenticationSource: AuthenticationSourceKind.None, authenticationResponse: null);
			}
			if (ctx.IsPermissionRetrievalUser())
			{
				return ExtendedEffectiveUser.CreatePermissionUser(getSupportedPlugins: null, authenticationSource: AuthenticationSourceKind.None, authenticationResponse: null);
			}

			if (ctx.CallInformation.SpecialUserType == ExtensionAuthenticationSpecialUserType.UsePersonalAuthentication)
			{
				return ExtendedEffectiveUser.CreateIndividualUser(ctx.UserId, AuthenticationSourceKind.None, ExplicitLogin.No, DenyUserInteraction.No, null, null);
			}

			// Not supported case
			throw new ArgumentException("Only effective user can be common.");
		}

		/// <summary>
		/// Background and permission callers may use only the vault and reject passed data. A
		/// personal caller that passed data is limited to that parameter; otherwise it gets vault
		/// then prompt.
		/// </summary>
		private static ExtendedEffectiveUser ResolveEffectiveUserInPersonalMode(
			CallContext ctx,
			ExtensionAuthenticationResponse authenticationResponsePassedAsParameter,
			DenyUserInteraction denyUserInteraction,
			ExplicitLogin explicitLogin,
			Func<AuthenticationReason, PluginInfoCollection> getSupportedPlugins)
		{
			if (ctx.IsBackgroundUser())
			{
				if (authenticationResponsePassedAsParameter != null)
				{
					throw new NotSupportedException("Authentication data as parameter is not supported for the background user.");
				}

				return ExtendedEffectiveUser.CreateBackgroundUser(getSupportedPlugins, AuthenticationSourceKind.FromVault, authenticationResponse: null);
			}

			if (ctx.IsPermissionRetrievalUser())
			{
				if (authenticationResponsePassedAsParameter != null)
				{
					throw new NotSupportedException("Authentication data as parameter is not supported for the permission retriever user.");
				}

				return ExtendedEffectiveUser.CreatePermissionUser(getSupportedPlugins, AuthenticationSourceKind.FromVault, authenticationResponse: null);
			}

			if (ctx.CallInformation.SpecialUserType == ExtensionAuthenticationSpecialUserType.UsePersonalAuthentication)
			{
				var authenticationSource = AuthenticationSourceKind.None;

				if (authenticationResponsePassedAsParameter != null)
				{
					// For invalid data, effective user would be in a state When we have authenticationResponse, but no acceptable source for it.
					if (!authenticationResponsePassedAsParameter.HasValidAuthenticationData())
					{
						throw new AuthenticationFailedException(ErrorStrings.AuthenticationDetailsInvalid);
					}

					authenticationSource |= AuthenticationSourceKind.PassedAsParameter;
				}

				// Example: with no parameter the source is FromVault | AskUser; with a valid
				// parameter it is PassedAsParameter alone, so ForUser never falls back to the
				// vault or a prompt.
				if (!authenticationSource.HasFlag(AuthenticationSourceKind.PassedAsParameter))
				{
					authenticationSource |= AuthenticationSourceKind.FromVault | AuthenticationSourceKind.AskUser;
				}

				return ExtendedEffectiveUser.CreateIndividualUser(
					  ctx.UserId
					, authenticationSource
					, explicitLogin
					, denyUserInteraction
					, getSupportedPlugins
					, authenticationResponsePassedAsParameter);
			}

			throw new ArgumentException("Only effective user can be common.");
		}

		/// <summary>
		/// Background and permission callers prefer their own shared vault credentials. If those
		/// are not valid, they are resolved as the common user, reading from the vault. Personal
		/// callers always resolve to the common user.
		/// </summary>
		private static ExtendedEffectiveUser ResolveEffectiveUserInCommonMode(
			CallContext ctx,
			ExtensionAuthenticationResponse authenticationResponsePassedAsParameter,
			Action<ExtendedEffectiveUser> getAndUpdateAuthenticationDataFromVault,
			Func<AuthenticationReason, PluginInfoCollection> getSupportedPlugins)
		{
			if (ctx.IsBackgroundUser())
			{
				if (authenticationResponsePassedAsParameter != null)
				{
					throw new NotSupportedException("Authentication data as parameter is not supported for the background user.");
				}

				// For background user getting always common authentication from cache
				var backgroundUserEffectiveUser = ExtendedEffectiveUser.CreateBackgroundUser(getSupportedPlugins, AuthenticationSourceKind.FromVault, authenticationResponse: null);
				getAndUpdateAuthenticationDataFromVault(backgroundUserEffectiveUser);
				if (backgroundUserEffectiveUser.HasValidAuthenticationData)
				{
					return backgroundUserEffectiveUser;
				}

				// For background user the same logic as for usual user
				return ExtendedEffectiveUser.CreateCommonUser(getSupportedPlugins, AuthenticationSourceKind.FromVault, null);
			}
			else if (ctx.IsPermissionRetrievalUser())
			{
				if (authenticationResponsePassedAsParameter != null)
				{
					throw new NotSupportedException("Authentication data as parameter is not supported for the permission retriever user.");
				}

				// For permission retriever user getting always common authentication from cache
				var permissionRetrieverUserEffectiveUser = ExtendedEffectiveUser.CreatePermissionUser(getSupportedPlugins, AuthenticationSourceKind.FromVault, authenticationResponse: null);
				getAndUpdateAuthenticationDataFromVault(permissionRetrieverUserEffectiveUser);
				if (permissionRetrieverUserEffectiveUser.HasValidAuthenticationData)
				{
					return permissionRetrieverUserEffectiveUser;
				}

				// For permission retriever user the same logic as for usual user
				return ExtendedEffectiveUser.CreateCommonUser(getSupportedPlugins, AuthenticationSourceKind.FromVault, null);
			}
			else if (ctx.CallInformation.SpecialUserType == ExtensionAuthenticationSpecialUserType.UsePersonalAuthentication)
			{
				return ExtendedEffectiveUser.CreateCommonUser(getSupportedPlugins, AuthenticationSourceKind.FromVault, null);
			}
			else
			{
				throw new ArgumentException("Only effective user can be common.");
			}
		}

		/// <summary>
		/// Fails fast when the connection has no usable configuration, since every mode decision
		/// depends on its declaration.
		/// </summary>
		public static ExtensionAuthenticationMode GetExtensionAuthenticationType(string system, CacheableConnection cacheableConnection)
		{
			if (cacheableConnection.IsNull)
			{
				throw new InvalidOperationException(string.Format(ErrorStrings.InvalidConfigurationForRepository, system));
			}
			return cacheableConnection.Declaration.AuthenticationMode;
		}

		/// <summary>
		/// Prompting is allowed only for the personal user who is making the call, and only while
		/// AskUser is still a permitted source. It does nothing when no authentication is required.
		/// </summary>
		private static void AskUserForAuthenticationAndUpdateEffectiveUser(CallContext ctx, ExtendedEffectiveUser effectiveUser, CacheableConnection cacheableConnection, string system)
		{
			// Personal user only is supported
			if (effectiveUser.UserType != ExtensionAuthenticationSpecialUserType.UsePersonalAuthentication)
			{
				throw new ArgumentException("UserType");
			}

			// Not the same user
			if (effectiveUser.UserType != ctx.CallInformation.SpecialUserType
			|| effectiveUser.UserId != ctx.CallInformation.UserID)
			{
				throw new InvalidOperationException(ErrorStrings.InvalidUser);
			}

			if (!effectiveUser.IsAuthenticationRequired)
			{
				return;
			}

			if (!effectiveUser.AuthenticationSource.HasFlag(AuthenticationSourceKind.AskUser))
			{
				throw new ArgumentException("AuthenticationSource");
			}

			var connectionName = cacheableConnection.Declaration.DisplayName;
			bool connectionWasCanceledByUser;
			// Cancellation comes back through the out flag; both it and the response go to
			// UpdateAuthenticationResponseAndSource, which may change the remaining source flags.
			var authenticationResponseFromUser = ctx.ServerAccess.GetExtensionAuthenticationFromUser(ctx.CallInformation, system, connectionName, effectiveUser.PluginInfos, effectiveUser.ExplicitLogin == ExplicitLogin.Yes, out connectionWasCanceledByUser);
			effectiveUser.UpdateAuthenticationResponseAndSource(authenticationResponseFromUser, connectionWasCanceledByUser);
		}

		/// <summary>
		/// Loads the cached response into the effective user. With validation on, a shared identity
		/// left with only the vault and no valid data throws.
		/// </summary>
		private static void GetAndUpdateAuthenticationFromCacheToEffectiveUser(CallContext ctx, CacheableConnection cacheableConnection, ExtendedEffectiveUser effectiveUser, string system, bool skipResponseValidation = false)
		{
			if (!effectiveUser.IsAuthenticationRequired)
			{
				return;
			}

			if (!effectiveUser.AuthenticationSource.HasFlag(AuthenticationSourceKind.FromVault))
			{
				throw new ArgumentException("AuthenticationSource");
			}

			ExtensionAuthenticationResponse authenticationResponseFromCache;
			bool connectionWasCanceledByUser;
			authenticationResponseFromCache = ctx.ServerAccess.GetExtensionAuthenticationFromCache(effectiveUser.UserId, effectiveUser.UserType, system, effectiveUser.PluginInfos, true, out connectionWasCanceledByUser);

			effectiveUser.UpdateAuthenticationResponseAndSource(authenticationResponseFromCache, connectionWasCanceledByUser);
			// A personal user who cancelled with nothing cached is treated as having denied
			// authentication.
			if (effectiveUser.UserType == ExtensionAuthenticationSpecialUserType.UsePersonalAuthentication)
			{
				if (authenticationResponseFromCache == null)
				{
					if (connectionWasCanceledByUser)
					{
						throw new InteractiveAuthenticationDeniedException();
					}
				}
			}

			// Personal users with invalid vault data fall through silently. Indexer, common and
			// permission-retriever users throw SharedCredentialsMissingException, which
			// CanRemoveInvalidCredentials treats as a reason not to delete anything.
			if (!skipResponseValidation
				&& !effectiveUser.HasValidAuthenticationData
				&& effectiveUser.HasSingleAuthenticationSourceOf(AuthenticationSourceKind.FromVault))
			{
				if (effectiveUser.UserType == ExtensionAuthenticationSpecialUserType.UseIndexerUserAuthentication)
				{
					throw new SharedCredentialsMissingException(ErrorStrings.IndexerUserCredentialsNotValid);
				}
				else if (effectiveUser.UserType == ExtensionAuthenticationSpecialUserType.UseCommonAuthentication)
				{
					throw new SharedCredentialsMissingException(ErrorStrings.CommonUserCredentialsNotValid);
				}
				else if (effectiveUser.UserType == ExtensionAuthenticationSpecialUserType.UsePermissionRetrieverAuthentication)
				{
					throw new SharedCredentialsMissingException(ErrorStrings.PermissionRetrieverUserCredentialsNotValid);
				}
			}
		}

		/// <summary>
		/// Resolves the user for ctx, but reads the vault through the background context. It
		/// returns true without a lookup when no authentication is needed and false when the vault
		/// is not a permitted source.
		/// </summary>
		public static bool HasCachedAuthenticationData(CallContext ctx, string connection, CacheableConnection cacheableConnection)
		{
			var effectiveUser = ResolveEffectiveUser(ctx, connection, cacheableConnection);
			if (effectiveUser.AuthenticationSource.HasFlag(AuthenticationSourceKind.FromVault))
			{
				GetAndUpdateAuthenticationFromCacheToEffectiveUser(CallContext.Background, cacheableConnection, effectiveUser, connection, true);
				return effectiveUser.HasValidAuthenticationData;
			}

			if (!effectiveUser.IsAuthenticationRequired)
			{
				return true;
			}
			return false;
		}
	}
}
