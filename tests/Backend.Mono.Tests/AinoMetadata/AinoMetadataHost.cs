using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CyviRel.AinoMetadata;
using CyviRel.AinoMetadata.Configuration;
using CyviRel.AinoMetadata.ValueList;
using CyviRel.Common.Types;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Framework.IntelligenceServices;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRel.ExternalConnectorHost;
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.IntelligenceServiceHosting;
using CyviRel.VAF.Common.ApplicationTaskQueue;
using CyviRel.VAF.MultiserverMode;
using CyviRelAPI;
using LlmCloudService;
using SmartClassifier;
using VaultServer.Mono;

namespace Backend.Mono.Tests.AinoMetadata
{
	/// <summary>
	/// The vault server stand-in with the classifier stand-in installed, the LLM service stand-in on 127.0.0.1, and
	/// 028 initialized on the vault as the connector host initializes it; its service handed to an intelligence
	/// service host as UpdateServiceHosts does once the licences allow it (they refuse here).
	/// </summary>
	public sealed class AinoMetadataHost : IDisposable
	{
		public const string ApiKey = "test-key";
		/// <summary>
		/// Each host gets a new folder under the temp path ("N" gives the GUID as 32 hex digits
		/// without hyphens), so its apps and data never mix with those of another run; Dispose
		/// deletes it.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "AinoMetadataTests-" + Guid.NewGuid().ToString("N"));

		public AinoMetadataHost()
		{
			// The classifier is installed as a folder under apps holding its assembly and an
			// appdef.xml that names the assembly file and class, with a new GUID each run. This is
			// written before the server, which takes that apps folder as its first argument, is
			// created and started.
			var classifier = Directory.CreateDirectory(Path.Combine(root, "apps", "classifier")).FullName;
			var assembly = typeof(ClassifierApplication).Assembly.Location;
			File.Copy(assembly, Path.Combine(classifier, Path.GetFileName(assembly)));
			File.WriteAllText(Path.Combine(classifier, "appdef.xml"),
				$"<application><guid>{Guid.NewGuid()}</guid><name>Classifier</name><version>1.0</version><description>Test</description><publisher>Test</publisher>" +
				$"<assembly>{Path.GetFileName(assembly)}</assembly><class>{typeof(ClassifierApplication).FullName}</class></application>");
			RootDomain.Resolve();
			Server = new ApplicationServer(Path.Combine(root, "apps"), Path.Combine(root, "data"));
			Server.Start();
			Llm = new LlmCloudServer(FreePort(), ApiKey);
			Llm.Start();

			var store = Server.Store;
			// The two value lists get IDs 100 and 101, and the vault assigns their item IDs; the
			// dictionaries keep those IDs by item name for the tests.
			Customers = AddValueList(100, "Customer", "Acme", "Globex");
			DocumentTypes = AddValueList(101, "Document type", "Invoice", "Contract");
			// Each lookup property points at a list ID, and Value reads that ID back to set a
			// Lookup's ObjectType.
			store.PropertyDefs[CustomerProperty] = new CyviRelAPI.PropertyDef { ID = CustomerProperty, Name = "Customer", DataType = GalreNixType.MFDatatypeLookup, ValueList = 100 };
			store.PropertyDefs[InvoiceNumberProperty] = new CyviRelAPI.PropertyDef { ID = InvoiceNumberProperty, Name = "Invoice number", DataType = GalreNixType.MFDatatypeText };
			store.PropertyDefs[DocumentTypeProperty] = new CyviRelAPI.PropertyDef { ID = DocumentTypeProperty, Name = "Document type", DataType = GalreNixType.MFDatatypeLookup, ValueList = 101 };
			// Each typed property gets a definition of its own data type and no value list.
			foreach (var (id, name, type) in TypedProperties)
				store.PropertyDefs[id] = new CyviRelAPI.PropertyDef { ID = id, Name = name, DataType = type };

			// The info points at the metadata application's assembly and class and gives the
			// host's root for each folder argument.
			var appInfo = new VaultApplicationInfo(Guid.NewGuid(), "Aino Metadata", "25.12.1", "Metadata suggestions", "Test", false,
				typeof(AinoMetadataApplication).Assembly.Location, typeof(AinoMetadataApplication).FullName, root, root, null,
				new List<ApplicationDependency>(), root, root, false);
			// Initialize must run before Services is read, and the application must expose exactly
			// one service, because Single throws otherwise.
			Context = new ApplicationContext(appInfo, Server.Vault, new ServerAccess(Server.DataAccess, Server.Host, appInfo));
			Application = new AinoMetadataApplication();
			Application.Initialize(Operation, Context);
			Service = (AinoMetadataService)Application.Services.Single();
			// The test configuration is saved into the vault before the intelligence host is
			// started with the service.
			Service.SaveConfiguration(Server.Vault, Configuration());

			// The service is handed over wrapped in a RemoteRef. The server access given here has
			// no application info (null), unlike the access in the application's own context.
			IntelligenceHost = new IntelligenceServiceHost(Server.Host);
			IntelligenceHost.Start(Server.Vault, Server.Host, new ServerAccess(Server.DataAccess, Server.Host, null),
				new[] { Tuple.Create(appInfo, new RemoteRef<IService>(Service)) });
		}

		/// <summary>
		/// Property IDs 1020 to 1022; the typed properties continue from 1023.
		/// </summary>
		public const int CustomerProperty = 1020, InvoiceNumberProperty = 1021, DocumentTypeProperty = 1022;
		/// <summary>Properties of the other data types, each suggested from "Name: value" in a file.</summary>
		public static readonly (int Id, string Name, GalreNixType Type)[] TypedProperties =
		{
			(1023, "Pages", GalreNixType.MFDatatypeInteger), (1024, "Total", GalreNixType.MFDatatypeFloating), (1025, "Due date", GalreNixType.MFDatatypeDate),
			(1026, "Start time", GalreNixType.MFDatatypeTime), (1027, "Paid", GalreNixType.MFDatatypeBoolean),
		};
		public ApplicationServer Server { get; }
		public LlmCloudServer Llm { get; }
		public IApplicationContext Context { get; }
		public AinoMetadataApplication Application { get; }
		public AinoMetadataService Service { get; }
		public IntelligenceServiceHost IntelligenceHost { get; }
		/// <summary>Item IDs by name.</summary>
		public Dictionary<string, int> Customers { get; }
		public Dictionary<string, int> DocumentTypes { get; }
		/// <summary>
		/// Each read makes a new operation context with the vault as its transaction vault.
		/// </summary>
		public OperationContext Operation => new OperationContext { TransactionVault = Server.Vault };

		/// <summary>
		/// Suggestions of three terms: the customer (value list), the invoice number (text, asked only of invoices)
		/// and the document type, which is the classification property; and a term for each of the typed properties.
		/// </summary>
		public IntelligenceServiceConfiguration<AinoMetadataConfiguration> Configuration(string classProperty = null)
		{
			// Each call builds a new configuration, so a test that changes one does not touch the
			// configuration of another test.
			var configuration = new IntelligenceServiceConfiguration<AinoMetadataConfiguration>();
			configuration.Declaration.Enabled = true;
			// The classification property is declared under the term "Class".
			foreach (var (term, property) in new[] { ("Customer", CustomerProperty), ("InvoiceNumber", InvoiceNumberProperty), ("Class", DocumentTypeProperty) })
				configuration.Declaration.Suggestions.Add(new MetadataSuggestionDeclaration { Term = term, Property = property });
			// A typed term is its name without spaces, for example "Due date" becomes "DueDate"
			// and "Start time" becomes "StartTime".
			foreach (var (id, name, _) in TypedProperties)
				configuration.Declaration.Suggestions.Add(new MetadataSuggestionDeclaration { Term = name.Replace(" ", ""), Property = id });
			var custom = configuration.CustomConfiguration;
			custom.Endpoint = Llm.Endpoint;
			custom.ApiKey = ApiKey;
			// Without an argument, the Document type property's ID is given as text, so 1022
			// becomes "1022"; a test passes an unknown name here so that validation fails.
			custom.ClassificationProperty = classProperty ?? DocumentTypeProperty.ToString();
			custom.AdditionalPropertyConfigurations.Add(new PropertyConfiguration { Property = CustomerProperty, Instruction = "The customer billed." });
			// The restriction holds the Invoice item's ID from the Document type list, and the
			// tests show that the invoice number is asked only of documents of that class.
			custom.AdditionalPropertyConfigurations.Add(new PropertyConfiguration
			{
				Property = InvoiceNumberProperty,
				Instruction = "The invoice's number.",
				ClassRestrictions = { DocumentTypes["Invoice"] },
			});
			foreach (var (id, name, _) in TypedProperties)
				custom.AdditionalPropertyConfigurations.Add(new PropertyConfiguration { Property = id, Instruction = $"The {name.ToLowerInvariant()}." });
			return configuration;
		}

		/// <summary>A document with the given values, and its file (written where the server extracts files to).</summary>
		public (CyviRelAPI.ObjVer ObjVer, PropertyValues Values, string File) CreateDocument(string text, params (int Property, int Item)[] lookups)
		{
			var values = new PropertyValues();
			// The name property (ID 0) is given as text. Each lookup pair becomes a lookup value
			// on the list that the property's definition names.
			values.Add(-1, Value(0, GalreNixType.MFDatatypeText, "Document"));
			foreach (var (property, item) in lookups)
				values.Add(-1, Value(property, GalreNixType.MFDatatypeLookup, item));
			// The document is created as object type 0 without any files.
			var created = Server.Vault.ObjectOperations.CreateNewObject(0, values);
			// The file goes to the vault temp path and is not attached to the object; Suggest
			// passes its path to the host directly.
			var file = Path.Combine(Server.DataAccess.GetVaultTempFilePath(), Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(file, text);
			return (created.ObjVer, created.Properties, file);
		}

		/// <summary>The suggestions the host gives for the document, by property.</summary>
		public ILookup<int, CyviRel.Common.Types.PropertyValueSuggestion> Suggest((CyviRelAPI.ObjVer ObjVer, PropertyValues Values, string File) document)
		{
			// The request names the object by its type and ID at the latest version; the version,
			// the values and the file path are passed alongside it.
			var request = new AutomaticMetadataRequest
			{
				ObjectType = 0,
				ObjVer = new CyviRel.Common.Types.ObjVer(new CyviRel.Common.Types.ObjID { Type = document.ObjVer.Type, ID = document.ObjVer.ID }, CyviRel.Common.Types.ObjVerVersion.Latest()),
			};
			// The call is made as user 1.
			var result = IntelligenceHost.GetAutomaticMetadataForFiles(Server.Vault, new CallInformation { UserID = 1 }, request,
				document.ObjVer, document.Values, new StringCollection { document.File });
			// Suggestions are grouped by property ID. Indexing the lookup with a property that has
			// no suggestions gives an empty sequence, which is what the tests' Assert.Empty checks
			// rely on.
			return result.PropertyValueSuggestions.ToLookup(s => s.PropertyDef);
		}

		/// <summary>
		/// Runs the value-list synchronization task the provider queued (again, where an earlier test ran it), as the
		/// task queue does once it is due.
		/// </summary>
		public void RunValueListSync()
		{
			// Only waiting or in-progress tasks of the sync queue's type are considered. First
			// throws when there is none, so the application must already have queued one.
			var task = TaskQueueAdministrator.FindTasks(Server.Vault, ValueListSyncTaskBatchProcessor.QueueId,
				t => t.Type == ValueListSyncTaskBatchProcessor.TaskType, new[] { MFTaskState.MFTaskStateWaiting, MFTaskState.MFTaskStateInProgress }).First();
			// The task runs on the calling thread, and it cannot be cancelled.
			Service.RunValueListSyncTask(new TaskProcessorJob(Server.Vault, task, CancellationToken.None));
		}

		private Dictionary<string, int> AddValueList(int id, string name, params string[] items)
		{
			// A value list is stored as an object type that is not a real object type; its plural
			// is the name plus "s", so "Customer" becomes "Customers".
			Server.Store.ObjectTypes[id] = new CyviRelAPI.ObjType { ID = id, NameSingular = name, NamePlural = name + "s", RealObjectType = false };
			// ToDictionary throws if two items share a name.
			return items.ToDictionary(i => i, i => Server.Vault.ValueListItemOperations.AddValueListItem(id, new CyviRelAPI.ValueListItem { Name = i }).ID);
		}

		private CyviRelAPI.PropertyValue Value(int property, GalreNixType type, object value)
		{
			var propertyValue = new CyviRelAPI.PropertyValue { PropertyDef = property };
			// For a lookup the value must be a boxed int item ID, and it is wrapped in a Lookup on
			// the property's list, so property 1022 gives list 101. For other types the value is
			// passed as it is.
			propertyValue.TypedValue.SetValue(type, type == GalreNixType.MFDatatypeLookup
				? new CyviRelAPI.Lookup { ObjectType = Server.Store.PropertyDefs[property].ValueList, Item = (int)value }
				: value);
			return propertyValue;
		}

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void Dispose()
		{
			IntelligenceHost.Stop(Server.Vault);
			Application.PrepareToStop(Operation, Context);
			Llm.Dispose();
			Server.Stop();
			// An IOException while deleting the root is swallowed so that disposal still
			// completes.
			try
			{
				Directory.Delete(root, true);
			}
			catch (IOException)
			{
			}
		}

		/// <summary>What the connector host tells an application about itself (its info, vault and server access).</summary>
		private class ApplicationContext : IApplicationContext
		{
			/// <summary>
			/// Each member except PermanentVault and ServerAccess is read from this info.
			/// </summary>
			private readonly VaultApplicationInfo info;

			public ApplicationContext(VaultApplicationInfo info, Vault vault, IServerAccess serverAccess)
			{
				this.info = info;
				PermanentVault = vault;
				ServerAccess = serverAccess;
			}

			public ApplicationInfo ApplicationInfo => info.ApplicationInfo;
			public Guid Guid => info.Guid;
			public string Name => info.Name;
			public string Path => info.Path;
			public string TempPath => info.TempPath;
			public string LogPath => info.LogPath;
			public string LogPathRoot => info.LogPathRoot;
			public string LicenseCode => info.LicenseCode;
			public Vault PermanentVault { get; }
			public IServerAccess ServerAccess { get; }
		}
	}
}
