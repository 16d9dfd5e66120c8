/*
 * Describes a progress bar. ProgressBarStyle combines them, so BarWidth 40 with "red" gives
 * "width:40%;background-color:red".
 */
namespace CyviRel.BatchProcessor.PageRender.Models
{
    public class ProgressBarModel
    {
        public string BarWidthPercent => this.BarWidth.ToString() + "%";
        public int BarWidth { get; set; }
        public string BackgroundColor { get; set; }
        public bool Animated { get; set; }
        public string ProgressBarStyle => $"width:{BarWidthPercent};background-color:{BackgroundColor}";
    }
}
