// Stand-in for the vault server's COM API (see README): the further kinds of search conditions (typed value, any
// field, value list item), how they and lookups are met, and search results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyviRelAPI
{
	public partial class Expression
	{
		public GalreNixFunction DataPropertyValueDataFunction { get; set; }
		public GalreNixFunction DataStatusValueDataFunction { get; set; }
		public GalreNixFunction DataTypedValueDataFunction { get; set; }
		public GalreNixType DataTypedValueDatatype { get; private set; }
		public int DataTypedValueValueList { get; private set; }
		public MFFullTextSearchFlags DataAnyFieldFTSFlags { get; private set; }
		public MFValueListItemPropertyDef DataValueListItemPropertyDef { get; private set; }

		/// <summary>Any property of the data type (and, for lookups, of the value list; 0: any list).</summary>
		public void SetTypedValueExpression(GalreNixType dataType, int valueList, MFParentChildBehavior parentChildBehavior, object dataFunctionCall = null)
		{
			Type = MFExpressionType.MFExpressionTypeTypedValue;
			DataTypedValueDatatype = dataType;
			DataTypedValueValueList = valueList;
		}

		/// <summary>Any property's text (a quick search).</summary>
		public void SetAnyFieldExpression(MFFullTextSearchFlags flags)
		{
			Type = MFExpressionType.MFExpressionTypeAnyField;
			DataAnyFieldFTSFlags = flags;
		}

		public void SetValueListItemExpression(MFValueListItemPropertyDef propertyDef, MFParentChildBehavior parentChildBehavior = MFParentChildBehavior.MFParentChildBehaviorNone, object dataFunctionCall = null)
		{
			Type = MFExpressionType.MFExpressionTypeValueListItem;
			DataValueListItemPropertyDef = propertyDef;
		}

		internal Expression Clone() => (Expression)MemberwiseClone();
	}

	public partial class SearchCondition
	{
		/// <summary>Whether the object meets a condition of the kinds beyond property and status values.</summary>
		private bool IsMetByOther(ObjVer objVer, PropertyValues properties, VaultStore store)
		{
			switch (Expression.Type)
			{
				case MFExpressionType.MFExpressionTypeAnyField:
					return MatchesText(string.Join(" ", properties.Select(p => p.TypedValue.DisplayValue)));
				case MFExpressionType.MFExpressionTypeTypedValue:
					return properties.Where(p => p.TypedValue.DataType == Expression.DataTypedValueDatatype && OnValueList(store, p.PropertyDef))
						.Any(p => Matches(p.TypedValue.Value));
				default:
					return false;
			}
		}

		private bool OnValueList(VaultStore store, int propertyDef) =>
			Expression.DataTypedValueValueList == 0 || store == null || (store.PropertyDefs.TryGetValue(propertyDef, out var def) && def.ValueList == Expression.DataTypedValueValueList);

		/// <summary>Whether a value list item meets the condition (only value-list-item conditions are).</summary>
		internal bool IsMetByItem(ValueListItem item)
		{
			if (Expression.Type != MFExpressionType.MFExpressionTypeValueListItem)
				return false;
			switch (Expression.DataValueListItemPropertyDef)
			{
				case MFValueListItemPropertyDef.MFValueListItemPropertyDefName: return Matches(item.Name);
				case MFValueListItemPropertyDef.MFValueListItemPropertyDefOwner: return Matches(item.HasOwner ? item.OwnerID : (object)null);
				case MFValueListItemPropertyDef.MFValueListItemPropertyDefParent: return Matches(item.HasParent ? item.ParentID : (object)null);
				case MFValueListItemPropertyDef.MFValueListItemPropertyDefDisabled: return Matches(item.Deleted);
				default: return Matches(item.DisplayID);
			}
		}

		/// <summary>
		/// Whether the left value meets the condition: lookups by their item IDs (equal: any in common), text by the
		/// condition's text operators, other values as SearchCondition.Compare orders them.
		/// </summary>
		internal bool Matches(object left)
		{
			object right = TypedValue.Value;
			var rightIDs = TypedValue.LookupIDs(right);
			var leftIDs = TypedValue.LookupIDs(left);
			if ((rightIDs != null || leftIDs != null) && (left == null || left is int || leftIDs != null) && (right == null || right is int || rightIDs != null))
			{
				leftIDs = leftIDs ?? (left == null ? new List<int>() : new List<int> { (int)left });
				rightIDs = rightIDs ?? (right == null ? new List<int>() : new List<int> { (int)right });
				bool equal = rightIDs.Count == 0 ? leftIDs.Count == 0 : leftIDs.Intersect(rightIDs).Any();
				return ConditionType == MFConditionType.MFConditionTypeNotEqual ? !equal : equal;
			}
			switch (ConditionType)
			{
				case MFConditionType.MFConditionTypeNotContains:
				case MFConditionType.MFConditionTypeNotStartsWith:
				case MFConditionType.MFConditionTypeMatchesWildcardPattern:
				case MFConditionType.MFConditionTypeNotMatchesWildcardPattern:
					return MatchesText(Convert.ToString(left, CultureInfo.InvariantCulture) ?? "");
				default:
					return Compare(left, right);
			}
		}

		/// <summary>A text operator on the text; for an any-field condition, the search words (all or any) in it.</summary>
		private bool MatchesText(string text)
		{
			string value = Convert.ToString(TypedValue.Value, CultureInfo.InvariantCulture) ?? "";
			bool Has(string part) => text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
			switch (ConditionType)
			{
				case MFConditionType.MFConditionTypeNotContains: return !Has(value);
				case MFConditionType.MFConditionTypeNotStartsWith: return !text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
				case MFConditionType.MFConditionTypeMatchesWildcardPattern:
				case MFConditionType.MFConditionTypeNotMatchesWildcardPattern:
					bool match = Regex.IsMatch(text, "^" + Regex.Escape(value).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
					return ConditionType == MFConditionType.MFConditionTypeMatchesWildcardPattern ? match : !match;
			}
			var words = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			return (Expression.DataAnyFieldFTSFlags & MFFullTextSearchFlags.MFFullTextSearch_AnyWord) != 0 ? words.Any(Has) : words.All(Has);
		}
	}

	public partial class SearchConditions
	{
		/// <summary>Adds a copy of the condition, as the COM collection does: the caller may change and add it again.</summary>
		public new void Add(int index, SearchCondition condition) =>
			base.Add(index, new SearchCondition { Expression = condition.Expression.Clone(), ConditionType = condition.ConditionType, TypedValue = condition.TypedValue.Clone() });

		/// <summary>
		/// Adds the conditions of an exported search: conditions separated by ';', each a property definition's ID,
		/// an operator (=, !=, *=, ^=) and a text value, e.g. "0*=contract;1005=3".
		/// </summary>
		public void AppendFromExportedSearchString(string exported)
		{
			foreach (var part in (exported ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var match = Regex.Match(part, @"^\s*(\d+)\s*(!=|\*=|\^=|=)(.*)$");
				if (!match.Success)
					throw new ArgumentException($"'{part}' is not a condition of an exported search.");
				var condition = new SearchCondition();
				condition.Expression.SetPropertyValueExpression(int.Parse(match.Groups[1].Value));
				condition.ConditionType = match.Groups[2].Value == "!=" ? MFConditionType.MFConditionTypeNotEqual : match.Groups[2].Value == "*=" ? MFConditionType.MFConditionTypeContains
					: match.Groups[2].Value == "^=" ? MFConditionType.MFConditionTypeStartsWith : MFConditionType.MFConditionTypeEqual;
				condition.TypedValue.SetValue(GalreNixType.MFDatatypeText, match.Groups[3].Value);
				Add(-1, condition);
			}
		}
	}

	public class SearchConditionsClass : SearchConditions
	{
	}

	public partial class ObjectSearchResults
	{
		public bool MoreResults { get; internal set; }

		public ObjectVersions ObjectVersions
		{
			get
			{
				var versions = new ObjectVersions();
				foreach (var version in items)
					versions.Add(-1, version);
				return versions;
			}
		}

		/// <summary>Orders by relevance; every match is equally relevant here, so the order (by identity) stays.</summary>
		public void SortByScore(bool ascending)
		{
		}
	}

	/// <summary>A search as a folder of a view path: its conditions.</summary>
	public class SearchDef
	{
		public SearchConditions Conditions { get; set; } = new SearchConditions();
		public bool LookInAllVersions { get; set; }
		public bool ReturnLatestVisibleVersion { get; set; } = true;
	}

	public class SearchCriteria
	{
		public MFPredefinedSearchFilterType PredefinedSearchFilter { get; set; }
		public SearchConditions GetAsSearchConditions(bool includeDeleted, bool latestOnly, bool onlyCheckedOut)
		{
			if (PredefinedSearchFilter != MFPredefinedSearchFilterType.MFPredefinedSearchFilterTypeNone)
				throw new ArgumentException($"The search filter {PredefinedSearchFilter} is not supported by this server.");
			return new SearchConditions();
		}
	}

	/// <summary>An expression with its grouping: what a view level groups its objects by.</summary>
	public class ExpressionEx
	{
		public Expression Expression { get; set; } = new Expression();
		public int Levels { get; set; }
	}
}
