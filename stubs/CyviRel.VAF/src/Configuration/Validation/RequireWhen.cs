// Stand-in for the vault application framework (see README): a configuration member required under a condition.
using System;

namespace CyviRel.VAF.Configuration.Validation
{
	/// <summary>A condition under which a configuration member is required.</summary>
	public interface IConditionalRequirement
	{
		/// <summary>Why the member is required.</summary>
		string Description { get; }

		/// <summary>The condition as the configuration editor's path expression.</summary>
		string JsPath { get; }

		/// <summary>Does the configuration object require the member?</summary>
		bool IsRequired(object conf);
	}

	/// <summary>The member is required when the given requirement type says so (required = true).</summary>
	public class RequireWhenAttribute : Attribute
	{
		public RequireWhenAttribute(bool required, Type requirementType)
		{
			this.Required = required;
			this.RequirementType = requirementType;
		}

		public bool Required { get; }
		public Type RequirementType { get; }
	}
}
