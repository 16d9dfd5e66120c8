// Stand-in for the vault server's COM API (see README): views (saved searches, kept per vault in
// VaultStore.Views), view paths (folder definitions) and the contents of a folder: its subviews and the objects
// that meet its conditions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRelAPI
{
	public class ViewLocation
	{
		public bool Overlapping { get; set; }
		public TypedValue OverlappedFolder { get; set; } = new TypedValue();
	}

	public class View
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public bool Common { get; set; }
		public int Parent { get; set; }
		public bool HasParent => Parent > 0;
		public bool Visible { get; set; } = true;
		public MFViewType ViewType { get; set; }
		public SearchConditions SearchConditions { get; set; } = new SearchConditions();
		public ViewLocation ViewLocation { get; set; } = new ViewLocation();
		/// <summary>The view's grouping levels: none, the stand-in lists objects flat.</summary>
		public ExpressionExs Levels { get; set; } = new ExpressionExs();
		/// <summary>The user whose own view this is (0 for a common view).</summary>
		internal int Owner { get; set; }

		internal View Clone() => (View)MemberwiseClone();
	}

	public class ViewClass : View
	{
	}

	public class Views : VaultCollection<View>
	{
	}

	public class ExpressionExs : VaultCollection<ExpressionEx>
	{
	}

	/// <summary>One step of a view path: a view, or a search.</summary>
	public class FolderDef
	{
		public MFFolderDefType FolderDefType { get; private set; }
		public int View { get; private set; }
		public SearchDef SearchDef { get; private set; }

		public void SetView(int view)
		{
			FolderDefType = MFFolderDefType.MFFolderDefTypeViewFolder;
			View = view;
		}

		public void SetSearchDef(SearchDef searchDef)
		{
			FolderDefType = MFFolderDefType.MFFolderDefTypeSearchFolder;
			SearchDef = searchDef;
		}
	}

	public class FolderDefClass : FolderDef
	{
	}

	public class FolderDefs : VaultCollection<FolderDef>
	{
	}

	public class FolderDefsClass : FolderDefs
	{
	}

	public class FolderContentItem
	{
		public MFFolderContentItemType FolderContentItemType { get; set; }
		public ObjectVersion ObjectVersion { get; set; }
		public View View { get; set; }
		public TypedValue PropertyFolder { get; set; }
	}

	public class FolderContentItems : VaultCollection<FolderContentItem>
	{
		public bool MoreResults { get; internal set; }
	}

	public class VaultViewOperations : VaultOperations
	{
		public VaultViewOperations(Vault vault) : base(vault)
		{
		}

		private bool Visible(View view) => view.Common || view.Owner == vault.SessionInfo.UserID;

		public View GetView(int id)
		{
			lock (Store.SyncRoot)
				return Store.Views.TryGetValue(id, out var view) && Visible(view) ? view.Clone() : throw ServerErrors.Error(ServerErrors.NotFound, $"The view {id} was not found.");
		}

		/// <summary>The views the user sees: the common ones and the user's own.</summary>
		public Views GetViews(MFViewCategory category, bool includeHidden = false)
		{
			var views = new Views();
			lock (Store.SyncRoot)
				foreach (var view in Store.Views.Values.Where(v => Visible(v) && (includeHidden || v.Visible)).OrderBy(v => v.ID))
					views.Add(-1, view.Clone());
			return views;
		}

		/// <summary>A built-in view: each is a view with no conditions of its own, named after its kind.</summary>
		public View GetBuiltInView(MFBuiltInView builtInView) =>
			new ViewClass { ID = (int)builtInView, Name = builtInView.ToString().Substring("MFBuiltInView".Length), Common = true };

		/// <summary>Adds the view with the next free ID; a common view needs the right to manage common views.</summary>
		public View AddView(View view)
		{
			lock (Store.SyncRoot)
			{
				if (view.Common && !vault.SessionInfo.CanManageCommonViews)
					throw ServerErrors.Error(ServerErrors.AccessDenied, "Adding a common view: access denied.");
				var stored = view.Clone();
				stored.ID = Store.NextID(Store.Views);
				stored.Owner = vault.SessionInfo.UserID;
				Store.Views[stored.ID] = stored;
				return stored.Clone();
			}
		}

		public View UpdateView(View view)
		{
			lock (Store.SyncRoot)
			{
				var stored = GetView(view.ID);
				if (stored.Owner != vault.SessionInfo.UserID && !vault.SessionInfo.CanManageCommonViews)
					throw ServerErrors.Error(ServerErrors.AccessDenied, $"Changing the view {view.ID}: access denied.");
				var updated = view.Clone();
				updated.Owner = stored.Owner;
				Store.Views[view.ID] = updated;
				return updated.Clone();
			}
		}

		public void RemoveView(int id)
		{
			lock (Store.SyncRoot)
			{
				var stored = GetView(id);
				if (stored.Owner != vault.SessionInfo.UserID && !vault.SessionInfo.CanManageCommonViews)
					throw ServerErrors.Error(ServerErrors.AccessDenied, $"Removing the view {id}: access denied.");
				Store.Views.Remove(id);
			}
		}

		/// <summary>
		/// The contents of the folder the path leads to: the subviews of its last view, and the objects that meet the
		/// conditions of every view and search on the path (none at the root, which lists only views).
		/// </summary>
		public FolderContentItems GetFolderContents(FolderDefs folderDefs)
		{
			var items = new FolderContentItems();
			var conditions = new SearchConditions();
			int parent = 0;
			bool searched = false;
			foreach (var def in folderDefs)
			{
				if (def.FolderDefType == MFFolderDefType.MFFolderDefTypeViewFolder)
				{
					var view = GetView(def.View);
					foreach (var condition in view.SearchConditions)
						conditions.Add(-1, condition);
					parent = view.ID;
					searched = true;
				}
				else if (def.FolderDefType == MFFolderDefType.MFFolderDefTypeSearchFolder)
				{
					foreach (var condition in def.SearchDef.Conditions)
						conditions.Add(-1, condition);
					searched = true;
				}
			}
			if (!folderDefs.Any(d => d.FolderDefType == MFFolderDefType.MFFolderDefTypeSearchFolder))
				foreach (var view in GetViews(MFViewCategory.MFViewCategoryView).Where(v => v.Parent == parent))
					items.Add(-1, new FolderContentItem { FolderContentItemType = MFFolderContentItemType.MFFolderContentItemTypeViewFolder, View = view });
			if (searched)
				foreach (var version in vault.ObjectSearchOperations.SearchForObjectsByConditionsEx(conditions, MFSearchFlags.MFSearchFlagNone, false))
					items.Add(-1, new FolderContentItem { FolderContentItemType = MFFolderContentItemType.MFFolderContentItemTypeObjectVersion, ObjectVersion = version });
			return items;
		}
	}
}
