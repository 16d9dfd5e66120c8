// Test helper: the bulk metadata agent (031) installed in the vault server stand-in's net48 entry (in a domain of
// its own), the metadata-queue API stand-in on 127.0.0.1 and the advanced vault settings pointing at it, a vault
// with documents (files named after their contents) and an instance's configuration. The application keeps its
// instance models in a static (one application a domain, as the server runs it), so the tests share one host,
// started once; each test works on a class of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AinoMetadataQueueApi;
using CyviRel.AinoMetadataBulk;
using CyviRel.AinoMetadataBulk.BatchProcessor.Components;
using CyviRel.AinoMetadataBulk.BatchProcessor.Configuration;
using CyviRel.BatchProcessor.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRelAPI;
using Newtonsoft.Json;
using VaultServer.Mono;

namespace Backend.Mono.Tests.AinoMetadataBulk
{
	public sealed class AinoMetadataBulkHost : IDisposable
	{
		public const string ApiKey = "key-1";
		public const int DocumentType = 0;
		private readonly string root = Path.Combine(Path.GetTempPath(), "AinoMetadataBulk-" + Guid.NewGuid().ToString("N"));
		private bool stopped;

		public AinoMetadataBulkHost() : this(TimeSpan.FromMilliseconds(300))
		{
		}

		public AinoMetadataBulkHost(TimeSpan jobDelay, long quota = 1000)
		{
			var folder = Directory.CreateDirectory(Path.Combine(root, "apps", "amb")).FullName;
			File.WriteAllText(Path.Combine(folder, "appdef.xml"),
				$"<application><guid>{Application.AppGuid}</guid><name>Aino Metadata Agent at Scale</name><version>25.12.57.0</version><description>Bulk metadata</description>" +
				$"<publisher>Test</publisher><assembly>{typeof(Application).Assembly.Location}</assembly><class>{typeof(Application).FullName}</class></application>");
			QueueApi = new QueueApiServer(FreePort(), new[] { ApiKey }, quota, jobDelay);
			QueueApi.Start();
			RootDomain.Resolve();
			Server = new ApplicationServer(Path.Combine(root, "apps"), Path.Combine(root, "data"));
			var settings = new NamedValues();
			settings["AinoApiKey"] = ApiKey;
			settings["AinoMetadataBulkUri"] = QueueApi.Endpoint;
			settings["AinoRegion"] = "test";
			Vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, "MFServer.AIServices", settings);
			var store = Server.Store;
			store.ObjectTypes[DocumentType] = new ObjType { ID = DocumentType, NameSingular = "Document", NamePlural = "Documents" };
			store.ObjectTypes[CategoryList] = new ObjType { ID = CategoryList, NameSingular = "Category", NamePlural = "Categories", RealObjectType = false };
			store.PropertyDefs[ClassProperty] = new PropertyDef { ID = ClassProperty, Name = "Class", DataType = GalreNixType.MFDatatypeLookup };
			store.PropertyDefs[Summary] = new PropertyDef { ID = Summary, Name = "Summary", DataType = GalreNixType.MFDatatypeText };
			store.PropertyDefAliases["PD.Summary"] = Summary;
			store.PropertyDefs[Category] = new PropertyDef { ID = Category, Name = "Category", DataType = GalreNixType.MFDatatypeLookup, ValueList = CategoryList };
			store.PropertyDefAliases["PD.Category"] = Category;
			store.PropertyDefs[Review] = new PropertyDef { ID = Review, Name = "Review", DataType = GalreNixType.MFDatatypeLookup, ValueList = CategoryList };
			store.PropertyDefAliases["PD.Review"] = Review;
			store.ObjectTypes[RegionList] = new ObjType { ID = RegionList, NameSingular = "Region", NamePlural = "Regions", RealObjectType = false };
			store.PropertyDefs[Region] = new PropertyDef { ID = Region, Name = "Region", DataType = GalreNixType.MFDatatypeLookup, ValueList = RegionList };
			store.PropertyDefAliases["PD.Region"] = Region;
		}

		public const int Summary = 1001, Category = 1002, Review = 1003, Region = 1004, CategoryList = 101, RegionList = 102, ClassProperty = 100;
		private int lastClass;

		/// <summary>A new document class (each test searches its own).</summary>
		public int NewClass()
		{
			var id = Interlocked.Increment(ref lastClass);
			Server.Store.Classes[id] = new ObjectClassAdmin { ID = id, ObjectType = DocumentType, Name = "Class " + id };
			return id;
		}
		public QueueApiServer QueueApi { get; }
		public ApplicationServer Server { get; }
		public Vault Vault => Server.Vault;
		/// <summary>The application's service, read in the application's domain (see <see cref="InApplication"/>).</summary>
		public static AmbService Service => (AmbService)((Application)AmbInstanceModelManager.GetInstance().Application).BatchProcessor;

		/// <summary>The instance's model, read in the application's domain (see <see cref="InApplication"/>).</summary>
		public static AmbInstanceModel Model(string instance) => (AmbInstanceModel)AmbInstanceModelManager.GetInstance().GetInstanceModel(instance);

		/// <summary>
		/// What the read (a lambda that captures nothing) gives for the argument, read in the application's own domain,
		/// where the application keeps its instance models; the result crosses back by value.
		/// </summary>
		public T InApplication<T>(Func<string, T> read, string argument = null)
		{
			var domain = Server.Host.GetRemoteDomainByApplicationGuid(Application.AppGuid).AppDomain;
			var reader = (ApplicationDomainReader)domain.CreateInstanceFromAndUnwrap(typeof(ApplicationDomainReader).Assembly.Location, typeof(ApplicationDomainReader).FullName);
			return reader.Read(read, argument);
		}

		public static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void AddCategory(int id, string name) =>
			Server.Store.ValueListItems[(CategoryList, id)] = new ValueListItem { ValueListID = CategoryList, ID = id, Name = name };

		/// <summary>A document of the class with one file of the title (none where it is null).</summary>
		public ObjVer AddDocument(int classId, string title, string fileTitle)
		{
			var properties = new PropertyValues();
			var name = new PropertyValue { PropertyDef = 0 };
			name.Value.SetValue(GalreNixType.MFDatatypeText, title);
			properties.Add(-1, name);
			var cls = new PropertyValue { PropertyDef = 100 };
			cls.Value.SetValue(GalreNixType.MFDatatypeLookup, classId);
			properties.Add(-1, cls);
			var files = new SourceObjectFiles();
			if (fileTitle != null)
				files.Add(-1, new SourceObjectFile { Title = fileTitle, Extension = "txt" });
			return Vault.ObjectOperations.CreateNewObjectEx(DocumentType, properties, files, fileTitle != null, true).ObjVer;
		}

		public void Start() => Server.Start();

		/// <summary>Sets (or, with null, removes) one of the AI services' advanced vault settings.</summary>
		public void SetSetting(string name, string value)
		{
			if (value == null)
			{
				var names = new Strings();
				names.Add(-1, name);
				Vault.NamedValueStorageOperations.RemoveNamedValues(MFNamedValueType.MFSystemAdminConfiguration, "MFServer.AIServices", names);
				return;
			}
			var settings = new NamedValues();
			settings[name] = value;
			Vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, "MFServer.AIServices", settings);
		}

		/// <summary>A new instance ID (the admin tool names instances by GUIDs).</summary>
		public static string NewInstance() => Guid.NewGuid().ToString();

		/// <summary>An instance's configuration: the documents of the class, the properties given.</summary>
		public static AmbConfiguration Configuration(string displayName, int classId, params string[] properties)
		{
			var configuration = new AmbConfiguration { DisplayName = displayName, Enabled = true, MaxBatches = 2, JobsPerBatch = 2 };
			configuration.VaultSearchConfiguration.VaultIndexingConfiguration.VaultSearchFilterCriteria.SearchConditions = new SearchConditionsJA
			{
				Conditions = { new SearchConditionJA { Expression = new ExpressionJA { PropertyDef = ClassProperty }, Value = classId } }
			};
			foreach (var property in properties)
				configuration.AinoMetadataScenarioConfiguration.PropertiesAndStrategies.Add(new PropertyAndStrategySelection { Property = property, Threshold = ConfidenceThreshold.Medium });
			return configuration;
		}

		public string Call(string instance, string method, object input = null) =>
			Server.ExecuteExtensionMethod(Application.AppGuid, AmbService.ServiceGuid.ToString(), instance, method,
				input == null ? "" : input as string ?? JsonConvert.SerializeObject(input));

		public string Create(string instance, AmbConfiguration configuration) =>
			Call(instance, "CreateConfiguration", new Dictionary<string, object> { { "text", JsonConvert.SerializeObject(configuration) } });

		/// <summary>The latest properties of the object.</summary>
		public PropertyValues Properties(ObjVer objVer) =>
			Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objVer.ObjID, true).Properties;

		public static bool WaitFor(Func<bool> condition, TimeSpan timeout)
		{
			var end = DateTime.UtcNow + timeout;
			while (DateTime.UtcNow < end)
			{
				if (condition())
					return true;
				Thread.Sleep(200);
			}
			return condition();
		}

		public void Dispose()
		{
			if (!stopped)
			{
				stopped = true;
				Server.Stop();
			}
			QueueApi.Dispose();
			try { Directory.Delete(root, true); } catch (IOException) { }
		}
	}
}

namespace Backend.Mono.Tests.AinoMetadataBulk
{
	/// <summary>The host the bulk metadata agent's tests share, started once.</summary>
	public sealed class StartedAinoMetadataBulkHost : IDisposable
	{
		public StartedAinoMetadataBulkHost()
		{
			Host = new AinoMetadataBulkHost();
			Host.AddCategory(1, "Invoice");
			Host.AddCategory(2, "Contract");
			Host.AddCategory(3, "Review needed");
			Host.Start();
		}

		public AinoMetadataBulkHost Host { get; }

		public void Dispose() => Host.Dispose();
	}

	[Xunit.CollectionDefinition(Name)]
	public class AinoMetadataBulkCollection : Xunit.ICollectionFixture<StartedAinoMetadataBulkHost>
	{
		public const string Name = "AinoMetadataBulk";
	}
}

namespace Backend.Mono.Tests.AinoMetadataBulk
{
	/// <summary>Runs a read in the application's domain.</summary>
	public sealed class ApplicationDomainReader : MarshalByRefObject
	{
		public T Read<T>(Func<string, T> read, string argument) => read(argument);
	}

	internal static class AmbServiceExtensions
	{
		private static CyviRel.AinoMetadataBulk.Application Application(this AmbService service) => (CyviRel.AinoMetadataBulk.Application)service.VaultApplication;

		/// <summary>Whether the value-list synchronization indexed the list (the state the application keeps in the vault).</summary>
		public static bool VaultApplicationValueListIndexed(this AmbService service, int valueList) =>
			service.Application().ValueListSynchronizerStateIndexed(valueList);

		/// <summary>How many of the configuration's properties the value-list synchronization takes.</summary>
		public static int ValueListPropertiesTaken(this AmbService service, AmbConfiguration configuration) =>
			service.Application().ValueListSynchronizer().GetConfiguredValueListProperties(new[] { configuration }).Count();

		private static CyviRel.AinoMetadataBulk.ValueList.ValueListSynchronizer ValueListSynchronizer(this CyviRel.AinoMetadataBulk.Application application) =>
			(CyviRel.AinoMetadataBulk.ValueList.ValueListSynchronizer)typeof(CyviRel.AinoMetadataBulk.Application).GetProperty("ValueListSynchronizer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(application);

		private static bool ValueListSynchronizerStateIndexed(this CyviRel.AinoMetadataBulk.Application application, int valueList)
		{
			var synchronizer = application.ValueListSynchronizer();
			var state = synchronizer.GetType().GetProperty("State", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(synchronizer);
			var indexed = (System.Collections.Generic.IDictionary<int, int>)state.GetType().GetProperty("ItemsIndexedComplete").GetValue(state);
			return indexed != null && indexed.ContainsKey(valueList);
		}

		public static CyviRel.AinoMetadataBulk.Subscription.SubscriptionState SubscriptionState(this AmbService service)
		{
			var subscription = typeof(CyviRel.AinoMetadataBulk.Application).GetProperty("SubscriptionStatusService", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(service.Application());
			return (CyviRel.AinoMetadataBulk.Subscription.SubscriptionState)subscription.GetType().GetProperty("State", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(subscription);
		}
	}
}
