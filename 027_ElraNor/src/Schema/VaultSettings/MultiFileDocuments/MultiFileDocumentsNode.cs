/*
 * Holds the list of primary-file entries for multi-file documents and checks it for configuration
 * mistakes. Validate walks PrimaryFiles once. It adds a warning for each entry that names a class
 * but has no file name filters. It then compares the count of class-bearing entries with the count
 * of distinct class IDs and adds a single warning if any class repeats. Findings are returned
 * rather than thrown, so the caller decides what to do with them.
 */
using CyviRel.VAF.Configuration;
using ElraNor.Schema.VaultSettings.MultiFileDocuments.PrimaryFiles;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ElraNor.Schema.VaultSettings.MultiFileDocuments
{
	[DataContract]
	public class MultiFileDocumentsNode
	{
		[DataMember(Name = "primaryFiles", EmitDefaultValue = false, Order = 99)]
		[JsonConfEditor(
			Label = "$$$__Label",
			ChildName = "$$$__ChildLabel",
			HelpText = "$$$__HelpText",
			ResourceIdPrefix = "MultiFileDocuments_PrimaryFiles")]
		[Security(ChangeBy = SecurityAttribute.UserLevel.VaultAdministrator)]
		public List<PrimaryFilesNode> PrimaryFiles { get; private set; } = new List<PrimaryFilesNode>();

		/// <summary>
		/// Validates the node.
		/// </summary>
		/// <returns>The validation findings.</returns>
		public IEnumerable<ValidationFinding> Validate()
		{
			List<ValidationFinding> result = new List<ValidationFinding>();

			// Distinct class IDs seen so far; comparing its size with classCount after the loop
			// finds repeats without pairwise comparison.
			HashSet <int> classes = new HashSet<int>();
			int classCount = 0;

			// One-based position in PrimaryFiles that also counts entries without a class, so the
			// number in a warning matches the entry's place in the collection.
			uint classIndex = 0;
			foreach (PrimaryFilesNode item in PrimaryFiles)
			{
				classIndex++;
				// Entries with no class are skipped for both the filter check and the duplicate
				// check.
				if (item.Class != null)
				{
					classCount++;
					classes.Add(item.Class.ID);
					if (item.Filters.Count == 0)
					{
						string text = string.Format(@"Item {0} in the {1} collection does not have any file name filters specified. Primary file can not be resolved for the class {2}.",
							classIndex, nameof(PrimaryFiles), item.Class.Alias);
						var validationFinding = new ValidationFinding(ValidationFindingType.Warning, $"Multi-File Documents / PrimaryFiles ({classIndex.ToString()})", text);
						result.Add(validationFinding);
					}
				}
			}

			// Classes can be there of once only.
			if (classes.Count != classCount)
			{
				// Example: class IDs 5, 7, 5 give classCount 3 and a set of size 2, so this
				// warning is added once, however many repeats there are.
				string text = string.Format(@"Document class may exist only once in the {0} collection of Multi-File Documents settings.",
					nameof(PrimaryFiles));
				var validationFinding = new ValidationFinding(ValidationFindingType.Warning, $"Multi-File Documents / {nameof(PrimaryFiles)}", text);
				result.Add(validationFinding);
			}
			return result;
		}
	}
}
