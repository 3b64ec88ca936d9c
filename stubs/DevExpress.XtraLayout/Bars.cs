// Stand-in for DevExpress XtraBars: a bar manager with no bars and its (empty, zero-sized) dock controls.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public class BarDockControl : Control
	{
		public BarDockControl() { TabStop = false; }
		public BarManager Manager { get; internal set; }
	}

	public class BarDockControls : Collection<BarDockControl>
	{
		readonly BarManager owner;
		internal BarDockControls(BarManager owner) { this.owner = owner; }
		protected override void InsertItem(int index, BarDockControl item) { base.InsertItem(index, item); item.Manager = owner; }
	}

	/// <summary>
	/// Unlike DevExpress, this stub keeps no Bars or Items collections, only empty dock controls.
	/// </summary>
	public class BarManager : Component, ISupportInitialize
	{
		public BarManager() { DockControls = new BarDockControls(this); }
		public BarManager(IContainer container) : this() { container?.Add(this); }

		public BarDockControls DockControls { get; }
		public Control Form { get; set; }
		public int MaxItemId { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
	}
}
