// Stand-in for the classifier vault application (the "Smart Classifier"), which can't be had: an application whose
// service offers, under the alias MF_SMART_CLASSIFIER, a metadata extractor. It suggests the value-list items of
// the vault that the request's files name (read as text), each more confidently the more often it is named.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.IntelligenceServices;
using CyviRelAPI;

namespace SmartClassifier
{
	public class ClassifierApplication : ApplicationBase
	{
		private ClassifierService service;

		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.service = new ClassifierService();
		}

		public override IEnumerable<IService> Services => this.service == null ? null : new IService[] { this.service };
	}

	public class ClassifierService : MarshalByRefObject, IService, IApplicationExtensionService
	{
		public const string Alias = "MF_SMART_CLASSIFIER";
		private static readonly string ExtensionType = typeof(IMetadataExtractorComponent).FullName;

		public Guid Guid { get; } = new Guid("7d0c52b4-3f57-4d3e-a2a5-1f6c2b8e9a40");
		public string Name => "Smart Classifier";

		public IEnumerable<ExtensionInfo> GetExtensionInfos(string extensionType) => extensionType == ExtensionType
			? new[] { new ExtensionInfo(ExtensionType, Alias, this.Name, "Suggests the value-list items a document names.", Alias) }
			: new ExtensionInfo[0];

		public ApplicationExtension GetExtension(string extensionType, string instanceId, object configuration) =>
			extensionType == ExtensionType && instanceId == Alias ? new ClassifierExtension() : null;

		public override object InitializeLifetimeService() => null;
	}

	public class ClassifierExtension : ApplicationExtension, IMetadataExtractorComponent
	{
		public override void RegisterTracker(IApplicationExtensionTracker tracker)
		{
		}

		public override void UnregisterTracker(IApplicationExtensionTracker tracker)
		{
		}

		public MetadataResult ExtractMetadata(IOperationContext operationContext, MetadataRequest request, OperationOptions options)
		{
			var vault = operationContext.TransactionVault;
			var text = string.Join("\n", (request.Files ?? new FileContentSourceCollection()).OfType<FileContentSourceOnDisk>()
				.Select(f => File.ReadAllBytes(f.FilePath))
				.Where(content => !content.Contains((byte)0))
				.Select(content => Encoding.UTF8.GetString(content)));
			var result = new MetadataResult();
			foreach (ObjType valueList in vault.ValueListOperations.GetValueLists())
			{
				foreach (ValueListItem item in vault.ValueListItemOperations.SearchForValueListItems(valueList.ID, null))
				{
					int mentions = Regex.Matches(text, "\\b" + Regex.Escape(item.Name) + "\\b", RegexOptions.IgnoreCase).Count;
					if (mentions > 0)
						result.Suggestions.Add(new VaultReferenceMetadataSuggestion("Class", new CyviRelAPI.ObjID { Type = valueList.ID, ID = item.ID }, 1 - Math.Pow(0.5, mentions + 1), false, "Named in the document"));
				}
			}
			return result;
		}
	}
}
