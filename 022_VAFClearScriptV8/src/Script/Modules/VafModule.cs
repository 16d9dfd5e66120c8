/*
 * Exports helper factories and host types from the "mfiles/vaf" module. The export bag is static
 * and is built on the first GetExports call, so all instances and engines share one bag. Scripts
 * get constructor-style functions that take a Vault, a resolve helper, three builder Type values
 * and a VAF host type collection.
 */
using CyviRel.VAF.Common;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Placeholders;
using CyviRelAPI;
using Microsoft.ClearScript;
using System;


namespace VAF.ClearScriptV8.Script.Modules
{
    public class VafModule : ISystemModule
    {
		private static PropertyBag exports;

		public string Path => "mfiles/vaf";


		public PropertyBag GetExports()
		{
			if (exports == null)
			{
				exports = new PropertyBag(true);
				exports.SetPropertyNoCheck("SearchBuilder", new Func<Vault, MFSearchBuilderEx>(v => new MFSearchBuilderEx(v)));
				exports.SetPropertyNoCheck("PropertyValuesBuilder", new Func<Vault, MFPropertyValuesBuilder>(v => new MFPropertyValuesBuilder(v)));
				exports.SetPropertyNoCheck("MFIdentifier", new Func<object, MFIdentifier>(r => new MFIdentifier(r)));
				// Resolve looks the type name up in the Vault type's assembly, so it needs the
				// full namespace-qualified name; an unknown name throws "Unknown type".
				exports.SetPropertyNoCheck("resolve", new Func<Vault, MFIdentifier, string, MFIdentifier>(Resolve));

				// The following need to be visible in JavaScript.
				exports.SetPropertyNoCheck("MFSearchBuilder", typeof(MFSearchBuilder));
				exports.SetPropertyNoCheck("MFSearchBuilderEx", typeof(MFSearchBuilderEx));
				exports.SetPropertyNoCheck("MFPropertyValuesBuilder", typeof(MFPropertyValuesBuilder));
				
				// Gathers the listed host types into one collection, which is exported as VAF.
				var typeCollection = new HostTypeCollection();
				typeCollection.AddType(typeof(MFSearchBuilder));
				typeCollection.AddType(typeof(MFSearchBuilderEx));
				typeCollection.AddType(typeof(MFPropertyValuesBuilder));
				typeCollection.AddType(typeof(MFIdentifier));
				typeCollection.AddType(typeof(PlaceholderTemplate));
				typeCollection.AddType(typeof(PlaceholderTemplateParser));
				typeCollection.AddType(typeof(PlaceholderTemplateSettings));
				typeCollection.AddType(typeof(MFUtils));
				typeCollection.AddType(typeof(SysUtils));
				
				exports.SetPropertyNoCheck("VAF", typeCollection);
			}


			return exports;
		}


		private int Overload(object[] args)
		{
			return args.Length;
		}


		private CyviRel.VAF.Configuration.MFIdentifier Resolve(Vault vault, MFIdentifier mfRef, string typeStr)
		{
			var type = typeof(Vault).Assembly.GetType(typeStr);
			if (type == null) throw new Exception($"Unknown type: {typeStr}");

			return mfRef.Resolve(vault, type, false);
		}
	}
}
