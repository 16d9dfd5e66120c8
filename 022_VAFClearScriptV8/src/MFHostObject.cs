/*
 * Exposes the API assembly to scripts as one dynamic object. At construction every type in the
 * assembly containing Vault is scanned once. Enums are wrapped as MFHostEnum, keyed by the name
 * with "MF" removed, and scripts read them as properties. Types with a public parameterless
 * constructor become factories under their type name, and scripts call them as methods with no
 * arguments. Member names are listed with the sorted enums first, then the sorted constructors.
 */
using Microsoft.ClearScript;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace VAF.ClearScriptV8
{
	public class MFHostObject : DynamicHostObject
	{
		private readonly Dictionary<string, MFHostEnum> enums = new Dictionary<string, MFHostEnum>();
		private readonly Dictionary<string, Func<object>> constructors = new Dictionary<string, Func<object>>();

		public MFHostObject()
		{
			// Find all types that we are interested in.
			foreach ( Type t in typeof( CyviRelAPI.Vault ).Assembly.GetTypes() )
			{
				// If two enums strip to the same name, the later one scanned replaces the earlier.
				if ( t.IsEnum )
				{
					var hostEnum = new MFHostEnum( t );
					// Use Name for the memberName, because we have removed the 'MF' prefix.
					enums[hostEnum.Name] = new MFHostEnum( t );
				}
				else if ( t.GetConstructor( Type.EmptyTypes ) != null )
				{
					constructors[t.Name] = () => Activator.CreateInstance( t );
				}
			}
		}

		public override IEnumerable<string> GetDynamicMemberNames() => enums.Keys.OrderBy( s => s ).Concat( constructors.Keys.OrderBy( s => s ) );

		public override bool TryGetMember( GetMemberBinder binder, out object result )
		{
			if ( enums.TryGetValue( binder.Name, out var enumValues ) )
			{
				result = enumValues;
				return true;
			}
			result = null;
			return false;
		}

		public override bool TryInvokeMember( InvokeMemberBinder binder, object[] args, out object result )
		{
			// A call with arguments throws before the lookup, even when the name is not a
			// constructor.
			if ( args.Length != 0 )
				throw new ArgumentException( $"Arguments are not supported for the {binder.Name} constructor." );
			if ( constructors.TryGetValue( binder.Name, out var constructor ) )
			{
				result = constructor();
				return true;
			}
			result = null;
			return false;
		}
	}
}
