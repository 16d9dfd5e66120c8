using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Web.Service.Utils;
using MivaLia;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>One step of a view path: its kind and its view (or other) ID.</summary>
    [Serializable]
    public class FolderDef
    {
        public CyviRelAPI.MFFolderDefType FolderDefType;
        public int ID;

        public FolderDef()
        {
        }

        public FolderDef(CyviRelAPI.MFFolderDefType folderDefType, int id)
        {
            FolderDefType = folderDefType;
            ID = id;
        }
    }

    /// <summary>An item of a folder: a view or an object version.</summary>
    [Serializable]
    public class FolderContentItem
    {
        public CyviRelAPI.MFFolderContentItemType FolderContentItemType;
        public ObjectVersion ObjectVersion;
        public View View;
        public ExternalView ExternalView;
        /// <summary>A property folder: the value the view groups by.</summary>
        public TypedValue PropertyFolder;
        /// <summary>A traditional folder: the item of the value list of traditional folders.</summary>
        public Lookup TraditionalFolder;
        /// <summary>The item's step in a view path ("V" and the view's ID), for a view.</summary>
        public string PathPart;
    }

    /// <summary>The contents of a view path (or search): its items, how it is shown and where it lies.</summary>
    [Serializable]
    public class FolderContentItems
    {
        public FolderContentItem[] Items;
        public bool MoreResults;
        public string Path;
        public string ViewSettingsID;
        public ViewModeInfo ViewModeInfo;
        public int Limit;
        public string DisplayGrouping;
        public FolderUIState UIState;
        public FolderDef[] FolderDefs;
        /// <summary>The views of the path, the last one innermost; null where the path holds none.</summary>
        public List<ViewPathInfo> viewPathInfos;
        /// <summary>Whether the items are the one object of a multi-file document (the object as a folder of its files).</summary>
        public bool IsMFDContents;

        public FolderContentItems()
        {
        }

        /// <summary>The results of a search, the folder of a search.</summary>
        public FolderContentItems(CyviRelAPI.ObjectSearchResults results, CyviRelAPI.ExpressionEx expressionEx, string path, string viewSettingsID, ViewModeInfo viewModeInfo,
            int limit, string displayGrouping, FolderUIState uiState, List<FolderDef> folderDefs)
            : this(path, viewSettingsID, viewModeInfo, limit, displayGrouping, uiState, folderDefs)
        {
            Items = results.Cast<CyviRelAPI.ObjectVersion>()
                .Select(v => new FolderContentItem { FolderContentItemType = CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeObjectVersion, ObjectVersion = new ObjectVersion(v) })
                .ToArray();
            MoreResults = results.MoreResults;
        }

        /// <summary>The contents of a view path; with <paramref name="limitResults"/> at most <paramref name="limit"/> items.</summary>
        public FolderContentItems(LogicContext logicContext, CyviRelAPI.FolderContentItems items, CyviRelAPI.ExpressionEx expressionEx, string path, string viewSettingsID,
            ViewModeInfo viewModeInfo, int limit, string displayGrouping, FolderUIState uiState, bool limitResults, bool includeHidden, List<FolderDef> folderDefs, bool includeViews)
            : this(path, viewSettingsID, viewModeInfo, limit, displayGrouping, uiState, folderDefs)
        {
            var list = new List<FolderContentItem>();
            foreach (CyviRelAPI.FolderContentItem item in items)
            {
                if (item.FolderContentItemType == CyviRelAPI.MFFolderContentItemType.MFFolderContentItemTypeViewFolder)
                {
                    if (includeViews && (includeHidden || item.View.Visible))
                        list.Add(new FolderContentItem { FolderContentItemType = item.FolderContentItemType, View = new View(item.View), PathPart = "V" + item.View.ID });
                }
                else if (item.ObjectVersion != null)
                {
                    list.Add(new FolderContentItem { FolderContentItemType = item.FolderContentItemType, ObjectVersion = new ObjectVersion(item.ObjectVersion) });
                }
            }
            MoreResults = items.MoreResults || (limitResults && limit > 0 && list.Count > limit);
            Items = (limitResults && limit > 0 ? list.Take(limit) : list).ToArray();
        }

        private FolderContentItems(string path, string viewSettingsID, ViewModeInfo viewModeInfo, int limit, string displayGrouping, FolderUIState uiState, List<FolderDef> folderDefs)
        {
            Path = path;
            ViewSettingsID = viewSettingsID;
            ViewModeInfo = viewModeInfo;
            Limit = limit;
            DisplayGrouping = displayGrouping;
            UIState = uiState;
            FolderDefs = folderDefs.ToArray();
        }
    }

    public enum ObjectTemplateSelectorItemType
    {
        /// <summary>An empty file of a kind (the site's blank template files).</summary>
        BlankFile,
        /// <summary>A template object of the vault.</summary>
        Template,
    }

    /// <summary>A template the new-object dialog offers; kept in the user's recent templates as text ("B:file" or "T:type-id-version").</summary>
    public class ObjectTemplateSelectorItem
    {
        public ObjectTemplateSelectorItemType Type { get; set; }
        public string FileName { get; set; }
        public string FileExtension { get; set; }
        public string Title { get; set; }
        public string FileIcon { get; set; }
        public ObjVer ObjVer { get; set; }

        public string Serialize() => Type == ObjectTemplateSelectorItemType.BlankFile ? "B:" + FileName : $"T:{ObjVer.Type}-{ObjVer.ID}-{ObjVer.Version}";

        /// <summary>The item the text stands for, or null where it is none.</summary>
        public static ObjectTemplateSelectorItem TryParse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length < 3 || text[1] != ':')
                return null;
            string value = text.Substring(2);
            if (text[0] == 'B')
                return new ObjectTemplateSelectorItem { Type = ObjectTemplateSelectorItemType.BlankFile, FileName = value, FileExtension = System.IO.Path.GetExtension(value), Title = System.IO.Path.GetFileNameWithoutExtension(value) };
            var ids = value.Split('-');
            if (text[0] != 'T' || ids.Length != 3 || !ids.All(i => int.TryParse(i, out _)))
                return null;
            return new ObjectTemplateSelectorItem { Type = ObjectTemplateSelectorItemType.Template, ObjVer = new ObjVer { Type = int.Parse(ids[0]), ID = int.Parse(ids[1]), Version = int.Parse(ids[2]) } };
        }
    }
}
