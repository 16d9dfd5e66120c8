/*
 * Copies a view's location flag; only an overlapping location also keeps its overlapped folder,
 * both as a TypedValue and as its serialized string, otherwise both stay null.
 */
using System.ComponentModel;

namespace CyviRel.Web.Service.Structs
{
    public class ViewLocation
    {

        [DefaultValue(false)]
        public bool Overlapping;

        public TypedValue OverlappedFolder;

		public string OverlappedFolderValue;

        public ViewLocation(CyviRelAPI.ViewLocation item)
        {
            this.Overlapping = item.Overlapping;
            if (this.Overlapping)
            {
                this.OverlappedFolder = new TypedValue(item.OverlappedFolder);
				this.OverlappedFolderValue = PRIVITOR.TypedValueConverter.ToString(item.OverlappedFolder);
            }
        }

        public ViewLocation()
        {
        }
    }
}
