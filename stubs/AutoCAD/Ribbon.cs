// Stand-in for the AutoCAD host program (see README): its ribbon, to which an add-in adds tabs, panels and buttons.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Autodesk.Windows
{
	/// <summary>The host's ribbon, once the host has created it.</summary>
	public static class ComponentManager
	{
		public static RibbonControl Ribbon { get; set; }

		/// <summary>Raised by the host when it has initialized a ribbon item.</summary>
		public static event EventHandler<RibbonItemEventArgs> ItemInitialized;
	}

	public class RibbonItemEventArgs : EventArgs
	{
	}

	public class RibbonControl
	{
		public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();

		public RibbonTab FindTab(string id) => Tabs.FirstOrDefault(t => t.Id == id);
	}

	public class RibbonTab
	{
		public string Title { get; set; }
		public string Id { get; set; }
		public Collection<RibbonPanel> Panels { get; } = new Collection<RibbonPanel>();
	}

	public class RibbonPanel
	{
		public RibbonPanelSource Source { get; set; }
	}

	public class RibbonPanelSource
	{
		public string Title { get; set; }
		public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();
	}

	public class RibbonItem
	{
		public string Text { get; set; }
		public bool ShowText { get; set; }
		public RibbonItemSize Size { get; set; }
		public ImageSource LargeImage { get; set; }
		public ImageSource Image { get; set; }
		public bool ShowImage { get; set; }
	}

	public enum RibbonItemSize
	{
		Standard,
		Large,
	}

	/// <summary>A button: clicked, it hands itself to its command handler.</summary>
	public class RibbonButton : RibbonItem
	{
		public ICommand CommandHandler { get; set; }
		public object CommandParameter { get; set; }
		public Orientation Orientation { get; set; }
	}

	/// <summary>A button holding a list of buttons.</summary>
	public class RibbonSplitButton : RibbonButton
	{
		public bool IsSplit { get; set; } = true;
		public bool IsSynchronizedWithCurrentItem { get; set; } = true;
		public Collection<RibbonItem> Items { get; } = new Collection<RibbonItem>();
	}
}

namespace Autodesk.AutoCAD.Ribbon
{
	/// <summary>The palette set that holds the host's ribbon.</summary>
	public static class RibbonServices
	{
		public static RibbonPaletteSet RibbonPaletteSet { get; set; }
	}

	public class RibbonPaletteSet
	{
		public Autodesk.Windows.RibbonControl RibbonControl { get; set; }
	}
}
