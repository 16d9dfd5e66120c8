/*
 * Runs inside a hosted application domain. Initialize installs system call contexts, connection
 * defaults and a reference to the caller's exception storage. RegisterEvents makes every
 * first-chance exception in the domain serialize itself into that storage's current frame. If
 * ExceptionStorage is not set yet, the handler's errors are swallowed and nothing is stored. The
 * creation methods instantiate and initialize an application, either loaded by class name or
 * wrapped for GroundLink, and return it to the calling domain.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CyviRel.Common;
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.GroundLink.GroundAgent;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.Hosting.Common;
using CyviRel.Extensibility.Hosting.Common.Exceptions;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	public class RemoteHost : MarshalByRefObject
	{
		/// <summary>TLS 1.3, which the targeted framework does not name.</summary>
		private const SecurityProtocolType Tls13 = (SecurityProtocolType)12288;

		public RemoteRef<CrossDomainExceptionStorage> ExceptionStorage { get; protected set; }

		/// <summary>
		/// Exceptions thrown while the handler serializes raise FirstChanceException again on the
		/// same thread; this per-thread flag makes those nested calls return at once.
		/// </summary>
		public ThreadLocal<bool> SerializingLastException { get; set; } = new ThreadLocal<bool>(() => false);

		public bool IsLocal { get; protected set; }

		public void RegisterEvents()
		{
			AppDomain.CurrentDomain.FirstChanceException += this.SerializeLastException;
		}

		private void SerializeLastException(object sender, FirstChanceExceptionEventArgs eventArgs)
		{
			try
			{
				if (SerializingLastException.Value)
				{
					// The serializer threw an exception
					return;
				}

				this.SerializingLastException.Value = true;
				try
				{
					try
					{
						var includeFileLineInformation = true;
						var stackTrace = new HostSerializableStackTrace(1, includeFileLineInformation);

		                // Save the stack trace to the exception for debugging
		                if (eventArgs.Exception.Data["__stacktrace"] == null)
						    eventArgs.Exception.Data["__stacktrace"] = stackTrace.GetStackTrace();

		                var context = new StreamingContext(StreamingContextStates.CrossAppDomain);
						var formatter = new BinaryFormatter(new ExceptionSurrogateSelector(), context);
						formatter.Binder = new ExceptionBinder();

						// Double-check the attributes of the exception
						Attribute.GetCustomAttributes(eventArgs.Exception.GetType());
						Exception exceptionToSerialize;
						// When the helper reports non-serializable content, a converted copy is
						// written in place of the original exception.
						if (HostExceptionHelper.HasNonSerializableException(eventArgs.Exception))
						{
							// Replace all exceptions with serializable ones
							exceptionToSerialize =
								HostExceptionHelper.ConvertToAppDomainSafeException(eventArgs.Exception);
						}
						else
						{
							exceptionToSerialize = eventArgs.Exception;
						}

						var buffer = new MemoryStream();
						// The surrogate selector adds the original type name for every type
						// derived from Exception.
						formatter.Serialize(buffer, exceptionToSerialize);
						buffer.Position = 0;
						var data = buffer.ToArray();
						// Each new first-chance exception overwrites the current frame, so the
						// frame holds the latest exception thrown during the captured call.
						this.ExceptionStorage.Target.Set(
							new ExceptionFrame(data, stackTrace));
					}
					catch
					{
						// Clearing on failure keeps an earlier exception's bytes from being
						// reported for this one.
						this.ExceptionStorage.Target.Set(null);
					}
				}
				finally
				{
					this.SerializingLastException.Value = false;
				}
			}
			catch
			{
				// No point in trying anything else
			}
		}

		#region Remote access methods

		/// <summary>Initializes the specified instance from another application domain.</summary>
		/// <remarks>Compiler compiles method arguments into types expected by callee, which in remote case implies access to external sub-type clients can not access.
		/// Specify <see cref="CallInformation" />-type arguments.</remarks>
		internal void Initialize(
			CallInformation[] systemUsers,
			IServerVaultDataAccess serverVaultDataAccess,
			CrossDomainExceptionStorage exceptionStorage
		)
		{
			CallContext.InitializeSystemContexts(systemUsers, serverVaultDataAccess);
			// RemoteRef sponsors the storage's lease when it has one, so the reference to the
			// calling domain's object does not expire while it is held.
			this.ExceptionStorage = RemoteRef.Wrap(exceptionStorage);

			//Recommendation for changing default max connection count from 2 and default security protocol for non-Proxy ServicePoint objects.
			ServicePointManager.DefaultConnectionLimit = 100;
			// These are static ServicePointManager settings, so they apply to connections made
			// afterwards from this domain, not only to one application.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | Tls13;
		}

		internal void InitializeLocal()
		{
			this.IsLocal = true;
		}

		/// <summary>Creates an instance of App-Domain hosted entity.</summary>
		internal ApplicationBase CreateAndInitializeApplication(
			string appInfoAssemblyPath,
			string appInfoApplicationClassName,
			IApplicationContext applicationContext,
			OperationContext operationContext
		)
		{
			// Assembly.CreateInstance returns null for an unknown class name, and WrapAsNeeded
			// turns that null into an exception.
			var application = ApplicationBaseProxy.WrapAsNeeded(
				Assembly.LoadFrom(appInfoAssemblyPath).CreateInstance(appInfoApplicationClassName));

			application.Initialize(operationContext, applicationContext);

			return application;
		}

		/// <summary>Creates and initializes an instance of App-Domain hosted entity specifically made for GroundLink.</summary>
		internal ApplicationBase CreateAndInitializeGroundLinkApplication(
			string appInfoAssemblyPath,
			string appInfoApplicationClassName,
			IApplicationContext applicationContext,
			OperationContext operationContext,
			// Cross-appdomain object
			ProviderErrorReporting errorReporter
		)
		{
			var groundApplicationFactory =
				new GroundApplicationFactory(appInfoAssemblyPath, appInfoApplicationClassName);
			ApplicationBase groundApplication;

			// The feature flag picks the multi-server or single-server wrapper; both get the same
			// factory and error reporter and are initialized the same way below.
			if (FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer)
			{
				groundApplication =
					new GroundApplicationWrapperMultiServer(
						groundApplicationFactory,
						errorReporter,
						null,
						null,
						null,
						true,
						null
					);
			}
			else
			{
				groundApplication =
					new GroundApplicationWrapper(
						groundApplicationFactory,
						errorReporter,
						null,
						null,
						null,
						true
					);
			}

			groundApplication.Initialize(operationContext, applicationContext);

			return groundApplication;
		}

		#endregion
	}

	public class ExceptionSurrogateSelector : ISurrogateSelector
	{
		private ISurrogateSelector NextSelector { get; set; }

		public void ChainSelector(ISurrogateSelector selector)
		{
			this.NextSelector = selector;
		}

		public ISurrogateSelector GetNextSelector()
		{
			return this.NextSelector;
		}

		public ISerializationSurrogate GetSurrogate(Type type, StreamingContext context, out ISurrogateSelector selector)
		{
			// IsSubclassOf is false for System.Exception itself, so a plain Exception is
			// serialized without a surrogate and without the extra type-name entry.
			if (type.IsSubclassOf(typeof(Exception)))
			{
				selector = this;
				return new ExceptionSurrogate();
			}
			selector = null;
			return null;
		}
	}
}
