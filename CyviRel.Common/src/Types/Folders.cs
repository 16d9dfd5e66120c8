using System;
using System.Collections.Generic;

namespace CyviRel.Common.Types
{
	[Serializable]
	public class FolderViewInfo
	{
		public ExternalRepositoryID ExternalViewID { get; set; }
	}

	/// <summary>A folder of a path: a view of the vault or a folder of an external repository.</summary>
	[Serializable]
	public class Folder
	{
		public FolderViewInfo Info { get; set; } = new FolderViewInfo();

		public void SetExternalRepositoryID(ExternalRepositoryID id) => this.Info.ExternalViewID = id;
	}

	/// <summary>A path of folders, from the root.</summary>
	[Serializable]
	public class FolderCollection : List<Folder>
	{
	}

	[Serializable]
	public class FolderCapabilityFlags
	{
		public bool CanHaveSearchInView { get; set; }
	}

	/// <summary>A folder of an external repository as a view of the vault.</summary>
	[Serializable]
	public class ExternalView
	{
		public ExternalRepositoryID Id { get; set; }
		public ExternalRepositoryID ParentId { get; set; }
		public string DisplayName { get; set; }
		public string IconId { get; set; }
		public ObjectVersionExWithProperties ObjectData { get; set; }
		public FolderCapabilityFlags FolderCapabilityFlags { get; set; }
		public AccessControlList Acl { get; set; }
		public string RepositoryConnectionId => this.Id?.RepositoryConnectionId;
		public string RepositoryItemId => this.Id?.RepositoryItemId;
	}

	[Serializable]
	public class ExternalViewCollection : List<ExternalView>
	{
	}

	/// <summary>A folder with where it lies.</summary>
	[Serializable]
	public class FolderData
	{
		public ExternalView ExternalView { get; private set; }
		public FolderCollection Location { get; set; }
		public string LocationName { get; set; }

		public void SetExternalView(ExternalView view) => this.ExternalView = view;
	}

	/// <summary>What a folder holds: its subfolders and its objects.</summary>
	[Serializable]
	public class FolderContents
	{
		public List<ExternalView> ExternalViewFolders { get; } = new List<ExternalView>();
		public SearchResultsItemCollection Objects { get; } = new SearchResultsItemCollection();
	}
}
