// Stand-in for the vault application framework (see README): the search and property-values builders that
// 022 hands to scripts.
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonAdaptor;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.VAF.Common
{
	public class MFSearchBuilder
	{
		public Vault Vault { get; }
		public SearchConditions Conditions { get; }

		public MFSearchBuilder(Vault vault) : this(vault, new SearchConditions())
		{
		}

		/// <summary>Starts from conditions given as the JSON of <see cref="SearchConditionsJA"/>.</summary>
		public MFSearchBuilder(Vault vault, string conditions)
			: this(vault, JsonConvert.DeserializeObject<SearchConditionsJA>(conditions).ToApiObject(vault))
		{
		}

		public MFSearchBuilder(Vault vault, SearchConditions conditions)
		{
			Vault = vault;
			Conditions = conditions;
		}

		/// <summary>Limits the search to an object type given by ID or alias.</summary>
		public MFSearchBuilder ObjType(object objType)
		{
			var condition = new SearchCondition();
			condition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID);
			condition.TypedValue.SetValue(GalreNixType.MFDatatypeLookup, new MFIdentifier(objType).Resolve(Vault, typeof(ObjType), true).ID);
			Conditions.Add(-1, condition);
			return this;
		}

		public ObjectSearchResults Find(MFSearchFlags searchFlags = MFSearchFlags.MFSearchFlagNone, bool sortResults = false, int maxResults = 0, int searchTimeoutInSeconds = 0) =>
			Vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(Conditions, searchFlags, sortResults, maxResults, searchTimeoutInSeconds);
	}

	/// <summary>Handed to scripts by 022 (its VafModule); only its constructor is called.</summary>
	public class MFPropertyValuesBuilder
	{
		public Vault Vault { get; }

		public MFPropertyValuesBuilder(Vault vault)
		{
			Vault = vault;
		}
	}

	/// <summary>Exposed to scripts by 022 as a type; no member is called.</summary>
	public static partial class MFUtils
	{
	}

	/// <summary>Exposed to scripts by 022 as a type; no member is called.</summary>
	public static class SysUtils
	{
	}
}
