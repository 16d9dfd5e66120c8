// Stand-in for the vault server's COM API (see README): the remaining types the web app names: workflows and
// states, version comments, shared links, and the product's string resources (none ship with the stand-in, so a
// string shows its number).
using System;
using System.Globalization;

namespace CyviRelAPI
{
	[System.Serializable]
	public class Workflow
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public int ObjectClass { get; set; }
	}

	public class Workflows : VaultCollection<Workflow>
	{
	}

	[System.Serializable]
	public class State
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public bool Selectable { get; set; }
	}

	public class States : VaultCollection<State>
	{
	}

	public class StateTransitionForClient
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public int FromState { get; set; }
		public int ToState { get; set; }
		public bool Selectable { get; set; }
	}

	/// <summary>An interface, as in COM interop: its comment property has the type's own name.</summary>
	public interface VersionComment
	{
		ObjVer ObjVer { get; }
		PropertyValue LastModifiedBy { get; }
		PropertyValue StatusChanged { get; }
		PropertyValue VersionComment { get; }
	}

	public class VersionCommentClass : VersionComment
	{
		public ObjVer ObjVer { get; set; }
		public PropertyValue LastModifiedBy { get; set; }
		public PropertyValue StatusChanged { get; set; }
		public PropertyValue VersionComment { get; set; }
	}

	public class VersionComments : VaultCollection<VersionComment>
	{
	}

	public class ObjOrFileVer : IObjOrFileVer
	{
		public ObjVer ObjVer { get; set; }
		public FileVer FileVer { get; set; }
		public bool IsFile { get; set; }
	}

	public class SharedFileInfo
	{
		public string Title { get; set; }
		public string Extension { get; set; }
		public DateTime ChangeTimeUtc { get; set; }
		public long LogicalSize { get; set; }
	}

	public partial class SharedLinkInfo
	{
		public string AccessKey { get; set; }
		public string Description { get; set; }
		public ObjVer ObjVer { get; set; }
		public FileVer FileVer { get; set; }
		public int CreatedByUser { get; set; }
		public Timestamp CreationTime { get; set; }
		public Timestamp ExpirationTime { get; set; }

		public void Set(ObjVer objVer, FileVer fileVer)
		{
			ObjVer = objVer;
			FileVer = fileVer;
		}
	}

	public class SharedLinkInfoClass : SharedLinkInfo
	{
	}
}

namespace CyviRelAPI.Extensions
{
	/// <summary>The product's string resources and locale formats.</summary>
	public class MFResourceManager
	{
		/// <summary>The string of the number: the stand-in holds none of the product's strings, so "#" and the number.</summary>
		public string LoadResourceString(int language, int stringID) => "#" + stringID.ToString(CultureInfo.InvariantCulture);

		public string GetLocaleSpecificDateFormat() => CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
	}
}
