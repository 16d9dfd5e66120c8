// Stand-in for the vault application framework (see README): a configuration member required under a condition.
using System;

namespace CyviRel.VAF.Configuration.Validation
{
	/// <summary>A condition under which a configuration member is required.</summary>
	public interface IConditionalRequirement
	{
		/// <summary>Does the configuration object (the member's parent) require the member?</summary>
		bool IsRequired(object conf);
	}

	/// <summary>The member is required (or not, as given) when the requirement types say so.</summary>
	public class RequireWhenAttribute : Attribute
	{
		public RequireWhenAttribute(bool required, params Type[] requirementTypes)
		{
			this.Required = required;
			this.RequirementTypes = requirementTypes;
		}

		public bool Required { get; }
		public Type[] RequirementTypes { get; }
	}
}
