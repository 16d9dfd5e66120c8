/*
 * Splits key-value pairs into column groups for the debug panel and exposes its sizes as pixel
 * strings for the template.
 */
using System.Linq;
using System.Collections.Generic;

using CyviRel.AIVaultAppFramework;
using CyviRel.AIVaultAppFramework.Models;

namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class DebugPanelModel
    {
        public string PanelWidthPx => PanelWidth.ToString() + "px";
        public string PanelHeightPx => this.PanelHeight.ToString() + "px";
        public string ColumnWidthPx => this.ColumnWidth.ToString() + "px";
        public int PanelHeight { get; set; } = 300;
        public int PanelWidth { get; set; }
        public int NumberOfColumns { get; private set; }
        public int ColumnWidth { get; private set; }
        public List<Dictionary<string, object>> SplitKvps { get; private set; } = new List<Dictionary<string, object>>();

        public DebugPanelModel(Dictionary<string, object> kvps, int panelWidth, int numberOfColumns)
        {
            this.PanelWidth = panelWidth;
            this.NumberOfColumns = numberOfColumns;
            // Integer division, so 1000 wide with 3 columns gives 333. Zero columns throws
            // DivideByZeroException.
            this.ColumnWidth = this.PanelWidth / numberOfColumns;

            // With an empty input, SplitKvps stays an empty list.
            if (kvps.Count > 0)
            {
                this.SplitKvps = SplitDictionary(kvps, this.NumberOfColumns);
            }
        }

        private static List<Dictionary<TKey, TValue>> SplitDictionary<TKey, TValue>(Dictionary<TKey, TValue> dictionary, int n)
        {
            // The pair at position i goes to group i % n. For example, 5 pairs in 2 columns give
            // groups {0,2,4} and {1,3}. Fewer pairs than columns yields fewer groups than columns.
            // Groups appear in order of first occurrence, so group 0 comes first.
            return dictionary
                .Select((kvp, index) => new { kvp, index })
                .GroupBy(x => x.index % n)
                .Select(g => g.ToDictionary(x => x.kvp.Key, x => x.kvp.Value))
                .ToList();
        }
    }
}
