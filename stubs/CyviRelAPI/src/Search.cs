// Stand-in for the vault server's COM API (see README): search conditions and results.
using System;
using System.Globalization;

namespace CyviRelAPI
{
	[System.Serializable]
	public partial class Expression
	{
		public MFExpressionType Type { get; private set; }
		public int DataPropertyValuePropertyDef { get; private set; }
		public MFStatusType DataStatusValueType { get; private set; }

		/// <summary>
		/// This stub ignores parentChildBehavior and dataFunctionCall and records only the
		/// expression type and the property definition, whereas the library applies both arguments
		/// to the expression.
		/// </summary>
		public void SetPropertyValueExpression(int propertyDef, MFParentChildBehavior parentChildBehavior = MFParentChildBehavior.MFParentChildBehaviorNone, object dataFunctionCall = null)
		{
			Type = MFExpressionType.MFExpressionTypePropertyValue;
			DataPropertyValuePropertyDef = propertyDef;
		}

		/// <summary>
		/// This stub ignores dataFunctionCall and records only the expression type and the status
		/// type, whereas the library applies the data function to the expression.
		/// </summary>
		public void SetStatusValueExpression(MFStatusType statusType, object dataFunctionCall = null)
		{
			Type = MFExpressionType.MFExpressionTypeStatusValue;
			DataStatusValueType = statusType;
		}
	}

	[System.Serializable]
	public partial class SearchCondition
	{
		public Expression Expression { get; set; } = new Expression();
		public MFConditionType ConditionType { get; set; } = MFConditionType.MFConditionTypeEqual;
		public TypedValue TypedValue { get; set; } = new TypedValue();

		/// <summary>Whether the object (type, id) with these properties meets the condition.</summary>
		public bool IsMetBy(ObjVer objVer, PropertyValues properties)
		{
			if (Expression.Type != MFExpressionType.MFExpressionTypePropertyValue && Expression.Type != MFExpressionType.MFExpressionTypeStatusValue)
				return IsMetByOther(objVer, properties, null);
			object left;
			if (Expression.Type == MFExpressionType.MFExpressionTypeStatusValue)
			{
				switch (Expression.DataStatusValueType)
				{
					case MFStatusType.MFStatusTypeObjectTypeID: left = objVer.Type; break;
					case MFStatusType.MFStatusTypeObjectID: left = objVer.ID; break;
					default: left = false; break;  // objects are never deleted here
				}
			}
			else
			{
				left = properties.Find(Expression.DataPropertyValuePropertyDef)?.TypedValue.Value;
			}
			return Matches(left);
		}

		private bool Compare(object left, object right)
		{
			string l = Convert.ToString(left, CultureInfo.InvariantCulture) ?? "";
			string r = Convert.ToString(right, CultureInfo.InvariantCulture) ?? "";
			if (ConditionType == MFConditionType.MFConditionTypeContains)
				return l.IndexOf(r, StringComparison.OrdinalIgnoreCase) >= 0;
			if (ConditionType == MFConditionType.MFConditionTypeStartsWith)
				return l.StartsWith(r, StringComparison.OrdinalIgnoreCase);
			int order = double.TryParse(l, NumberStyles.Float, CultureInfo.InvariantCulture, out var ln) &&
				double.TryParse(r, NumberStyles.Float, CultureInfo.InvariantCulture, out var rn)
				? ln.CompareTo(rn)
				: string.Compare(l, r, StringComparison.OrdinalIgnoreCase);
			switch (ConditionType)
			{
				case MFConditionType.MFConditionTypeNotEqual: return order != 0;
				case MFConditionType.MFConditionTypeGreaterThan: return order > 0;
				case MFConditionType.MFConditionTypeLessThan: return order < 0;
				case MFConditionType.MFConditionTypeGreaterThanOrEqual: return order >= 0;
				case MFConditionType.MFConditionTypeLessThanOrEqual: return order <= 0;
				default: return order == 0;
			}
		}
	}

	public partial class SearchConditions : VaultCollection<SearchCondition>
	{
	}

	[System.Serializable]
	public partial class ObjectVersion
	{
		public ObjVer ObjVer { get; set; }
		public bool ObjectCheckedOut { get; set; }
		public int CheckedOutTo { get; set; }
	}

	[System.Serializable]
	public partial class ObjectVersionAndProperties
	{
		public ObjVer ObjVer => VersionData.ObjVer;
		public ObjectVersion VersionData { get; set; }
		public PropertyValues Properties { get; set; }
	}

	public partial class ObjectSearchResults : VaultCollection<ObjectVersion>
	{
	}
}
