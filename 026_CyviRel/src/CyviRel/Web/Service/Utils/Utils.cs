using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using CyviRelAPI;
using MivaLia;
using Newtonsoft.Json;

namespace CyviRel.Web.Service.Utils
{
    public enum ContentDispositionType
    {
        Inline,
        Attachment,
    }

    /// <summary>A content type.</summary>
    public partial class MimeType
    {
        private readonly string contentType;

        public MimeType(string contentType)
        {
            this.contentType = contentType;
        }

        public override string ToString() => contentType;
    }

    public static class MimeMapping
    {
        private const string Unknown = "application/octet-stream";

        /// <summary>The content type of files with the extension; where the extension is not known, the given type (null: the platform's).</summary>
        public static MimeType GetMimeMappingOr(string extension, string defaultType)
        {
            string type = System.Web.MimeMapping.GetMimeMapping("file" + (extension ?? "").Trim());
            if (type == Unknown && defaultType != null)
                type = defaultType;
            return new MimeType(type);
        }
    }

    /// <summary>The characters of the search keys (see SearchHandler) for what a quick search reads, how its words match, and data functions.</summary>
    public static class Mappings
    {
        public static readonly Dictionary<char, MFFullTextSearchFlags> searchFrom = new Dictionary<char, MFFullTextSearchFlags>
        {
            ['m'] = MFFullTextSearchFlags.MFFullTextSearch_MetadataMask | MFFullTextSearchFlags.MFFullTextSearch_Containers | MFFullTextSearchFlags.MFFullTextSearch_Relationships,
            ['p'] = MFFullTextSearchFlags.MFFullTextSearch_PropertyMask,
        };

        public static readonly Dictionary<char, MFFullTextSearchFlags> matchWords = new Dictionary<char, MFFullTextSearchFlags>
        {
            ['a'] = MFFullTextSearchFlags.MFFullTextSearch_AllWords,
            ['o'] = MFFullTextSearchFlags.MFFullTextSearch_AnyWord,
        };

        public static readonly Dictionary<char, GalreNixFunction> dataFunctions = new Dictionary<char, GalreNixFunction>
        {
            ['m'] = GalreNixFunction.GalreNixFunctionMonth,
            ['y'] = GalreNixFunction.GalreNixFunctionYearAndMonth,
            ['l'] = GalreNixFunction.GalreNixFunctionFirstLetter,
            ['a'] = GalreNixFunction.GalreNixFunctionFirstAlphabet,
        };
    }

    /// <summary>How a folder (view) is shown: its view mode and grouping.</summary>
    [Serializable]
    public class FolderUIState
    {
        public int ViewMode = 1;
        public GroupingInfo Grouping;

        public FolderUIState()
        {
        }

        public FolderUIState(FolderUIState state)
        {
            ViewMode = state.ViewMode;
            Grouping = state.Grouping;
        }
    }

    /// <summary>The UI states of folders, kept in the user's settings (common ones in the vault's) by the folder's path or location.</summary>
    public static class FolderUIStateProvider
    {
        private static string Key(FolderInfo folder) => "UIState_" + (folder.IsSpecialFolder || folder.Path == null ? folder.LocationType.ToString() : folder.Path);

        public static FolderUIState GetUIState(FolderInfo folder, bool common, LogicContext logicContext)
        {
            var settings = PRIVITOR.Utils.Helper.GetUserSettings(logicContext);
            var stored = settings.SelectToken(PRIVITOR.Utils.Helper.UserSettings)?[Key(folder)];
            return stored == null ? new FolderUIState() : stored.ToObject<FolderUIState>();
        }
    }

    /// <summary>View paths ("V12/V13/") and their folder definitions; other steps of a path (searches) are not views.</summary>
    public static class FolderDefConverter
    {
        public static FolderDefs ToFolderDefs(string path)
        {
            var defs = new FolderDefsClass();
            foreach (var step in (path ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var match = Regex.Match(step, @"^V(\d+)$");
                if (match.Success)
                {
                    var def = new FolderDefClass();
                    def.SetView(int.Parse(match.Groups[1].Value));
                    defs.Add(-1, def);
                }
            }
            return defs;
        }

        public static string ToPath(FolderDefs defs) =>
            string.Concat(defs.Where(d => d.FolderDefType == MFFolderDefType.MFFolderDefTypeViewFolder).Select(d => "V" + d.View + "/"));

        /// <summary>
        /// The settings ID of the folder ("_vaultroot" at the root, else the last view's "V" and ID), its grouping
        /// (the last view's first level, or null where it has none) and the grouping parameter shown (none).
        /// </summary>
        public static void ExtractViewParametersFromFolderPath(LogicContext logicContext, FolderDefs defs, out string serialized, out ExpressionEx expressionEx, out string displayGroupingParam)
        {
            var last = defs.LastOrDefault(d => d.FolderDefType == MFFolderDefType.MFFolderDefTypeViewFolder);
            serialized = last == null ? "_vaultroot" : "V" + last.View;
            var levels = last == null ? null : logicContext.Vault.ViewOperations.GetView(last.View).Levels;
            expressionEx = levels != null && levels.Count > 0 ? levels[1] : null;
            displayGroupingParam = "";
        }
    }

    public static class SessionInfoExtensions
    {
        /// <summary>Reads from the vault's session information, which is released afterwards.</summary>
        public static T WithSessionInfo<T>(this CyviRelAPI.Vault vault, Func<CyviRelAPI.SessionInfo, T> read) => read(vault.SessionInfo);

        /// <summary>Whether the version is the object's latest one (-1), not a numbered version.</summary>
        public static bool IsLatest(this CyviRelAPI.ObjVer objVer) => objVer.Version == -1;
    }
}
