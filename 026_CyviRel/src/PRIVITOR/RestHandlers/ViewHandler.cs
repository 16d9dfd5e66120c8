using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Utils;

namespace PRIVITOR.RestHandlers
{
    /// <summary>The vault's views as the WOPI host reads them: a view, the items of a view path and the values a path implies.</summary>
    public class ViewHandler : RestHandler
    {
        /// <summary>The view path's steps ("V12/V13/"); a step that is no view is left out.</summary>
        private CyviRelAPI.FolderDefs Defs(string path) => FolderDefConverter.ToFolderDefs(path);

        /// <summary>The last view of the path; an external view ("U" with the repository and its ID) has no view here.</summary>
        public Union<View, ExternalView> GetView(string path)
        {
            if ((path ?? "").StartsWith("U"))
                throw new NotFoundException($"The vault has no external view '{path}'.");
            var last = Defs(path).LastOrDefault(d => d.FolderDefType == CyviRelAPI.MFFolderDefType.MFFolderDefTypeViewFolder)
                ?? throw new NotFoundException($"The path '{path}' holds no view.");
            return new Union<View, ExternalView>(new View(LogicContext.Vault.ViewOperations.GetView(last.View)));
        }

        /// <summary>The items of the view path (the root's views where it holds none), with the views it passes through.</summary>
        public FolderContentItems GetViewItems(string path)
        {
            var vault = LogicContext.Vault;
            var defs = Defs(path);
            var items = vault.ViewOperations.GetFolderContents(defs);
            var result = new FolderContentItems(LogicContext, items, null, "/" + FolderDefConverter.ToPath(defs), null, null, 0, "", new FolderUIState(), false, false,
                new List<FolderDef>(), true);
            var views = defs.Where(d => d.FolderDefType == CyviRelAPI.MFFolderDefType.MFFolderDefTypeViewFolder).ToList();
            if (views.Count > 0)
            {
                string viewPath = "";
                result.viewPathInfos = views.Select(d =>
                {
                    viewPath += "/V" + d.View;
                    return new ViewPathInfo { ViewID = viewPath, ViewName = vault.ViewOperations.GetView(d.View).Name };
                }).ToList();
            }
            return result;
        }

        /// <summary>
        /// The values that an object of the type created in the path's folder gets from the path: those its views'
        /// conditions require as "equal to" a value.
        /// </summary>
        public PropertyValue[] GetViewProperties(string path, string objectType)
        {
            var vault = LogicContext.Vault;
            var values = new List<PropertyValue>();
            foreach (var def in Defs(path).Where(d => d.FolderDefType == CyviRelAPI.MFFolderDefType.MFFolderDefTypeViewFolder))
                foreach (var condition in vault.ViewOperations.GetView(def.View).SearchConditions)
                    if (condition.ConditionType == CyviRelAPI.MFConditionType.MFConditionTypeEqual && condition.Expression.Type == CyviRelAPI.MFExpressionType.MFExpressionTypePropertyValue)
                        values.Add(new PropertyValue(new CyviRelAPI.PropertyValueClass { PropertyDef = condition.Expression.DataPropertyValuePropertyDef, TypedValue = condition.TypedValue.Clone() }));
            return values.ToArray();
        }
    }
}
