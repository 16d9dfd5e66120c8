// Stand-in for the vault application framework (see README): search conditions written back as their JSON form.
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.VAF.Configuration.JsonAdaptor
{
	public partial class SearchConditionsJA
	{
		public SearchConditionsJA()
		{
		}

		/// <summary>The conditions (on properties or statuses) in their JSON form.</summary>
		public SearchConditionsJA(SearchConditions conditions)
		{
			foreach (SearchCondition condition in conditions)
				Conditions.Add(new SearchConditionJA
				{
					Expression = condition.Expression.Type == MFExpressionType.MFExpressionTypePropertyValue
						? new ExpressionJA { PropertyDef = condition.Expression.DataPropertyValuePropertyDef }
						: new ExpressionJA { StatusType = condition.Expression.DataStatusValueType },
					ConditionType = condition.ConditionType,
					Value = condition.TypedValue.Value
				});
		}

		public string ToJson() => JsonConvert.SerializeObject(this);
	}
}
