/*
 * Turns each key of a property bag into a top-level const in a V8 engine. A null or empty bag does
 * nothing.
 */
using Microsoft.ClearScript;
using Microsoft.ClearScript.V8;
using System.Text;

namespace VAF.ClearScriptV8.Script
{
	public class ConstantLoader
	{
		public virtual void Load( V8ScriptEngine engine, PropertyBag constants )
		{
			if ( constants == null || constants.Keys.Count == 0 )
				return;

			// The bag sits on a temporary global, generated script copies each key into a const,
			// and then the global is deleted. Keys must be valid identifiers.
			engine.Script.__const = constants;
			var stringBuilder = new StringBuilder();
			foreach ( string constantName in constants.Keys )
			{
				stringBuilder.AppendLine( $"const {constantName} = __const.{constantName};" );
			}
			stringBuilder.AppendLine( "delete __const;" );

			engine.Execute( stringBuilder.ToString() );
		}
	}
}
