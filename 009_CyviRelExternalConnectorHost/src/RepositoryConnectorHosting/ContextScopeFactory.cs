using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.Hosting.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Supplies the call context for calling MFExtAPI methods based on CyviRelAPI context.
	/// </summary>
	internal class ContextScopeFactory
	{
		private readonly RepositoryConnectorHost host;
		private readonly IServerVaultDataAccess serverVaultDataAccess;
		/// <summary>
		/// Sessions for connections.
		/// </summary>
		private readonly SessionCache.RepositorySessionCache repositorySessions;
		/// <summary>
		/// Object that tracks the state of various objects in the vault.
		/// </summary>
		private readonly ObjectTracker objectTracker;

		private readonly Dictionary<Type, Action<RepositoryConnectionContext, IConnectorOperationResultForEvents<IResponse>>> objectEventDelegates = new Dictionary<Type, Action<RepositoryConnectionContext, IConnectorOperationResultForEvents<IResponse>>>();

		public ContextScopeFactory(RepositoryConnectorHost host, IServerVaultDataAccess dataAccess, ObjectTracker tracker)
		{
			this.host = host;
			this.serverVaultDataAccess = dataAccess;
			this.objectTracker = tracker;

			// Each factory owns its own session cache, created from the host. Sessions are shared
			// by every context created through this factory.
			this.repositorySessions = new SessionCache.RepositorySessionCache(this.host);
			// The table is keyed by response type and is filled only in the constructor, so it is
			// read-only afterwards and concurrent lookups only read. Each delegate recovers the
			// typed result set with an `as` cast. If the results do not implement the interface
			// form that the raiser expects, the raiser receives null rather than an invalid cast
			// exception.
			this.objectEventDelegates[typeof(VersionVisibilityCheckResponse)] = (context, affectedObjects) => this.host.Events.RaiseObjectEventsFromVisiblityResponse(context, affectedObjects as IConnectorOperationResultForEvents<VersionVisibilityCheckResponse>);
			// Updated object version data is raised through the same raiser as plain object
			// version data, using the ObjectVersionDataResponse form of the result set.
			this.objectEventDelegates[typeof(UpdatedObjectVersionDataResponse)] = (context, affectedObjects) => this.host.Events.RaiseObjectEventsFromObjectVersionDataResponse(context, affectedObjects as IConnectorOperationResultForEvents<ObjectVersionDataResponse>);
			this.objectEventDelegates[typeof(ObjectVersionDataResponse)] = (context, affectedObjects) => this.host.Events.RaiseObjectEventsFromObjectVersionDataResponse(context, affectedObjects as IConnectorOperationResultForEvents<ObjectVersionDataResponse>);
			this.objectEventDelegates[typeof(ConnectorCallResult)] = (context, affectedObjects) => this.host.Events.RaiseObjectEventsFromConnectorCallResult(context, affectedObjects as IConnectorOperationResultForEvents<ConnectorCallResult>);
		}

		/// <summary>
		/// Handles a call to a connector where the request has to be made by the 'System' user.
		/// </summary>
		/// <typeparam name="TResult">The type of the result returned.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="connectionId">The connection ID.</param>
		/// <param name="authenticationResponse">Authentication response.</param>
		/// <param name="handler">The handler that can perform connector operations.</param>
		/// <param name="explicitLogin">Override for the connected user. Notice that <see cref="AuthenticationSourceKind.AskUser"/> supports only <see cref="ExplicitLogin.No"/>.</param>
		/// <param name="denyUserInteraction">True to deny user interaction (e.g. a login prompt).</param>
		/// <returns>The connector context.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification =
			@"Handler is not allowed to Dispose() the context object by contract
							but it may legally acquire ownership of the state of the context
							object by calling Detach().")]
		public TResult ForSystem<TResult>(
			CallContext ctx,
			string connectionId,
			CyviRel.Common.Types.ExtensionAuthenticationResponse authenticationResponse,
			Func<RepositoryConnectorContext, TResult> handler,
			ExplicitLogin explicitLogin = ExplicitLogin.No,
			DenyUserInteraction denyUserInteraction = DenyUserInteraction.No)
		{
			// These are declared outside the try block so that the catch can use them. Either may
			// still be null there if the failure happened early.
			ExtendedEffectiveUser user = null;
			StoredConnection connection = null;
			try
			{
				connection = this.host.GetConnection(connectionId, true);

				user = AuthenticationHelper.ResolveEffectiveUser(ctx, connectionId, connection.CacheableConnection,
					denyUserInteraction, explicitLogin, authenticationResponse);

				using (RepositoryConnectorContext context = RepositoryConnectorContext.CreateContext(
					user,
					ctx,
					new CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.ConnectionContext(connection),
					this.repositorySessions,
					this.host.NativeConverter))
				{
					TResult result = handler(context);

					// Close runs before returning so that a failure while closing surfaces as an
					// exception of this call, is reported as an operation failure and discards the
					// result. The using block still disposes the context if Close or the handler
					// throws.
					context.Close();

					return result;
				}
			}
			catch (CyviRel.Extensibility.ExternalRepositories.Exceptions.ConnectorException ex)
			{
				// Credentials resolved with AskUser are never removed, even for credential errors.
				// The user is null if the failure happened before the user was resolved, for
				// example while looking up the connection.
				if (user?.AuthenticationSource != AuthenticationSourceKind.AskUser && AuthenticationHelper.CanRemoveInvalidCredentials(user, ex))
				{
					AuthenticationHelper.RemoveInvalidCredentials(ctx, user, connectionId, connection?.CacheableConnection, this.host);
				}

				// The failure is reported for the connection and then rethrown unchanged, so
				// callers see the original exception.
				this.RaiseOperationFailedEvent(connectionId, ex);

				// Every exception leaving this method has already been reported once as an
				// operation failure.
				throw;
			}
			catch (Exception ex)
			{
				this.RaiseOperationFailedEvent(connectionId, ex);
				throw;
			}
		}

		/// <summary>
		/// Handles a call to a connector where the explicit user given for connection authentication is allowed to login.
		/// </summary>
		/// <param name="ctx">The call context.</param>
		/// <param name="storedConnection">The stored connection for which we want a context</param>
		/// <param name="handler">The handler that can perform connector operations.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification =
			@"Handler is not allowed to Dispose() the context object by contract
							but it may legally acquire ownership of the state of the context
							object by calling Detach().")]
		public void ForConnection(
			CallContext ctx,
			StoredConnection storedConnection,
			Action<RepositoryConnectorContext> handler)
		{
			ExtendedEffectiveUser user = null;
			try
			{
				// The user is resolved with the default settings. This path has no explicit login
				// override and no way to deny interaction.
				user = AuthenticationHelper.ResolveEffectiveUser(ctx, storedConnection.Id, storedConnection.CacheableConnection);

				using (RepositoryConnectorContext context = RepositoryConnectorContext.CreateContext(
					user,
					ctx,
					new CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.ConnectionContext(storedConnection),
					this.repositorySessions,
					this.host.NativeConverter))
				{
					handler(context);

					context.Close();
				}
			}
			catch (CyviRel.Extensibility.ExternalRepositories.Exceptions.ConnectorException ex)
			{
				// Here there is no AskUser exclusion, unlike ForSystem. The helper alone decides
				// whether the cached credentials are dropped.
				if (AuthenticationHelper.CanRemoveInvalidCredentials(user, ex))
				{
					// The connection's Id is read before the null-conditional access. The null
					// check on CacheableConnection only matters for its own value.
					AuthenticationHelper.RemoveInvalidCredentials(ctx, user, storedConnection.Id, storedConnection?.CacheableConnection, this.host);
				}

				this.RaiseOperationFailedEvent(storedConnection.Id, ex);
				throw;
			}
			catch (Exception ex)
			{
				this.RaiseOperationFailedEvent(storedConnection.Id, ex);
				throw;
			}
		}


		/// <summary>
		/// Handles a call to a connector where the request has to be made by the system user.
		/// </summary>
		/// <typeparam name="TResult">The type of the result returned.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="connectionId">The connection ID.</param>
		/// <param name="handler">The handler that can perform connector operations.</param>
		/// <returns>The connector contexts by the user</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification =
			@"Handler is not allowed to Dispose() the context object by contract
							but it may legally acquire ownership of the state of the context
							object by calling Detach().")]
		public IEnumerable<TResult> ForSystemByUserExistingOnly<TResult>(
			CallContext ctx,
			string connectionId,
			Func<RepositoryConnectorContext, TResult> handler)
		{
			StoredConnection connection = null;
			ExtendedEffectiveUser user = null;

			try
			{
				// This reads existing sessions only. No new session is created for a user who has
				// none cached.
				connection = this.host.GetConnection(connectionId, true);
				user = AuthenticationHelper.ResolveEffectiveUser(ctx, connectionId, connection.CacheableConnection);

				SessionCache.RepositorySessionsOfUser sessions;
				IList<TResult> resultContexts = null;
				// The user's sessions are taken out of the shared cache while the handler runs on
				// each of them, so other calls cannot use them at the same time. If the user has
				// no cached sessions, no handler runs and the method returns null rather than an
				// empty list.
				if (this.repositorySessions.TryRemoveSessionsOfUser(user, out sessions))
				{
					IList<RepositoryConnectorContext> contexts = RepositoryConnectorContext.GetAllExistingContextsByUser(
						user,
						ctx,
						new ConnectionContext(connection),
						sessions,
						this.repositorySessions,
						this.host.NativeConverter);
					resultContexts = new List<TResult>();
					foreach (RepositoryConnectorContext context in contexts)
					{
						// The handler runs once per existing session context, and each context is
						// closed right after its handler returns.
						TResult result = handler(context);
						context.Close();
						resultContexts.Add(result);
					}

					// The sessions are put back only if some remain for this connection. Otherwise
					// the user's entry stays out of the cache. If the handler or Close throws, the
					// sessions are not restored either.
					if (sessions.GetSessionCount(connectionId) > 0)
					{
						this.repositorySessions.TryRestoreSessionsOfUser(user, sessions);
					}
				}

				// This is null when the user had no sessions in the cache, so callers must handle
				// null.
				return resultContexts;
			}
			catch (CyviRel.Extensibility.ExternalRepositories.Exceptions.ConnectorException ex)
			{
				if (AuthenticationHelper.CanRemoveInvalidCredentials(user, ex))
				{
					AuthenticationHelper.RemoveInvalidCredentials(ctx, user, connectionId, connection?.CacheableConnection, this.host);
				}

				this.RaiseOperationFailedEvent(connectionId, ex);
				throw;
			}
			catch (Exception ex)
			{
				this.RaiseOperationFailedEvent(connectionId, ex);
				throw;
			}
		}

		/// <summary>
		/// Handles a type of call where the requested objects are split according to their external repositories, called with the system user and merged back in stored order.
		/// The input objects are assumed to be of latest version, and no version specific operations can be called to them.
		/// </summary>
		/// <typeparam name="TMFilesIdentity">The type of the M-Files objects.</typeparam>
		/// <typeparam name="TMFilesResult">The type of the M-Files results.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="objIDs">The M-Files IDs.</param>
		/// <param name="handler">The handler to query the connector contexts, called with the list of objects for a single connector.</param>
		/// <param name="errorHandler">The handler to call if a connector operation fails: the returned results will be merged into the result set.
		/// If null or if the handler returns null, the error will be thrown out.</param>
		public IEnumerable<TMFilesResult> ForLocalProcessingOfObjectsBySystem<TMFilesIdentity, TMFilesResult>(
			CallContext ctx,
			IEnumerable<TMFilesIdentity> objIDs,
			Func<IEnumerable<TMFilesIdentity>, RepositoryConnectionContext, IEnumerable<TMFilesResult>> handler,
			Func<IEnumerable<TMFilesIdentity>, IEnumerable<TMFilesResult>> errorHandler)
			where TMFilesIdentity : CyviRel.Common.Types.ObjID
		{
			// The splitter groups the input identities by repository connection using the object
			// tracker, and later rebuilds the results in input order.
			SystemObjectSplitter<TMFilesIdentity, TMFilesResult> connectionSplitter = new SystemObjectSplitter<TMFilesIdentity, TMFilesResult>(this.objectTracker);
			connectionSplitter.SetTargets(objIDs.ToList());

			foreach (KeyValuePair<string, List<TMFilesIdentity>> objsOfConnection in connectionSplitter.TargetIdentities)
			{
				try
				{
					// This path builds a bare connection context without resolving a user or
					// opening a connector session. Failures are therefore reported only by the
					// catch below, not by ForSystem.
					RepositoryConnectionContext context = new RepositoryConnectionContext(objsOfConnection.Key, this.host.GetConnection(objsOfConnection.Key).CacheableConnection, this.host, ctx);
					// Zip stops at the shorter sequence, so the handler must return exactly one
					// result per identity, in input order. For example, three identities with two
					// results give two pairs, and the third identity gets no result.
					var operationResult = handler(objsOfConnection.Value, context)
						.Zip(objsOfConnection.Value, (result, connectorIdentity) => Tuple.Create(connectorIdentity, result))
						.ToList();

					connectionSplitter.MergeToResults(objsOfConnection.Key, operationResult.ToList());
				}
				catch (Exception ex)
				{
					// If an error handler yields results for this connection, they take that
					// connection's place and processing continues with the next connection.
					// Otherwise the failure is reported and rethrown, and results merged so far
					// for other connections are discarded with the exception.
					if (this.TryProcessErrorsOfConnection<TMFilesIdentity, TMFilesResult>(connectionSplitter, objsOfConnection, errorHandler))
					{
						continue;
					}

					this.RaiseOperationFailedEvent(objsOfConnection.Key, ex);
					throw;
				}
			}

			// Results come back in the order of the original input, regardless of how the objects
			// were grouped by connection.
			return connectionSplitter.ResultObjects;
		}

		/// <summary>
		/// Gets the context and converts the result of an operation on an object (with events).
		/// The input objects are assumed to be of latest version, and no version specific operations can be called to them.
		/// </summary>
		/// <typeparam name="TMFilesId">Type of the M-Files ID.</typeparam>
		/// <typeparam name="TConnectorResult">The type of the operation result from the connector.</typeparam>
		/// <typeparam name="TMFilesResult">The type of result returned to M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="objId">Identifier of the object within the repository.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="handler">Handler that performs the operation on the object. Receives the connector context.</param>
		/// <param name="converter">Converter that converts the connector result to M-Files' result. Receives both the connector context and the handler result.</param>
		/// <returns>
		/// The converted result of the operation.
		/// </returns>
		public TMFilesResult ForObject<TMFilesId, TConnectorResult, TMFilesResult>(
			CallContext ctx,
			TMFilesId objId,
			OperationPreconditions requiredChecks,
			OperationContextForEvents operationContext,
			Func<RepositoryConnectorContext, TConnectorResult> handler,
			Func<RepositoryConnectorContext, TConnectorResult, TMFilesResult> converter)
			where TMFilesId : ObjID
			where TConnectorResult : class, IResponse
		{
			// A single object is run through the full ForSystem path. Its failures are reported
			// and credentials may be removed, just as in batch operations.
			return ForSystem<TMFilesResult>(
				ctx,
				objId.RepositoryConnectionId,
				null,
				context =>
				{
					// This is the only path that casts to ObjectVersionIdentity and calls the
					// versioned overload directly. The other single-object paths pass unversioned
					// identities, which are checked as latest.
					this.EnsureObjectRequestPreconditionsMet(ctx, new[] { (ObjectVersionIdentity)objId.ToIdentity() }, requiredChecks, context);

					TConnectorResult result = handler(context);

					// Events are raised before ThrowIfFailed, so a failed result still produces
					// its object events before the exception leaves this method.
					ConnectorOperationResultForEvents<TConnectorResult> operationResults = new ConnectorOperationResultForEvents<TConnectorResult>(operationContext, new[] { result });
					this.RaiseObjectEvents(context.ConnectionOpContext, operationResults);

					// AlwaysThrow means a single failed result is never converted. The converter
					// only sees successful results.
					ErrorHelper.ThrowIfFailed(result, requiredChecks.RequiredAccess, ErrorHelper.OnError.AlwaysThrow);
					return converter(context, result);
				});
		}

		/// <summary>
		/// Gets the context and converts the result of an operation on an object (without events).
		/// </summary>
		/// <typeparam name="TMFilesId">Type of the M-Files ID.</typeparam>
		/// <typeparam name="TConnectorResult">The type of the operation result from the connector.</typeparam>
		/// <typeparam name="TMFilesResult">The type of result returned to M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="objId">Identifier of the object within the repository.</param>
		/// <param name="handler">Handler that performs the operation on the object. Receives the connector context.</param>
		/// <param name="converter">Converter that converts the connector result to M-Files' result. Receives both the connector context and the handler result.</param>
		/// <returns>
		/// The converted result of the operation.
		/// </returns>
		/// <remarks>Use this with caution as the events are suppressed.</remarks>
		public TMFilesResult ForObjectSkipEvents<TMFilesId, TConnectorResult, TMFilesResult>(
			CallContext ctx,
			TMFilesId objId,
			OperationPreconditions requiredChecks,
			Func<RepositoryConnectorContext, TConnectorResult> handler,
			Func<RepositoryConnectorContext, TConnectorResult, TMFilesResult> converter)
			where TMFilesId : ObjID
		{
			return ForSystem<TMFilesResult>(
				ctx,
				objId.RepositoryConnectionId,
				null,
				context =>
				{
					this.EnsureObjectRequestPreconditionsMet(ctx, new[] { objId.ToIdentity() }, requiredChecks, context);

					TConnectorResult result = handler(context);

					// The skip-events variants refuse to return when the type has a registered
					// event handler, so that events are not silently skipped for such types. The
					// handler has already run when this throws.
					if (this.objectEventDelegates.ContainsKey(typeof(TMFilesResult)))
					{
						throw new InvalidOperationException($"An event handler has been specified for the type ${typeof(TConnectorResult)}.");
					}

					return converter(context, result);
				});
		}

		/// <summary>
		/// Gets the context and converts the result of an operation on an object file (without events).
		/// </summary>
		/// <typeparam name="TConnectorResult">The type of the operation result from the connector.</typeparam>
		/// <typeparam name="TMFilesResult">The type of result returned to M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="fileVersion">Identifier of the object file within the repository.</param>
		/// <param name="handler">Handler that performs the operation on the object. Receives the connector context.</param>
		/// <param name="converter">Converter that converts the connector result to M-Files' result. Receives both the connector context and the handler result.</param>
		/// <returns>
		/// The converted result of the operation.
		/// </returns>
		/// <remarks>Use this with caution as the events are suppressed.</remarks>
		public TMFilesResult ForObjectFileSkipEvents<TConnectorResult, TMFilesResult>(
			CallContext ctx,
			ObjFileVer fileVersion,
			OperationPreconditions requiredChecks,
			Func<RepositoryConnectorContext, TConnectorResult> handler,
			Func<RepositoryConnectorContext, TConnectorResult, TMFilesResult> converter)
		{
			return ForSystem<TMFilesResult>(
				ctx,
				fileVersion.ObjId.RepositoryConnectionId,
				null,
				context =>
				{
					this.EnsureObjectRequestPreconditionsMet(ctx, new[] { fileVersion.ObjId.ToIdentity() }, requiredChecks, context);

					TConnectorResult result = handler(context);

					// The same guard applies as in ForObjectSkipEvents, and it also runs after the
					// connector call.
					if (this.objectEventDelegates.ContainsKey(typeof(TMFilesResult)))
					{
						throw new InvalidOperationException($"An event handler has been specified for the type ${typeof(TConnectorResult)}.");
					}

					return converter(context, result);
				});
		}

		/// <summary>
		/// Gets the context and converts the result of multiple operations on object files (without events) and supports per-file requests.
		/// </summary>
		/// <typeparam name="TConnectorResult">The type of the operation result from the connector.</typeparam>
		/// <typeparam name="TMFilesResult">The type of result returned to M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="fileVersions">Identifiers of the object within the repository.</param>
		/// <param name="unorderedHandler">Handler that performs the operation on the object which may return unordered results (the value is not used). Receives the connector context.</param>
		/// <param name="converter">Converter that converts the connector result to CyviRel' result. Receives both the connector context and the handler result.</param>
		/// <returns>
		/// The converted result of the operation.
		/// </returns>
		/// <remarks>Use this with caution as the events are suppressed.</remarks>
		public List<TMFilesResult> ForObjectFilesSkipEvents<TConnectorResult, TMFilesResult>(CallContext ctx, IEnumerable<ObjFileVer> fileVersions, OperationPreconditions requiredChecks, Func<RepositoryConnectorContext, IReadOnlyCollection<ObjectFileVersionIdentity>, IEnumerable<TConnectorResult>> unorderedHandler, Func<RepositoryConnectorContext, IEnumerable<TConnectorResult>, IEnumerable<TMFilesResult>> converter) where TConnectorResult : IResponse
		{
			// The file splitter groups files by the connection of their object. Unlike the object
			// splitters, it is built without the object tracker.
			SystemObjectFileSplitter<TMFilesResult> systemSplitter = new SystemObjectFileSplitter<TMFilesResult>();
			systemSplitter.SetTargets(fileVersions.ToList());

			foreach (KeyValuePair<string, List<ObjFileVer>> objsOfSystem in systemSplitter.TargetIdentities)
			{
				List<TMFilesResult> operationResult = this.ForSystem(
					ctx,
					objsOfSystem.Key,
					null,
					context =>
					{
						// The file checks use the owning objects' identities, unversioned and
						// therefore as latest, and not the file versions.
						IEnumerable<ObjectIdentity> identities = objsOfSystem.Value.Select(obj => obj.ObjId.ToIdentity(false));
						this.EnsureObjectRequestPreconditionsMet(ctx, identities, requiredChecks, context);

						var fileversIds = objsOfSystem.Value.Select(objfilever => objfilever.ToIdentity()).ToList();

						IEnumerable<TConnectorResult> results = unorderedHandler(context, fileversIds);

						// Every result is checked for failure before any are reordered. One failed
						// file throws, and none of the batch is converted.
						foreach (var r in results)
						{
							ErrorHelper.ThrowIfFailed(r, requiredChecks.RequiredAccess, ErrorHelper.OnError.AlwaysThrow);
						}

						// The results are enumerated a second time here, after the failure loop.
						// The handler's enumerable must therefore be repeatable and yield the same
						// items both times. A duplicate RequestedIdentity throws.
						var UnorderedByIdentity = results.ToDictionary(item => item.RequestedIdentity);

						// This projection is lazy. A file with no result throws only when the
						// converter enumerates it, which still happens inside the context, so it
						// is reported as an operation failure.
						IEnumerable<TConnectorResult> convertedUnordered = fileversIds.Select(inputId =>
						{
							if (UnorderedByIdentity.TryGetValue(inputId, out TConnectorResult value))
							{
								return value;
							}

							throw new Exception(string.Format(ErrorStrings.NoResultForObjectFile, inputId.Id));
						});

						// The check runs after the connector call, so the operation has already
						// been carried out when it throws.
						if (this.objectEventDelegates.ContainsKey(typeof(TMFilesResult)))
						{
							throw new InvalidOperationException($"An event handler has been specified for the type ${typeof(TConnectorResult)}.");
						}

						return converter(context, convertedUnordered).ToList();
					});

				// Results are paired with the input files of this system by position. A converter
				// that returns fewer items than inputs leaves the trailing files without a
				// pairing.
				systemSplitter.MergeToResults(operationResult.Zip(objsOfSystem.Value, (cyvirelResult, cyvirelId) => Tuple.Create(cyvirelId, cyvirelResult)).ToList());
			}

			return systemSplitter.ResultObjects;
		}

		/// <summary>
		/// Handles object operations for an external repository connection.
		/// Includes version checks and extension checks on the objects.
		/// Internally handles assigning result objects to errors, raising object events and including error statistics into the log (if any).
		/// </summary>
		/// <typeparam name="TConnectorIdentity">Type that represents the object identities for the local repository connector.</typeparam>
		/// <typeparam name="TConnectorResult">Type that represents the result objects for the local repository connector.</typeparam>
		/// <typeparam name="TMFilesResult">Type that represents the object results for M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="externalRepository">External repository in which the operation will be done.</param>
		/// <param name="objects">List of object identities in the external repository.</param>
		/// <param name="locationRequired">True if object location path is required in the request.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities as list of TNativeConnectorIdentity (as we have them known) and returns list of TConnectorResult objects as list of NativeConnectorObjectResultUnordered,
		/// which also contains the produced object identities and can be in any order.
		/// 
		/// NOTE: A special case is ExternalTypeIdentity, which should never accept TNativeConnectorIdentity objects (as we don't understand their type).
		/// Instead, ExternalTypeIdentity may also accept base ObjectTypeIdentity type objects, which will have the type ID as the inidividual object type of the native connector.
		/// Once we get the results back, we convert them to NativeConnectorObjectResultUnordered objects ourselves.
		/// </param>
		/// <param name="orderedHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <returns>
		/// List of converted objects matching the original ordering of the M-Files ids.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions. 
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		public IEnumerable<TMFilesResult> ForObjects<TConnectorIdentity, TConnectorResult, TMFilesResult>(
			CallContext ctx,
			string externalRepository,
			IReadOnlyCollection<TConnectorIdentity> objects,
			OperationPreconditions requiredChecks,
			LocationRequired locationRequired,
			OperationContextForEvents operationContext,
			Func<IReadOnlyCollection<TConnectorIdentity>, RepositoryConnectorContext, IEnumerable<TConnectorResult>> unorderedHandler,
			Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> orderedHandler)
				where TConnectorIdentity : ObjectIdentity
				where TConnectorResult : class, IResponse
		{
			// A single processor is used because everything is handled in one connector context
			// for the one given repository.
			var resultProcessor = new ObjectDataResultProcessor<TConnectorIdentity, TConnectorResult, TMFilesResult>(locationRequired);

			return ForSystem(
				ctx,
				externalRepository,
				null,
				context =>
				{
					return ProcessObjectsOfSystem(
						ctx,
						context,
						operationContext,
						resultProcessor,
						objects,
						requiredChecks,
						unorderedHandler,
						orderedHandler,
						ErrorHelper.OnError.ContinueWithNotFound);
				});
		}

		/// <summary>
		/// Handles batch based object operations for external repository connections, splits and merges the results so they can be returned in the given order.
		/// </summary>
		/// <typeparam name="TConnectorIdentity">Type that represents the object identities for the concrete local repository connector and also supports our interface type.</typeparam>
		/// <typeparam name="TConnectorResult">Type that represents the result objects for the local repository connector.</typeparam>
		/// <typeparam name="TConvertedResult">Converter to M-Files result type with data that contains error codes.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="externalRepository">External repository in which the operation will be done.</param>
		/// <param name="objects">Input object identities to be processed.</param>
		/// <param name="locationRequired">True if object location path is required in the request.</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of native connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="orderedHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <returns>
		/// The resulting objects in the same order as the input identities.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions. 
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		public IEnumerable<TConvertedResult> ForObjectsWithErrors<TConnectorIdentity, TConnectorResult, TConvertedResult>(
			CallContext ctx,
			OperationContextForEvents operationContext,
			string externalRepository,
			IReadOnlyCollection<TConnectorIdentity> objects,
			OperationPreconditions requiredChecks,
			LocationRequired locationRequired,
			Func<IReadOnlyCollection<TConnectorIdentity>, RepositoryConnectorContext, IEnumerable<TConnectorResult>> unorderedHandler,
			Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TConvertedResult>> orderedHandler)
				where TConnectorIdentity : ObjectIdentity
				where TConnectorResult : class, IResponse
				where TConvertedResult : IResponse
		{
			var resultProcessor = new ObjectDataResultProcessor<TConnectorIdentity, TConnectorResult, TConvertedResult>(locationRequired);

			return ForSystem(
				ctx,
				externalRepository,
				null,
				context =>
				{
					return ProcessObjectsOfSystem(
						ctx,
						context,
						operationContext,
						resultProcessor,
						objects,
						requiredChecks,
						unorderedHandler,
						orderedHandler,
						ErrorHelper.OnError.Continue);
				});
		}

		/// <summary>
		/// Handles a type of call where the requested objects are split according to their external repositories, called with the system user and merged back in stored order.
		/// </summary>
		/// <typeparam name="TMFilesId">The M-Files object ID type.</typeparam>
		/// <typeparam name="TConnectorIdentity">The connector object identity type.</typeparam>
		/// <typeparam name="TConnectorResult">The connector object result type.</typeparam>
		/// <typeparam name="TMFilesResult">The M-Files object result type.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="objIDs">The M-Files IDs.</param>
		/// <param name="locationRequired">True if object location path is required in the request.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="orderedHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <param name="errorHandler">
		/// Error handler for resulting per filecount.
		/// </param>
		/// <param name="denyUserInteraction">True to deny user interaction (e.g. a login prompt).</param>
		/// <returns>
		/// The resulting objects in the same order as the input identities.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions.
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		public IEnumerable<TMFilesResult> ForObjectIdentifiersBySystem<TMFilesId, TConnectorResult, TMFilesResult>(
			CallContext ctx,
			IEnumerable<TMFilesId> objIDs,
			OperationPreconditions requiredChecks,
			LocationRequired locationRequired,
			OperationContextForEvents operationContext,
			Func<IReadOnlyCollection<ObjectVersionIdentity>, RepositoryConnectorContext, IEnumerable<TConnectorResult>> unorderedHandler,
			Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> orderedHandler,
			Func<IEnumerable<TMFilesId>, IEnumerable<TMFilesResult>> errorHandler = null,
			DenyUserInteraction denyUserInteraction = DenyUserInteraction.No)
				where TMFilesId : ObjID
				where TConnectorResult : class, IResponse
		{
			var systemSplitter = new SystemObjectSplitter<TMFilesId, TMFilesResult>(this.objectTracker);
			systemSplitter.SetTargets(objIDs.ToList());

			// All grouping, per-connection calls and error handling happen in ProcessObjects,
			// which fills the splitter's results in place.
			this.ProcessObjects(ctx, operationContext, locationRequired, denyUserInteraction, unorderedHandler, orderedHandler, systemSplitter, requiredChecks, errorHandler);

			return systemSplitter.ResultObjects;
		}

		/// <summary>
		/// Handles a type of call where the requested objects are split according to their external repositories, called with the system user and merged back in stored order.
		/// </summary>
		/// <typeparam name="TMFilesId">The M-Files object ID type.</typeparam>
		/// <typeparam name="TConnectorIdentity">The connector object identity type.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="objIDs">The M-Files IDs.</param>
		/// <param name="handler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <returns>NOTE! No result is returned with this method! If no exception is thrown, it can be assumed that there were no errors.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions.
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		public void ForObjectIdentifiersBySystemNoReturn<TMFilesId, TConnectorIdentity>(
			CallContext ctx,
			IEnumerable<TMFilesId> objIDs,
			OperationPreconditions requiredChecks,
			Action<IReadOnlyCollection<TConnectorIdentity>, RepositoryConnectorContext> handler)
				where TMFilesId : ObjID
				where TConnectorIdentity : ObjectIdentity
		{
			var systemSplitter = new SystemObjectSplitter<TMFilesId, bool>(this.objectTracker);
			systemSplitter.SetTargets(objIDs.ToList());

			this.ProcessObjectsNoReturn(ctx, handler, systemSplitter, requiredChecks);
		}

		/// <summary>
		/// Handles a type of call where the requested objects are split according to their external repositories, called with the system user and merged back in any order.
		/// </summary>
		/// <typeparam name="TId">The id type.</typeparam>
		/// <typeparam name="TResult">The M-Files object result type.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="objIDs">The M-Files IDs.</param>
		/// <param name="requiredChecks">Checks and actions required for the operation.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="handler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="conversionHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <returns>
		/// The resulting objects in the same order as the input identities.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions.
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		public IEnumerable<TResult> ForObjectsBySystemUnordered<TId, TResult>(
			CallContext ctx,
			IEnumerable<TId> objIDs,
			OperationPreconditions requiredChecks,
			OperationContextForEvents operationContext,
			Func<IEnumerable<TId>, RepositoryConnectorContext, ObjectOperationResult> handler,
			Func<ObjectOperationResult, RepositoryConnectorContext, IEnumerable<TResult>> conversionHandler) where TId : ObjID, new()
		{
			// The splitter is built from the object tracker so that identifiers can be grouped by
			// their repository connection.
			var systemSplitter = new SystemObjectSplitter<TId, TResult>(this.objectTracker);
			systemSplitter.SetTargets(objIDs.ToList());
			// The prepared results are emptied because results of this call are appended per
			// connection. The returned sequence follows the connection grouping, not the input
			// order.
			systemSplitter.ResultObjects.Clear();

			this.ProcessObjectsUnordered(ctx, requiredChecks, operationContext, handler, conversionHandler, systemSplitter);

			return systemSplitter.ResultObjects;
		}

		/// <summary>
		/// Handles a type of call where the requested folders are split according to their external repositories, called with the system user and merged back in any order.
		/// </summary>
		/// <typeparam name="TMFilesResult">Type that represents the object results for M-Files.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="ids">Identifiers to folders to get.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="orderedHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <returns>
		/// The resulting objects in the same order as the input identities.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification =
			@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions. 
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		public IEnumerable<TMFilesResult> ForFolderIdentifiersBySystem<TMFilesResult>(
			CallContext ctx,
			IEnumerable<ExternalRepositoryID> ids,
			OperationContextForEvents operationContext,
			Func<IReadOnlyCollection<FolderIdentity>, RepositoryConnectorContext, IEnumerable<FolderDataResponse>> unorderedHandler,
			Func<IEnumerable<FolderDataResponse>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> orderedHandler)
		{
			SystemFolderSplitter<TMFilesResult> systemSplitter = new SystemFolderSplitter<TMFilesResult>();
			systemSplitter.SetTargets(ids.ToList());

			this.ProcessFolders(ctx, operationContext, unorderedHandler, orderedHandler, systemSplitter);

			return systemSplitter.ResultObjects;
		}

		/// <summary>
		/// Gets a probe for the session cache.
		/// </summary>
		/// <returns>The probe.</returns>
		public CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.SessionCache.SessionCacheProbe ProbeSessionCache()
		{
			// Each call returns a new probe over the same shared session cache.
			return new SessionCache.SessionCacheProbe(this.repositorySessions);
		}

		/// <summary>
		/// Handles LocalProcess call where the requested objects are split according to their external repositories, called with the system user and merged back into given order.
		/// </summary>
		/// <typeparam name="TMFilesId">The M-Files object ID type.</typeparam>
		/// <typeparam name="TConnectorIdentity">The connector object identity type.</typeparam>
		/// <typeparam name="TConnectorResult">The connector object result type.</typeparam>
		/// <typeparam name="TMFilesResult">The M-Files object result type.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="locationRequired">True if object location path is required in the request.</param>
		/// <param name="denyUserInteraction">True to deny user interaction (e.g. a login prompt).</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="orderedHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <param name="systemSplitter">Call used to split the input objects into lists.</param>
		/// <param name="requiredChecks">Pre-requites for the operation.</param>
		/// <param name="errorHandler">
		/// Error handler for resulting per filecount.
		/// </param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions. 
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		private void ProcessObjects<TMFilesId, TConnectorIdentity, TConnectorResult, TMFilesResult>(
			CallContext ctx,
			OperationContextForEvents operationContext,
			LocationRequired locationRequired,
			DenyUserInteraction denyUserInteraction,
			Func<IReadOnlyCollection<TConnectorIdentity>, RepositoryConnectorContext, IEnumerable<TConnectorResult>> unorderedHandler,
			Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> orderedHandler,
			SystemObjectSplitter<TMFilesId, TMFilesResult> systemSplitter,
			OperationPreconditions requiredChecks,
			Func<IEnumerable<TMFilesId>, IEnumerable<TMFilesResult>> errorHandler)
				where TMFilesId : ObjID
				where TConnectorIdentity : ObjectIdentity
				where TConnectorResult : class, IResponse
		{
			foreach (KeyValuePair<string, List<TMFilesId>> objsOfSystem in systemSplitter.TargetIdentities)
			{
				try
				{
					// A new processor is created for each connection because the processor is
					// bound to one connector context.
					var resultProcessor = new ObjectDataResultProcessor<TConnectorIdentity, TConnectorResult, TMFilesResult>(locationRequired);

					var operationResult = this.ForSystem(
						ctx,
						objsOfSystem.Key,
						null,
						context =>
						{
							// ProcessObjectsOfSystem returns a materialized list, so the lazy Zip
							// below can be enumerated after the context has been closed.
							return this.ProcessObjectsOfSystem(
								ctx,
								context,
								operationContext,
								resultProcessor,
								objsOfSystem.Value.Select(o => o.ToIdentity()).Cast<TConnectorIdentity>().ToList(),
								requiredChecks,
								unorderedHandler,
								orderedHandler,
								ErrorHelper.OnError.ContinueWithNotFound).Zip(objsOfSystem.Value, (cyvirelResult, cyvirelId) => Tuple.Create(cyvirelId, cyvirelResult));
						},
							ExplicitLogin.No,
							denyUserInteraction);

					// Results are merged per connection and paired with their identifiers by
					// position.
					systemSplitter.MergeToResults(objsOfSystem.Key, operationResult.ToList());
				}
				catch (Exception ex)
				{
					// Exceptions carrying this error code are always rethrown. They bypass the
					// error handler and the failure event raised below.
					if (ErrorHelper.TryGetMFilesError(ex, out int errorCode))
					{
						if (errorCode == 2353)
						{
							throw;
						}
					}

					// If the error handler supplies results, they are merged for this connection
					// and the loop moves on to the next connection.
					if (this.TryProcessErrorsOfConnection<TMFilesId, TMFilesResult>(systemSplitter, objsOfSystem, errorHandler))
					{
						continue;
					}

					// ForSystem has already reported exceptions raised inside it, so this call
					// reports them a second time.
					this.RaiseOperationFailedEvent(objsOfSystem.Key, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Handles LocalProcess call where the requested objects are split according to their external repositories, called with the system user and merged back into given order.
		/// </summary>
		/// <typeparam name="TMFilesId">The M-Files object ID type.</typeparam>
		/// <typeparam name="TConnectorIdentity">The connector object identity type.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="handler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="systemSplitter">Call used to split the input objects into lists.</param>
		/// <param name="requiredChecks">Pre-requites for the operation.</param>
		/// <returns>NOTE! No result is returned with this method! If no exception is thrown, it can be assumed that there were no errors.</returns>
		private void ProcessObjectsNoReturn<TMFilesId, TConnectorIdentity>(
			CallContext ctx,
			Action<IReadOnlyCollection<TConnectorIdentity>, RepositoryConnectorContext> handler,
			SystemObjectSplitter<TMFilesId, bool> systemSplitter,
			OperationPreconditions requiredChecks)
				where TMFilesId : ObjID
				where TConnectorIdentity : ObjectIdentity
		{
			// Connections are processed one after another. An exception from any connection stops
			// the loop, and the connections after it are not called.
			foreach (KeyValuePair<string, List<TMFilesId>> objsOfSystem in systemSplitter.TargetIdentities)
			{
				this.ForSystem(
					ctx,
					objsOfSystem.Key,
					null,
					context =>
					{
								this.ProcessObjectsOfSystemNoReturn(
									ctx,
									context,
									objsOfSystem.Value.Select(o => o.ToIdentity()).Cast<TConnectorIdentity>().ToList(),
									requiredChecks,
									handler);
					
								// ForSystem needs a result value, so a constant is returned. It is
								// discarded.
								return true;
							});
			}
		}

		/// <summary>
		/// Handles folder based LocalProcess call where the requested objects are split according to their external repositories, called with the system user and merged back into given order.
		/// </summary>
		/// <typeparam name="TMFilesResult">The M-Files folder result type.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="orderedHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <param name="systemSplitter">Call used to split the input objects into lists.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification =
			@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions. 
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		private void ProcessFolders<TMFilesResult>(
			CallContext ctx,
			OperationContextForEvents operationContext,
			Func<IReadOnlyCollection<FolderIdentity>, RepositoryConnectorContext, IEnumerable<FolderDataResponse>> unorderedHandler,
			Func<IEnumerable<FolderDataResponse>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> orderedHandler,
			SystemFolderSplitter<TMFilesResult> systemSplitter)
		{
			foreach (KeyValuePair<string, List<ExternalRepositoryID>> foldersOfSystem in systemSplitter.TargetIdentities)
			{
				// A new folder processor is created for each connection because it is bound to
				// that connection's context.
				FolderResultProcessor<TMFilesResult> folderProcessor = new FolderResultProcessor<TMFilesResult>();

				var operationResult = this.ForSystem(
					ctx,
					foldersOfSystem.Key,
					null,
					context =>
					{
						// Folder identities are built inside the context lambda, so a conversion
						// failure is reported as an operation failure of this connection.
						var folderIdentities = foldersOfSystem.Value.Select(o => o.ToFolderIdentity()).ToList();
						return this.ProcessFoldersOfSystem(
							ctx,
							context,
							operationContext,
							foldersOfSystem.Key,
							folderProcessor,
							folderIdentities,
							unorderedHandler,
							orderedHandler).Zip(foldersOfSystem.Value, (cyvirelResult, cyvirelId) => Tuple.Create(cyvirelId, cyvirelResult));
					});

				// Folder failures are not caught here. The first failing connection ends the call,
				// and no error handler applies.
				systemSplitter.MergeToResults(operationResult.ToList());
			}
		}

		/// <summary>
		/// Handles LocalProcess call where the requested objects are split according to their external repositories, called with the system user and can be executed and returned in any order.
		/// </summary>
		/// <typeparam name="TMFilesId">The M-Files object ID type.</typeparam>
		/// <typeparam name="TResult">The result type.</typeparam>
		/// <param name="ctx">The call context.</param>
		/// <param name="requiredChecks">Checks and actions required for the operation.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="handler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of connector results and such can be in an arbitrary order.
		/// </param>
		/// <param name="systemSplitter">Call used to split the input objects into lists.</param>
		/// <param name="conversionHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		private void ProcessObjectsUnordered<TMFilesId, TResult>(
			CallContext ctx,
			OperationPreconditions requiredChecks,
			OperationContextForEvents operationContext,
			Func<IEnumerable<TMFilesId>, RepositoryConnectorContext, ObjectOperationResult> handler,
			Func<ObjectOperationResult, RepositoryConnectorContext, IEnumerable<TResult>> conversionHandler,
			SystemObjectSplitter<TMFilesId, TResult> systemSplitter) where TMFilesId : ObjID
		{
			foreach (KeyValuePair<string, List<TMFilesId>> objsOfSystem in systemSplitter.TargetIdentities)
			{
				List<TResult> operationResult = this.ProcessObjectsOfSystemUnordered(
					ctx,
					objsOfSystem.Key,
					objsOfSystem.Value.Select(i => i).ToList(),
					operationContext,
					handler,
					conversionHandler,
					requiredChecks);

				// The results are appended per connection in the order the conversion handler
				// returned them. There is no pairing with the identifiers.
				systemSplitter.AppendToUnorderedResults(objsOfSystem.Key, operationResult.ToList());
			}
		}

		/// <summary>
		/// Handles object operations for an external repository connection: assumes the objects to be split per system.
		/// Includes version checks and extension checks on the objects.
		/// Internally handles assigning result objects to errors, raising object events and including error statistics into the log (if any).
		/// </summary>
		/// <typeparam name="TConnectorIdentity">Type that represents the object identities for the local repository connector.</typeparam>
		/// <typeparam name="TConnectorResult">Type that represents the result objects for the local repository connector.</typeparam>
		/// <typeparam name="TMFilesResult">Type that represents the object results for M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="context">Connector context to use.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="resultProcessor">Initialized result processor object to gather errors from for the extension versioning.</param>
		/// <param name="objects">List of object identities in the external repository.</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of TConnectorResult objects and such can be in an arbitrary order.
		/// 
		/// NOTE: A special case is ExternalTypeIdentity, which should never accept TNativeConnectorIdentity objects (as we don't understand their type).
		/// Instead, ExternalTypeIdentity may also accept base ObjectTypeIdentity type objects, which will have the type ID as the inidividual object type of the native connector.
		/// Once we get the results back, we convert them to NativeConnectorObjectResultUnordered objects ourselves.
		/// </param>
		/// <param name="orderedHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <param name="onError">Indicates how error conditions are handled.</param>
		/// <returns>
		/// List of converted objects matching the original ordering of the M-Files ids.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions. 
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		private List<TMFilesResult> ProcessObjectsOfSystem<TConnectorIdentity, TConnectorResult, TMFilesResult>(
			CallContext ctx,
			RepositoryConnectorContext context,
			OperationContextForEvents operationContext,
			IResultProcessor<TConnectorIdentity, TConnectorResult, TMFilesResult> resultProcessor,
			IReadOnlyCollection<TConnectorIdentity> objects,
			OperationPreconditions requiredChecks,
			Func<IReadOnlyCollection<TConnectorIdentity>, RepositoryConnectorContext, IEnumerable<TConnectorResult>> unorderedHandler,
			Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> orderedHandler,
			ErrorHelper.OnError onError)
				where TConnectorIdentity : ObjectIdentity
				where TConnectorResult : class, IResponse
		{
			// The processor must receive its context before results are added or converted. That
			// is why one processor is used per connector context.
			resultProcessor.SetContext(context);

			this.EnsureObjectRequestPreconditionsMet(ctx, objects, requiredChecks, context);

			IEnumerable<TConnectorResult> unordered = unorderedHandler(objects, context);
			// ToDictionary throws on a duplicate RequestedIdentity. The handler must therefore
			// return at most one result per identity, although the results may be in any order.
			var unorderedByIdentity = unordered.ToDictionary(item => item.RequestedIdentity);

			// Results are reordered to the input order by looking each input up. Duplicate inputs
			// get the same result object, and an input with no result throws. The Select is lazy,
			// so that exception surfaces when AddRange enumerates it, still inside the connector
			// context.
			resultProcessor.AddRange(objects.Select(inputId =>
			{
				if (unorderedByIdentity.TryGetValue(inputId, out TConnectorResult value))
				{
					return value;
				}

				throw new Exception(string.Format(ErrorStrings.NoResultForObject, ((ObjectIdentity)inputId).Id, ((ObjectIdentity)inputId).Type));
			}));

			// The events are built from every result in input order, including failures. They are
			// raised before ThrowIfFailed, so failures are still visible as events even when
			// onError then throws.
			ConnectorOperationResultForEvents<TConnectorResult> operationResults = new ConnectorOperationResultForEvents<TConnectorResult>(operationContext, resultProcessor.Results);

			this.RaiseObjectEvents(context.ConnectionOpContext, operationResults);

			// Whether a failed object throws or continues depends on onError. ForObjects passes
			// ContinueWithNotFound, while ForObjectsWithErrors passes Continue so that error
			// results can reach the converter.
			resultProcessor.ThrowIfFailed(onError);

			// The results are materialized here, while the connector context is still open. The
			// caller closes and disposes the context as soon as this returns.
			return resultProcessor.Convert(orderedHandler).ToList();
		}

		/// <summary>
		/// Handles void returning object operations for an external repository connection: assumes the objects to be split per system.
		/// Includes version checks and extension checks on the objects.
		/// Internally handles assigning result objects to errors, raising object events and including error statistics into the log (if any).
		/// </summary>
		/// <typeparam name="TConnectorIdentity">Type that represents the object identities for the local repository connector.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="context">Connector context to use.</param>
		/// <param name="objects">List of object identities in the external repository.</param>
		/// <param name="handler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of TConnectorResult objects and such can be in an arbitrary order.
		/// 
		/// NOTE: A special case is ExternalTypeIdentity, which should never accept TNativeConnectorIdentity objects (as we don't understand their type).
		/// Instead, ExternalTypeIdentity may also accept base ObjectTypeIdentity type objects, which will have the type ID as the inidividual object type of the native connector.
		/// Once we get the results back, we convert them to NativeConnectorObjectResultUnordered objects ourselves.
		/// </param>
		private void ProcessObjectsOfSystemNoReturn<TConnectorIdentity>(
			CallContext ctx,
			RepositoryConnectorContext context,
			IReadOnlyCollection<TConnectorIdentity> objects,
			OperationPreconditions requiredChecks,
			Action<IReadOnlyCollection<TConnectorIdentity>, RepositoryConnectorContext> handler)
				where TConnectorIdentity : ObjectIdentity
		{
			// The preconditions must pass before the handler runs. A failed check throws, and the
			// handler is never called for this connection.
			this.EnsureObjectRequestPreconditionsMet(ctx, objects, requiredChecks, context);
			handler(objects, context);
		}

		/// <summary>
		/// Handles folder based (GetFolderData) object operations for an external repository connection: assumes the objects to be split per system.
		/// Includes version checks and extension checks on the objects.
		/// Internally handles assigning result objects to errors, raising object events and including error statistics into the log (if any).
		/// </summary>
		/// <typeparam name="TMFilesResult">Type that represents the object results for M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="context">Connector context to use.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="externalRepository">External repository in which the operation will be done.</param>
		/// <param name="folderProcessor">Initialized result processor object to gather errors from for the extension versioning.</param>
		/// <param name="folders">List of identities in the external repository.</param>
		/// <param name="unorderedHandler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of TConnectorResult objects and such can be in an arbitrary order.
		/// 
		/// NOTE: A special case is ExternalTypeIdentity, which should never accept TNativeConnectorIdentity objects (as we don't understand their type).
		/// Instead, ExternalTypeIdentity may also accept base ObjectTypeIdentity type objects, which will have the type ID as the inidividual object type of the native connector.
		/// Once we get the results back, we convert them to NativeConnectorObjectResultUnordered objects ourselves.
		/// </param>
		/// <param name="orderedHandler">
		/// Getter for the object identities at the native repository.
		/// A conversion function is used to convert the results to M-Files native objects before they are returned.
		/// </param>
		/// <returns>
		/// List of converted objects matching the original ordering of the M-Files ids.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification =
			@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions. 
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		private List<TMFilesResult> ProcessFoldersOfSystem<TMFilesResult>(CallContext ctx,
			RepositoryConnectorContext context,
			OperationContextForEvents operationContext,
			string externalRepository,
			FolderResultProcessor<TMFilesResult> folderProcessor,
			IReadOnlyCollection<FolderIdentity> folders,
			Func<IReadOnlyCollection<FolderIdentity>, RepositoryConnectorContext, IEnumerable<FolderDataResponse>> unorderedHandler,
			Func<IEnumerable<FolderDataResponse>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> orderedHandler)
		{
			folderProcessor.SetContext(context);

			// The connector receives each folder only once. The mapping below still produces one
			// result per requested folder, so duplicates in the input are answered with the same
			// response.
			IEnumerable<FolderDataResponse> unordered = unorderedHandler(folders.ToList().Distinct().ToList(), context);
			// A duplicate RequestedIdentity in the connector's answer makes ToDictionary throw.
			var unorderedByIdentity = unordered.ToDictionary(item => item.RequestedIdentity);

			folderProcessor.AddRange(folders.Select(id =>
			{
				if (unorderedByIdentity.TryGetValue(id, out FolderDataResponse value))
				{
					return value;
				}

				// A folder for which the connector returned nothing fails the whole batch of this
				// connection, with an exception that carries no message.
				throw new System.ArgumentException();
			}));

			// Folder results are raised as object version data events, using the processor's
			// Objects view rather than the raw responses.
			this.RaiseObjectEvents(context.ConnectionOpContext, new ConnectorOperationResultForEvents<ObjectVersionDataResponse>(operationContext, folderProcessor.Objects));

			// Unlike object batches, a single failed folder always throws.
			folderProcessor.ThrowIfFailed(ErrorHelper.OnError.AlwaysThrow);

			return folderProcessor.Convert(orderedHandler).ToList();
		}

		/// <summary>
		/// Handles object operations for an external repository connection and returns the converted object result.
		/// Includes version checks and extension checks on the objects.
		/// Internally handles raising object events.
		/// </summary>
		/// <typeparam name="TId">Type that represents the object identities for the M-Files.</typeparam>
		/// <typeparam name="TResult">Type that represents the object results for M-Files.</typeparam>
		/// <param name="ctx">Call context to use.</param>
		/// <param name="externalRepository">External repository in which the operation will be done.</param>
		/// <param name="operationContext">The context to use when raising object events.</param>
		/// <param name="objects">List of object identities in the external repository.</param>
		/// <param name="handler">
		/// Getter for the results of the operation.
		/// Accepts the input identities and returns list of TConnectorResult objects (and such can be in an arbitrary order) in a single ObjectOperationResult.
		/// </param>
		/// <param name="conversionHandler">
		/// Converter from connector native list to CyviRel native list.
		/// Can return the connector results as-is but wrapped in the native MFD object types.
		/// Will receive the connector results in the same order as the input objects were.
		/// </param>
		/// <returns>
		/// List of converted objects matching the original ordering of the M-Files ids.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2202:Do not dispose objects multiple times",
			Justification =
				@"RepositoryConnectorContext.CreateContext.Close() can throw exceptions.
					The scenario where the resource is disposed multiple times does not cause any known problems in this case.")]
		private List<TResult> ProcessObjectsOfSystemUnordered<TId, TResult>(
			CallContext ctx,
			string externalRepository,
			IReadOnlyCollection<TId> objects,
			OperationContextForEvents operationContext,
			Func<IEnumerable<TId>, RepositoryConnectorContext, ObjectOperationResult> handler,
			Func<ObjectOperationResult, RepositoryConnectorContext, IEnumerable<TResult>> conversionHandler,
			OperationPreconditions requiredChecks) where TId : ObjID
		{
			return this.ForSystem(
				ctx,
				externalRepository,
				null,
				context =>
				{
					{
						this.EnsureObjectRequestPreconditionsMet(
							ctx,
							objects.Select(o => o.ToIdentity()),
							requiredChecks,
							context);

						ObjectOperationResult result = handler(objects, context);
						// Events are built from the object version data of the whole operation
						// result and raised before conversion. An operation that fails partly
						// therefore still raises events for the data it returned.
						ConnectorOperationResultForEvents<UpdatedObjectVersionDataResponse> eventResults = new ConnectorOperationResultForEvents<UpdatedObjectVersionDataResponse>(operationContext, result.ObjectVersionData);
						this.RaiseObjectEvents(context.ConnectionOpContext, eventResults);
						// The list is materialized while the context is still open.
						return conversionHandler(result, context).ToList();
					}
				});
		}

		/// <summary>
		/// Processes the object connection object errors
		/// </summary>
		/// <typeparam name="TMFilesIdentity">Type of the M-Files identity.</typeparam>
		/// <typeparam name="TMFilesResult">Type of the M-Files result.</typeparam>
		/// <param name="connectionSplitter">The splitter to merge the error results into.</param>
		/// <param name="objectsOfConnection">The objects of connection.</param>
		/// <param name="errorHandlerCbn">The error handler.</param>
		/// <returns><see langword="true"/>If errors were processed.</returns>
		private bool TryProcessErrorsOfConnection<TMFilesIdentity, TMFilesResult>(SystemObjectSplitter<TMFilesIdentity, TMFilesResult> connectionSplitter, KeyValuePair<string, List<TMFilesIdentity>> objectsOfConnection, Func<IEnumerable<TMFilesIdentity>, IEnumerable<TMFilesResult>> errorHandlerCbn)
			where TMFilesIdentity : ObjID
		{
			// Without an error handler the caller must rethrow, so false is returned.
			if (errorHandlerCbn == null)
			{
				return false;
			}

			// Convert error
			var errorResult = errorHandlerCbn(objectsOfConnection.Value);

			// A null result from the handler also means the error is not handled, and the caller
			// rethrows.
			if (errorResult != null)
			{
				// Merge error results for M-Files.
				connectionSplitter.MergeToResults(
					objectsOfConnection.Key,
					errorResult.Zip(objectsOfConnection.Value, (cyvirelResult, cyvirelId) => Tuple.Create(cyvirelId, cyvirelResult)).ToList());

				return true;
			}

			return false;
		}

		/// <summary>
		/// Raise an object event which is determined by the result.
		/// </summary>
		/// <typeparam name="TResponse">Response type to raise.</typeparam>
		/// <param name="context">Context to use.</param>
		/// <param name="operationResults">Operation results.</param>
		public void RaiseObjectEvents<TResponse>(RepositoryConnectionContext context, IConnectorOperationResultForEvents<TResponse> operationResults) where TResponse : class, IResponse
		{
			// The lookup uses the runtime ResponseType carried by the results, not the generic
			// TResponse. A response type with no entry in the constructor's table throws here. Any
			// new response type that flows through event raising must be registered first.
			if (this.objectEventDelegates.TryGetValue(operationResults.ResponseType, out Action<RepositoryConnectionContext, IConnectorOperationResultForEvents<IResponse>> action))
			{
				action(context, (IConnectorOperationResultForEvents<IResponse>)operationResults);
			}
			else
			{
				throw new InvalidOperationException($"Locating object event handler for type: {operationResults.ResponseType} failed.");
			}
		}

		private void RaiseOperationFailedEvent(string connectionId, Exception error)
		{
			// Reporting always goes through the host's events, keyed by connection ID.
			host.Events.RaiseOperationFailedEvent(connectionId, error);
		}

		/// <summary>
		/// Check that the required checks are met. Raises version check error events if necessary.
		/// </summary>
		/// <param name="ctx">Call context to check the access for.</param>
		/// <param name="ids">Identities to check.</param>
		/// <param name="requiredChecks">Checks and actions required for the operation.</param>
		/// <param name="context">Context to use.</param>
		private void EnsureObjectRequestPreconditionsMet(
			CallContext ctx,
			IEnumerable<ObjectIdentity> ids,
			OperationPreconditions requiredChecks,
			RepositoryConnectorContext context)
		{
			// Identities without a version are checked as their latest version. Callers with
			// specific versions must use the ObjectVersionIdentity overload.
			IEnumerable<ObjectVersionIdentity> requestObjects = ids.Select(i => Latest.ObjectVersionIdentity(i));
			EnsureObjectRequestPreconditionsMet(ctx, requestObjects, requiredChecks, context);
		}

		/// <summary>
		/// Check that the required checks are met. Raises version check error events if necessary.
		/// </summary>
		/// <param name="ctx">Call context to check the access for.</param>
		/// <param name="requiredChecks">Checks and actions required for the operation.</param>
		/// <param name="context">Context to use.</param>
		/// <param name="ids">Identities to check.</param>
		private void EnsureObjectRequestPreconditionsMet(
			CallContext ctx,
			IEnumerable<ObjectVersionIdentity> ids,
			OperationPreconditions requiredChecks,
			RepositoryConnectorContext context)
		{
			// Access is checked against the caller's call context and the connection's operation
			// context, not against the resolved connector user.
			bool needToEnsureAccess = PriteMex.NeedToEnsureAccess(ctx, requiredChecks.RequiredAccess, context.ConnectionOpContext);
			bool needToEnsureFilter = false;


			if (requiredChecks.CheckFiltering)
			{
				// Filtering is evaluated only when the caller asked for it. Access is evaluated on
				// every call because the authorization helper decides on its own whether it
				// applies.
				needToEnsureFilter = context.ObjectFilter.NeedToEnsureFilterForObjects(ids);
			}

			// When neither access nor filtering needs checking, the object data fetch is skipped
			// entirely, so the precondition check costs no extra round trip to the connector.
			if (!needToEnsureAccess && !needToEnsureFilter)
			{
				// No checks have been requested.
				return;
			}

			// The request is built from the declared target and the mapped types and properties,
			// so the data fetched for the check matches what this connection exposes.
			var hostObjectDataRequest = new HostObjectVersionDataRequest(
				context.Declaration.Target,
				context.MappedDeclaration.Types,
				context.MappedDeclaration.Properties);

			// Object info is requested only when filtering is needed. A pure access check fetches
			// less data.
			if (needToEnsureFilter) // Needed for extension checking
			{
				hostObjectDataRequest.SetObjectInfoRequest(RequestPartUsage.Request);
			}

			// The data is materialized once, so it can be filtered for events and checked for
			// failures without fetching again.
			IEnumerable<ObjectVersionDataResponse> objectDataGetResults = CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.ObjectSourceHelper.GetObjectDataAndCheckAccess(
				ctx,
				ids,
				hostObjectDataRequest,
				requiredChecks.RequiredAccess,
				context).ToList();

			// Only failures of type NotFound are raised as object events here, and this happens
			// before the failure check below. That way objects found missing during the
			// precondition fetch still produce events even though the request then throws. Other
			// failures are not raised, only thrown.
			this.RaiseObjectEvents(context.ConnectionOpContext, new ConnectorOperationResultForEvents<CyviRel.Extensibility.ExternalRepositories.ObjectVersionDataResponse>(new OperationContextForEvents(ConnectorOperationForEvents.GetObjectData), objectDataGetResults.Where(r => !r.Successful && r.Error.Type == ErrorType.NotFound).ToList()));

			// Any failed result aborts the whole request, whatever the access level. No connector
			// operation has run by this point.
			ErrorHelper.ThrowIfFailed(objectDataGetResults, requiredChecks.RequiredAccess, ErrorHelper.OnError.AlwaysThrow);
		}
	}
}
