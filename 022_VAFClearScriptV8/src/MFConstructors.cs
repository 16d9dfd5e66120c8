using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using CyviRelAPI;
using System.Dynamic;

namespace VAF.ClearScriptV8
{
	// NOTE: Methods in this class must return objects that cannot be implicitly cast to native ClearScript types, so arrays cannot be returned.

	public static class MFConstructors
	{
		/// <summary>
		/// PropertyValue class constructor equivalent.
		/// </summary>
		public static PropertyValue PropertyValue() =>
			new PropertyValueClass();

		/// <summary>
		/// PropertyValues class constructor equivalent.
		/// </summary>
		public static PropertyValues PropertyValues() =>
			new PropertyValuesClass();

		/// <summary>
		/// MFSearchBuilder class constructor equivalent.
		/// </summary>
		// NOTE: Return nasty MFSearchBuilderEx because native types cannot be returned as they are implicitly cast to native JS objects.
		public static MFSearchBuilderEx MFSearchBuilder( Vault vault ) =>
			new MFSearchBuilderEx( vault );

		/// <summary>
		/// MFPropertyValuesBuilder class constructor equivalent.
		/// </summary>
		public static MFPropertyValuesBuilder MFPropertyValuesBuilder( Vault vault ) =>
			new MFPropertyValuesBuilder( vault );

		/// <summary>
		/// MFIdentifier class constructor equivalent.
		/// </summary>
		public static MFIdentifier MFIdentifier( object value ) =>
			new MFIdentifier( value );
	}
}
