/*
 * Builds a PropertyBag that exposes the public types of the Vault type's assembly to scripts.
 * Build caches the first BuildImpl result, so later changes to the vault or the restricted set are
 * not picked up. Enums become read-only bags of their values, and classes with a public
 * parameterless constructor become factory functions. A non-null vault is added as PermanentVault.
 */
using CyviRelAPI;
using Microsoft.ClearScript;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VAF.ClearScriptV8.Conf;


namespace VAF.ClearScriptV8.Script
{
	/// <summary>
	/// Builds a <see cref="PropertyBag"/> that encapsulates DOM objects that can be exposed as global constants in JavaScript DOM.
	/// </summary>
	public class MFilesHostObjectBuilder
	{
		public static readonly HashSet<Type> RestrictedConstructors = new HashSet<Type>()
		{
			typeof(CyviRelServerApplicationClass),
			typeof(CyviRelClientApplicationClass),
		};


		protected CyviRelAPI.Vault PermanentVault;
		protected HashSet<Type> restrictedConstructors;
		protected PropertyBag cachedInstance;


		public MFilesHostObjectBuilder(Vault permanentVault, HashSet<Type> restrictedConstructors = null)
		{
			PermanentVault = permanentVault;

			// A null set makes BuildImpl fall back to the static RestrictedConstructors set.
			this.restrictedConstructors = restrictedConstructors;
		}


		public virtual PropertyBag Build()
		{
			if (this.cachedInstance == null)
			{
				this.cachedInstance = BuildImpl();
			}

			return this.cachedInstance;
		}


		protected virtual PropertyBag BuildImpl()
		{
			var outputRoot = new PropertyBag();

			// User property available to most event handlers.
			if (this.PermanentVault != null) outputRoot.SetPropertyNoCheck("PermanentVault", PermanentVault);

			// Some types are too complex to work with.
			var restrictedConstructors = this.restrictedConstructors ?? RestrictedConstructors;

			// Expose MFiles objects themselves.
			foreach (var t in typeof(Vault).Assembly.GetTypes())
			{
				if (t.IsEnum)
				{
					var prop = new PropertyBag(true);
					// Every "MF" occurrence is removed; for example, an enum named MFColor is
					// exposed as Color.
					var enumTypeName = t.Name.Replace("MF", "");
					var hasBuiltInPrefix = enumTypeName.Contains("BuiltIn");

					outputRoot.SetPropertyNoCheck(enumTypeName, prop);

					foreach (var val in Enum.GetValues(t))
					{
						var name = val.ToString().Replace("MF", "");
						// The enum's stripped type name is removed from each member name as a
						// case-insensitive regex; for example, MFColorRed becomes ColorRed and
						// then Red, giving Color.Red in script.
						name = Regex.Replace(name, enumTypeName, "", RegexOptions.IgnoreCase);

						// Enums whose name contains BuiltIn expose their values as plain ints; all
						// others expose the enum values themselves.
						if (hasBuiltInPrefix)
							prop.SetPropertyNoCheck(name, (int)val);
						else
							prop.SetPropertyNoCheck(name, val);
					}
				}
				else
				{
					var hasDefaultCtor = t.GetConstructor(Type.EmptyTypes) != null;

					if (hasDefaultCtor)
					{
						// Use class name as property name.
						var exposedName = t.Name;
						// For example, a type named FooClass is exposed as Foo.
						if (exposedName.EndsWith("Class"))
							exposedName = exposedName.Substring(0, exposedName.Length - "Class".Length);

						if(!restrictedConstructors.Contains(t))
						{
							// Each call of the exposed function creates a fresh instance through
							// Activator.CreateInstance.
							outputRoot.SetPropertyNoCheck(
								exposedName,
								new Func<object>(() => { return Activator.CreateInstance(t); })
							);
						}
					}
				}
			}


			return outputRoot;
		}
	}
}
