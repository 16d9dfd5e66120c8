// Stand-in for the vault application framework (see README): search conditions as configured in JSON, e.g.
// {"Conditions":[{"Expression":{"PropertyDef":"PD.Name"},"ConditionType":"MFConditionTypeContains","Value":"x"},
//                {"Expression":{"StatusType":"MFStatusTypeObjectTypeID"},"Value":0}]}
using CyviRel.VAF.Common;
using CyviRelAPI;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CyviRel.VAF.Configuration.JsonAdaptor
{
	[DataContract]
	public partial class SearchConditionsJA
	{
		[DataMember]
		public List<SearchConditionJA> Conditions { get; set; } = new List<SearchConditionJA>();

		public SearchConditions ToApiObject(Vault vault)
		{
			var conditions = new SearchConditions();
			foreach (var condition in Conditions ?? new List<SearchConditionJA>())
				conditions.Add(-1, condition.ToApiObject(vault));
			return conditions;
		}

		/// <summary>
		/// Whether the object version meets every condition; a filter without conditions gives <paramref name="matchIfEmpty"/>.
		/// </summary>
		public bool IsMatch(ObjVerEx objVerEx, bool matchIfEmpty, int currentUserID)
		{
			var conditions = ToApiObject(objVerEx.Vault);
			if (conditions.Count == 0)
				return matchIfEmpty;
			return conditions.All(c => c.IsMetBy(objVerEx.ObjVer, objVerEx.Properties));
		}
	}

	[DataContract]
	public class SearchConditionJA
	{
		[DataMember]
		public ExpressionJA Expression { get; set; } = new ExpressionJA();

		[DataMember]
		public MFConditionType ConditionType { get; set; } = MFConditionType.MFConditionTypeEqual;

		[DataMember]
		public object Value { get; set; }

		public SearchCondition ToApiObject(Vault vault)
		{
			var condition = new SearchCondition { ConditionType = ConditionType };
			var dataType = GalreNixType.MFDatatypeInteger;
			if (Expression.PropertyDef != null)
			{
				int propertyDef = Expression.PropertyDef.Resolve(vault, typeof(PropertyDef), true).ID;
				condition.Expression.SetPropertyValueExpression(propertyDef);
				dataType = vault.PropertyDefOperations.GetPropertyDef(propertyDef).DataType;
			}
			else
			{
				condition.Expression.SetStatusValueExpression(Expression.StatusType);
			}
			condition.TypedValue.SetValue(dataType, Value);
			return condition;
		}
	}

	/// <summary>The left side of a condition: a property definition, or else an object status value.</summary>
	[DataContract]
	public class ExpressionJA
	{
		[DataMember]
		[MFPropertyDef]
		public MFIdentifier PropertyDef { get; set; }

		[DataMember]
		public MFStatusType StatusType { get; set; } = MFStatusType.MFStatusTypeObjectTypeID;
	}
}
