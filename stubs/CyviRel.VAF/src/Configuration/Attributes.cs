// Stand-in for the vault application framework (see README): the configuration editor's attributes. They
// only describe the editor; MFObjType, MFClass and MFPropertyDef also tell what an MFIdentifier names.
using CyviRelAPI;
using System;

namespace CyviRel.VAF.Configuration
{
	public class JsonConfEditorAttribute : Attribute
	{
		public string Label { get; set; }
		public string HelpText { get; set; }
		public string ChildName { get; set; }
		public string NameMember { get; set; }
		public bool IsRequired { get; set; }
		public object DefaultValue { get; set; }
		public string TypeEditor { get; set; }
		/// <summary>"$$$" in Label, HelpText and ChildName stands for this prefix: "$$$__Label" reads resource "prefix__Label".</summary>
		public string ResourceIdPrefix { get; set; }
		public string HelpTextResourceId { get; set; }
		public string ShowWhen { get; set; }
		public string HideWhen { get; set; }
		public bool Hidden { get; set; }
		public bool ClearOnCopy { get; set; }
		public bool UseNonPublicMembers { get; set; }
		public bool ForceLeafBehavior { get; set; }
		public bool Commentable { get; set; }
		public string ExtendsEditor { get; set; }
		public string RegExMask { get; set; }
		/// <summary>The editor's options, as JSON.</summary>
		public string Options { get; set; }
		public virtual bool HasOptions() => Options != null;
		/// <summary>The options as a JSON object that a subclass may add to.</summary>
		public virtual dynamic GetOptions() => Options == null ? new Newtonsoft.Json.Linq.JObject() : Newtonsoft.Json.Linq.JObject.Parse(Options);
		/// <summary>The editor of a list's items.</summary>
		public string ChildTypeEditor { get; set; }
	}

	public class MultilineTextEditorAttribute : JsonConfEditorAttribute
	{
		/// <summary>The longest text the editor takes.</summary>
		public int MaxLength { get; set; }
		/// <summary>How many rows the editor shows at most.</summary>
		public int MaxRowHeight { get; set; }
	}

	public class JsonConfIntegerEditorAttribute : JsonConfEditorAttribute
	{
		public int Min { get; set; }
		public int Max { get; set; }
	}

	public class JsonConfSearchConditionsJAEditorAttribute : JsonConfEditorAttribute
	{
		public bool IsFilter { get; set; }
	}

	/// <summary>The MFIdentifier names an object type.</summary>
	public class MFObjTypeAttribute : Attribute
	{
		public bool AllowEmpty { get; set; }
		public bool Required { get; set; }
	}

	/// <summary>The MFIdentifier names a class.</summary>
	public class MFClassAttribute : Attribute
	{
		public bool AllowEmpty { get; set; }
		public bool Required { get; set; }
		public MFBuiltInObjectType ObjectType { get; set; }
	}

	/// <summary>The MFIdentifier names a property definition.</summary>
	public class MFPropertyDefAttribute : Attribute
	{
		public bool AllowEmpty { get; set; }
		public bool Required { get; set; }
		/// <summary>The data types the property definition may have; any where null.</summary>
		public GalreNixType[] Datatypes { get; set; }
		/// <summary>A value's type (027) or the object type whose properties are offered (028).</summary>
		public object ObjectType { get; set; }
		public MFBuiltInValueList ValueList { get; set; }
	}

	public class MFSubstructureReferenceAttribute : Attribute
	{
		public string Label { get; set; }
		public string FilterReferencePath { get; set; }
	}

	/// <summary>Who may see and change a configuration member.</summary>
	public class SecurityAttribute : Attribute
	{
		/// <summary>
		/// User levels, with every spelling the callers use: the spellings of one level share its value.
		/// </summary>
		public enum UserLevel
		{
			User = 0, Everyone = User, AllUsers = User, VaultMember = User,
			Restricted = 1, IntermediateLevel = Restricted, Privaleged = Restricted, ObjectDesigner = Restricted,
			VaultManagement_Supporter = Restricted, VaultSettingsWriter = Restricted, VaultSettingsManager = Restricted,
			VaultAdmin = 2, Administrator = VaultAdmin, Admin = VaultAdmin, VaultAdministrator = VaultAdmin, VaultOwner = VaultAdmin,
			SiteAdmin = VaultAdmin, AdminOnly = VaultAdmin, AdministratorOnly = VaultAdmin, AdministratorOwnLogin = VaultAdmin,
			Administrative = VaultAdmin, Administration = VaultAdmin, ADMINISTRATOR = VaultAdmin, ConfigurationAdmin = VaultAdmin,
			SystemAdmin = 3, SystemAdministrator = SystemAdmin, MFSystemAdmin = SystemAdmin, SystemAdmins = SystemAdmin,
			System = SystemAdmin, SystemSettings = SystemAdmin, SysAdmin = SystemAdmin, SystemAdministrators = SystemAdmin,
			CyviRelAdmin = SystemAdmin,
		}

		public UserLevel ChangeBy { get; set; }
		public UserLevel ViewBy { get; set; }
		public bool IsPassword { get; set; }

		/// <summary>Throws unless the request's user is at least a vault administrator.</summary>
		public static void AssertUserIsAdmin(AdminConfigurations.IConfigurationRequestContext context)
		{
			if (UserLevels.Of(context) < UserLevel.VaultAdmin)
				throw new UnauthorizedAccessException("Only an administrator may change the configuration.");
		}
	}
}
