/*
 * Holds the outcome of one session-creation attempt in ForUser: the handler's result or exception,
 * the response used, whether that data should be written back to the cache, and a handle to the
 * store. Instances come only from CreateSuccessful or CreateFailed. The constructor works out the
 * error behaviour, which MustThrowException later reads. ForUser uses HasAcceptableResult to
 * decide whether to return or try the next source.
 */
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	internal class AuthenticationHelperResult<TResult>
		where TResult : class
	{
		internal TResult Result
		{
			get;
			private set;
		}

		internal bool UpdateAuthenticationDataToCache { get; private set; }
		internal ExtensionAuthenticationResponse AuthenticationResponse { get; private set; }
		internal Exception Exception { get; private set; }

		/// <summary>
		/// Set only when a store is given, so failed results have no handle.
		/// </summary>
		internal RemoteRef<IAuthenticationDataStore> StoreHandle { get; }

		private ConnectorException ConnectorException => Exception as ConnectorException;
		private OnError? OnErrorBehavior { get; }

		private AuthenticationHelperResult(TResult result, bool updateAuthenticationDataToCache, ExtensionAuthenticationResponse authenticationResponse, IAuthenticationDataStore store, OnError? onError, Exception exception = null)
		{
			Result = result;
			UpdateAuthenticationDataToCache = updateAuthenticationDataToCache;
			AuthenticationResponse = authenticationResponse;
			Exception = exception;
			if (store != null)
			{
				StoreHandle = new RemoteRef<IAuthenticationDataStore>(store);
			}

			// Some failures always throw, even when Retake was requested: Retry-type connector
			// errors, and authentication failures marked as timeout or wrong credentials. The
			// ask-user loop therefore does not prompt again for them.
			OnErrorBehavior = onError;
			if (ConnectorException != null && ConnectorException.ErrorType == ErrorType.Retry)
			{
				OnErrorBehavior = OnError.Throw;
			}
			// We want to throw on authentication failure
			if (exception is AuthenticationFailedException failuerExeption && failuerExeption.Kind == AuthenticationFailureKind.EitherAuthenticationTimeoutOrWrongCredentials)
			{
				OnErrorBehavior = OnError.Throw;
			}
		}

		internal static AuthenticationHelperResult<TResult> CreateFailed(OnError onError, Exception exception)
		{
			return new AuthenticationHelperResult<TResult>(result: null, updateAuthenticationDataToCache: false, authenticationResponse: null, store: null, onError: onError, exception: exception);
		}

		/// <summary>
		/// Only a non-null result obtained from a prompt or a parameter is marked for caching, and
		/// only if the handler did not already update the store. Example: a successful
		/// vault-sourced session yields false.
		/// </summary>
		internal static AuthenticationHelperResult<TResult> CreateSuccessful(TResult result, ExtensionAuthenticationResponse authenticationResponse, AuthenticationSourceKind sourceKind, RespositoryAuthenticationDataStore store)
		{
			bool updateAuthenticationDataToCache = false;
			if (result != null)
			{
				if (sourceKind == AuthenticationSourceKind.AskUser || sourceKind == AuthenticationSourceKind.PassedAsParameter)
				{
					if (!store.AuthenticationDataUpdated)
					{
						updateAuthenticationDataToCache = true;
					}
				}
			}

			return new AuthenticationHelperResult<TResult>(result, updateAuthenticationDataToCache, authenticationResponse, store, onError: null);
		}

		/// <summary>
		/// A previous failure that looks externally transient is the signal to ping the connection
		/// before asking for credentials again.
		/// </summary>
		internal bool ShallPingBeforeAuthentication()
		{
			return ErrorHelper.IsLikelyExternallyTransientError(this.Exception);
		}

		/// <summary>
		/// Non-null results are always acceptable and null ones only under NullResult.Accept.
		/// Otherwise it throws when no sources remain and returns false when some do.
		/// </summary>
		internal bool HasAcceptableResult(NullResult nullResult, AuthenticationSourceKind supportedAuthenticationSources)
		{
			if (Result != null || (nullResult == NullResult.Accept && Result == null))
			{
				return true;
			}

			if (supportedAuthenticationSources == AuthenticationSourceKind.None)
			{
				throw new InvalidOperationException(ErrorStrings.FailedToCreateSession);
			}
			return false;
		}

		/// <summary>
		/// Successful results carry no error behaviour, so this is false for them.
		/// </summary>
		internal bool MustThrowException()
		{
			if (this.OnErrorBehavior.HasValue)
			{
				if (this.OnErrorBehavior.Value == OnError.Throw)
				{
					return true;
				}
			}

			return false;
		}
	}
}
