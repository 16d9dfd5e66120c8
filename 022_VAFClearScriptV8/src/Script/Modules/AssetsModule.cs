/*
 * Exports a script's asset bag as "assets" from "mfiles/assets"; a null bag is replaced by an
 * empty read-only one, so the import still works.
 */
using Microsoft.ClearScript;


namespace VAF.ClearScriptV8.Script.Modules
{
	public class AssetsModule : ISystemModule
	{
		public string Path => "mfiles/assets";
		
		private PropertyBag exports;

		
		public AssetsModule(PropertyBag assets)
		{
			this.exports = new PropertyBag(true);
			this.exports.SetPropertyNoCheck("assets", assets ?? new PropertyBag(true));
		}

		
		public PropertyBag GetExports()
		{
			return this.exports;
		}
	}
}
