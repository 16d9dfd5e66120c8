// Test helper: the bulk metadata agent (031) installed in the vault server stand-in's net48 entry (in the server's
// domain), the metadata-queue API stand-in on 127.0.0.1 and the advanced vault settings pointing at it, a vault
// with documents (files named after their contents) and an instance's configuration.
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

		public AinoMetadataBulkHost(TimeSpan jobDelay, long quota = 1000)
		{
			var folder = Directory.CreateDirectory(Path.Combine(root, "apps", "amb")).FullName;
			File.WriteAllText(Path.Combine(folder, "appdef.xml"),
				$"<application><guid>{Application.AppGuid}</guid><name>Aino Metadata Agent at Scale</name><version>25.12.57.0</version><description>Bulk metadata</description>" +
				$"<publisher>Test</publisher><assembly>{typeof(Application).Assembly.Location}</assembly><class>{typeof(Application).FullName}</class></application>");
			QueueApi = new QueueApiServer(FreePort(), new[] { ApiKey }, quota, jobDelay);
			QueueApi.Start();
			Server = new ApplicationServer(Path.Combine(root, "apps"), Path.Combine(root, "data")) { ApplicationsInServerDomain = true };
			var settings = new NamedValues();
			settings["AinoApiKey"] = ApiKey;
			settings["AinoMetadataBulkUri"] = QueueApi.Endpoint;
			settings["AinoRegion"] = "test";
			Vault.NamedValueStorageOperations.SetNamedValues(MFNamedValueType.MFSystemAdminConfiguration, "MFServer.AIServices", settings);
			var store = Server.Store;
			store.ObjectTypes[DocumentType] = new ObjType { ID = DocumentType, NameSingular = "Document", NamePlural = "Documents" };
			store.ObjectTypes[CategoryList] = new ObjType { ID = CategoryList, NameSingular = "Category", NamePlural = "Categories", RealObjectType = false };
			store.Classes[1] = new ObjectClassAdmin { ID = 1, ObjectType = DocumentType, Name = "Document" };
			store.PropertyDefs[Summary] = new PropertyDef { ID = Summary, Name = "Summary", DataType = GalreNixType.MFDatatypeText };
			store.PropertyDefAliases["PD.Summary"] = Summary;
			store.PropertyDefs[Category] = new PropertyDef { ID = Category, Name = "Category", DataType = GalreNixType.MFDatatypeLookup, ValueList = CategoryList };
			store.PropertyDefAliases["PD.Category"] = Category;
			store.PropertyDefs[Review] = new PropertyDef { ID = Review, Name = "Review", DataType = GalreNixType.MFDatatypeLookup, ValueList = CategoryList };
		}

		public const int Summary = 1001, Category = 1002, Review = 1003, CategoryList = 101;
		public QueueApiServer QueueApi { get; }
		public ApplicationServer Server { get; }
		public Vault Vault => Server.Vault;
		public AmbService Service => (AmbService)Server.Host.Applications.Single().Target.Services.OfType<AmbService>().Single();

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void AddCategory(int id, string name) =>
			Server.Store.ValueListItems[(CategoryList, id)] = new ValueListItem { ValueListID = CategoryList, ID = id, Name = name };

		/// <summary>A document of the class with one file of the title.</summary>
		public ObjVer AddDocument(string title, string fileTitle)
		{
			var properties = new PropertyValues();
			var name = new PropertyValue { PropertyDef = 0 };
			name.Value.SetValue(GalreNixType.MFDatatypeText, title);
			properties.Add(-1, name);
			var cls = new PropertyValue { PropertyDef = 100 };
			cls.Value.SetValue(GalreNixType.MFDatatypeLookup, 1);
			properties.Add(-1, cls);
			var files = new SourceObjectFiles();
			if (fileTitle != null)
				files.Add(-1, new SourceObjectFile { Title = fileTitle, Extension = "txt" });
			return Vault.ObjectOperations.CreateNewObjectEx(DocumentType, properties, files, fileTitle != null, true).ObjVer;
		}

		public void Start() => Server.Start();

		/// <summary>An instance's configuration: the vault's documents, the properties given.</summary>
		public static AmbConfiguration Configuration(string displayName, params string[] properties)
		{
			var configuration = new AmbConfiguration { DisplayName = displayName, Enabled = true, MaxBatches = 2, JobsPerBatch = 2 };
			configuration.VaultSearchConfiguration.VaultIndexingConfiguration.VaultSearchFilterCriteria.SearchConditions = new SearchConditionsJA
			{
				Conditions = { new SearchConditionJA { Expression = new ExpressionJA { StatusType = MFStatusType.MFStatusTypeObjectTypeID }, Value = DocumentType } }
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
