using System;
using System.Collections.Generic;
using System.Dynamic;

using ClearScriptDynamic = Microsoft.ClearScript.DynamicHostObject;
using RegexExtended = System.Text.RegularExpressions.Regex;

namespace VAF.ClearScriptV8
{
	public class MFHostEnum : ClearScriptDynamic
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public Type EnumType { get; }

		public string Name { get; }

		public MFHostEnum( Type enumType )
		{
			this.EnumType = enumType;
			// Only the first "MF" match matters for the type name, but Replace removes every
			// occurrence, so an MFWhatever type becomes "Whatever".
			this.Name = enumType.Name.Replace( "MF", "" );
			foreach ( object value in Enum.GetValues( enumType ) )
			{
				// Remove the 'MF' prefix and the name of enum (anywhere in the name, should be only once).
				string name = RegexExtended.Replace( value.ToString().Replace( "MF", "" ), Name, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase );
				// Add the final name to the dictionary.
				values[name] = value;
			}
		}

		public override IEnumerable<string> GetDynamicMemberNames() => values.Keys;

		public override bool TryGetMember( GetMemberBinder binder, out object result )
		{
			// Lookup is case-sensitive; unknown names fail the member access rather than returning
			// undefined.
			if ( values.TryGetValue( binder.Name, out result ) )
				return true;
			result = null;
			return false;
		}
	}
}
