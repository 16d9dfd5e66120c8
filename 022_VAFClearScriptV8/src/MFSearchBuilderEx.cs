using CyviRel.VAF.Common;
using CyviRelAPI;
using System.Threading.Tasks;

namespace VAF.ClearScriptV8
{
	// NOTE: This nonsense wrapper class is needed to prevent <see cref="MFSearchBuilder"/> from being implicitly cast to a native JS object.
	// If the class is not sealed, does not inherit from native type and doesn't implement an interface, it is guaranteed to not be something that has a native JS implementation.

	/// <summary>
	/// Wrapper to allow use of <see cref="MFSearchBuilder"/> in script.
	/// </summary>
	public class MFSearchBuilderEx : MFSearchBuilder
	{
		public MFSearchBuilderEx( Vault vault ) : base( vault )
		{
		}

		public MFSearchBuilderEx( Vault vault, string conditions ) : base( vault, conditions )
		{
		}

		public MFSearchBuilderEx( Vault vault, SearchConditions conditions ) : base( vault, conditions )
		{
		}

		/// <summary>
		/// Clears the existing conditions and sets the conditions of the builder to the specified.
		/// </summary>
		/// <param name="conditions"></param>
		public void SetConditions( SearchConditions conditions )
		{
			// Collection indexes are one-based, so removing at Count always drops the last
			// condition until none remain.
			while ( Conditions.Count > 0 )
				Conditions.Remove( Conditions.Count );
			foreach ( SearchCondition c in conditions )
				Conditions.Add( -1, c );
		}

		/// <summary>
		/// Asynchronously searches the vault.
		/// </summary>
		public Task<ObjectSearchResults> FindAsync() => Task.Run( () => Find( MFSearchFlags.MFSearchFlagDisableRelevancyRanking, false, 0, 60 ) );
	}
}
