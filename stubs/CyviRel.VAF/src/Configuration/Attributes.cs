// Stand-in for the vault application framework (see README): the configuration editor's attributes. They
// only describe the editor; MFObjType, MFClass and MFPropertyDef also tell what an MFIdentifier names.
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
		public string ShowWhen { get; set; }
		public bool Hidden { get; set; }
		public bool ClearOnCopy { get; set; }
		public string RegExMask { get; set; }
		public string Options { get; set; }
	}

	public class MultilineTextEditorAttribute : JsonConfEditorAttribute
	{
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
	}

	/// <summary>The MFIdentifier names a class.</summary>
	public class MFClassAttribute : Attribute
	{
	}

	/// <summary>The MFIdentifier names a property definition.</summary>
	public class MFPropertyDefAttribute : Attribute
	{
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
	}
}
