/*
 * Carries the sizes and task counts for the task queue panel. The constructor sets every value,
 * and the Px properties format the integer sizes as pixel strings for the template.
 */
namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class TaskQueuePanelModel
    {
        public string PanelWidthPx => PanelWidth.ToString() + "px";
        public string PanelHeightPx => PanelHeight.ToString() + "px";
        public string ColumnWidthPx => this.ColumnWidth.ToString() + "px";

        public int PanelHeight { get; set; } = 300;
        public int PanelWidth { get; set; }
        public int NumberOfColumns { get; private set; }
        public int ColumnWidth { get; private set; }
        public int ConcurrentTaskCount { get; set; }
        public int BroadcastTaskCount { get; set; }
        public int NewBroadcasts { get; private set; }

        public TaskQueuePanelModel(int panelWidth, int numberOfColumns, int concurrentTaskCount, int broadcastTaskCount, int newBroadcasts)
        {
            PanelWidth = panelWidth;
            NumberOfColumns = numberOfColumns;
            // Integer division, so 800 wide with 3 columns gives 266. Zero columns throws
            // DivideByZeroException.
            ColumnWidth = PanelWidth / numberOfColumns;
            ConcurrentTaskCount = concurrentTaskCount;
            BroadcastTaskCount = broadcastTaskCount;
            // NumberOfColumns, ColumnWidth and NewBroadcasts have private setters, so only the
            // constructor sets them.
            NewBroadcasts = newBroadcasts;
        }
    }
}
