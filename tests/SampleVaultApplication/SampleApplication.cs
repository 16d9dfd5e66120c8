// Test data: a vault application with one service whose extension method "Echo" answers and "Fail" throws; its
// proxied form adds an external object type service with no connections, which lets a GroundLink proxy relay it;
// another proxied form has two such services, each with one connection (which does not open).
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.GroundLink;

namespace SampleVaultApplication
{
	/// <summary>
	/// Holds a single EchoService, created in Initialize with the application's name so the echo
	/// reply shows which application answered.
	/// </summary>
	public class SampleApplication : ApplicationBase
	{
		/// <summary>
		/// Stays null until Initialize runs.
		/// </summary>
		private EchoService service;

		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.service = new EchoService(applicationContext.Name);
		}

		/// <summary>
		/// Yields null, not an empty list, before Initialize; afterwards an array holding only the
		/// echo service.
		/// </summary>
		public override IEnumerable<IService> Services => this.service == null ? null : new IService[] { this.service };
	}

	/// <summary>The sample application as a GroundLink proxy relays it: configurable in another vault, with object types.</summary>
	public class ProxiedSampleApplication : SampleApplication, IAlternateVaultConfigurable
	{
		/// <summary>
		/// Virtual so a subclass can swap in other object type services, which Services appends
		/// after the echo service.
		/// </summary>
		protected virtual IService[] ObjectTypes { get; } = new IService[] { new ObjectTypeService() };

		/// <summary>
		/// Keeps the base's null before Initialize; afterwards the echo service comes first, then
		/// ObjectTypes, giving two services here and three in the two-service subclass.
		/// </summary>
		public override IEnumerable<IService> Services => base.Services == null ? null : base.Services.Concat(this.ObjectTypes).ToList();

		public bool IsAlternateVaultConfigurable => true;

		/// <summary>
		/// Accepts any configuration vault and keeps nothing from it.
		/// </summary>
		public void SetConfigurationVault(CyviRelAPI.Vault configurationVault)
		{
		}
	}

	public class ProxiedTwoServicesSampleApplication : ProxiedSampleApplication
	{
		/// <summary>
		/// Two services with distinct GUIDs, names and one connection id each ("first", "second");
		/// opening either connection throws.
		/// </summary>
		protected override IService[] ObjectTypes { get; } = new IService[]
		{
			new ObjectTypeService(new Guid("1f6c0a52-4b7e-4d3a-9c81-5e2f7a9b0c11"), "First object types", "first"),
			new ObjectTypeService(new Guid("2a7d1b63-5c8f-4e4b-8d92-6f3a8b0c1d22"), "Second object types", "second"),
		};
	}

	public class ObjectTypeService : MarshalByRefObject, IExternalObjectTypeService, IServiceCustomCommands
	{
		public static readonly Guid ServiceGuid = new Guid("8c2d4e6f-1a3b-4c5d-8e7f-9a0b1c2d3e4f");
		/// <summary>
		/// Empty for the parameterless constructor, since a params argument left out arrives as an
		/// empty array.
		/// </summary>
		private readonly string[] connectionIds;

		public ObjectTypeService() : this(ServiceGuid, "Sample object types")
		{
		}

		public ObjectTypeService(Guid guid, string name, params string[] connectionIds)
		{
			this.Guid = guid;
			this.Name = name;
			this.connectionIds = connectionIds;
		}

		public Guid Guid { get; }
		public string Name { get; }
		public UserLevel SetupUserLevel => UserLevel.AllUsers;
		/// <summary>
		/// Ignores configuredConnectionsOnly and returns the same ids in both cases.
		/// </summary>
		public IEnumerable<string> GetConnectionIds(IOperationContext operationContext, bool configuredConnectionsOnly) => this.connectionIds;
		public IEnumerable<int> GetConfiguredObjectTypeIds() => new int[0];
		/// <summary>
		/// Throws for every call, so any connection listed by GetConnectionIds fails to open.
		/// </summary>
		public IExternalObjectTypeConnection OpenConnection(IOperationContext operationContext, long objectTypeId, string connectionString, bool placeholderOnly = false) =>
			throw new NotSupportedException("No connections.");

		public void GetConfigurationInfo(IOperationContext operationContext, long objectType, out string domainId, out string message)
		{
			domainId = null;
			message = "No connections.";
		}

		public string GetDomainId(string instanceId) => null;
		public string GetInitialPageToOpen() => null;
		public List<object> GetServiceSubDomainCommandsAsObjects(string instance) => new List<object>();
		/// <summary>
		/// A null lease gives this remoted object an unlimited lifetime, so its proxy does not
		/// expire while idle.
		/// </summary>
		public override object InitializeLifetimeService() => null;
	}

	public class EchoService : MarshalByRefObject, IService, IExtensionMethodTarget
	{
		public static readonly Guid ServiceGuid = new Guid("5e1b7c2a-7d0f-4f4e-9c59-2f5d0c6b8a11");
		private readonly string applicationName;

		public EchoService(string applicationName)
		{
			this.applicationName = applicationName;
		}

		public Guid Guid => ServiceGuid;
		public string Name => "Echo";

		/// <summary>
		/// Grants every method on every instance.
		/// </summary>
		public bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method) => true;

		/// <summary>
		/// The comparison is ordinal and case-sensitive, so only "Fail" throws, with the input in
		/// the message; any other name echoes, e.g. application "Sample" in domain "D" with input
		/// "hi" gives "Sample in D: hi".
		/// </summary>
		public string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
		{
			if (method == "Fail")
				throw new InvalidOperationException("Failed: " + input);
			return $"{this.applicationName} in {AppDomain.CurrentDomain.FriendlyName}: {input}";
		}
	}
}
