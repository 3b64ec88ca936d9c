// Stand-in for DevExpress XtraLayout / XtraDataLayout: layout groups, items with captions, tabbed groups, empty
// space and splitters shown as plain WinForms containers (GroupBox, Panel, TabControl). Items keep the places their
// design-time Location/Size give them; only the rows and columns holding resizable items take up extra space.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
	public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

	public struct Padding
	{
		public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
	}
}

namespace DevExpress.XtraLayout
{
	public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
	public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }

	public class OptionsItemText
	{
		/// <summary>
		/// TextAlignMode is never read in this stub: left captions in a group share the widest
		/// caption width, unlike DevExpress, where this mode chooses local, inherited, automatic or
		/// custom caption alignment.
		/// </summary>
		public TextAlignModeGroup TextAlignMode { get; set; }
	}

	public class LayoutItemCollection : Collection<BaseLayoutItem>
	{
		readonly BaseLayoutItem owner;
		internal LayoutItemCollection(BaseLayoutItem owner) { this.owner = owner; }
		public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
		protected override void InsertItem(int index, BaseLayoutItem item) { base.InsertItem(index, item); item.ParentItem = owner; owner.Changed(); }
		protected override void RemoveItem(int index) { var i = this[index]; base.RemoveItem(index); i.HideViews(); i.ParentItem = null; owner.Changed(); }
	}

	public abstract class BaseLayoutItem : Component, ISupportInitialize
	{
		string text = "";
		bool textVisible = true;
		Utils.LayoutVisibility visibility;
		internal BaseLayoutItem ParentItem;
		internal XtraDataLayout.DataLayoutControl Host;

		public string Name { get; set; }
		public string CustomizationFormText { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		public Size MinSize { get; set; }
		public Size MaxSize { get; set; }
		/// <summary>
		/// SizeConstraintsType and MinSize are stored but never read here, and MaxFixed uses
		/// MaxSize whatever this value is, whereas DevExpress applies MinSize and MaxSize only when
		/// the type is Custom.
		/// </summary>
		public SizeConstraintsType SizeConstraintsType { get; set; }
		public bool AllowHotTrack { get; set; }
		public Size TextSize { get; set; }
		public virtual string Text { get { return text; } set { text = value ?? ""; Changed(); } }
		public bool TextVisible { get { return textVisible; } set { textVisible = value; Changed(); } }
		public Utils.LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }

		internal bool Shown { get { return visibility != Utils.LayoutVisibility.Never && visibility != Utils.LayoutVisibility.OnlyInCustomization; } }

		internal XtraDataLayout.DataLayoutControl Owner
		{
			get { var i = this; while (i.ParentItem != null) i = i.ParentItem; return i.Host; }
		}

		internal void Changed() { var o = Owner; if (o != null) o.LayoutChanged(); }

		public void BeginInit() { }
		public void EndInit() { Changed(); }

		protected bool MaxFixed(bool vert)
		{
			int m = vert ? MaxSize.Height : MaxSize.Width, s = vert ? Size.Height : Size.Width;
			return m > 0 && m <= s;
		}

		internal virtual bool Fixed(bool vert) { return MaxFixed(vert); }
		internal virtual int PreferredHeight { get { return 26; } }
		internal abstract void Place(Control parent, Rectangle r);
		internal abstract void HideViews();

		internal static void Attach(Control parent, Control c)
		{
			if (c.Parent != parent) parent.Controls.Add(c);
		}
	}

	public class LayoutControlItem : BaseLayoutItem
	{
		Control control;
		Label caption;
		int? textToControlDistance;
		Locations textLocation = Locations.Default;

		public Control Control
		{
			get { return control; }
			set { control = value; Changed(); }
		}
		public Locations TextLocation { get { return textLocation; } set { textLocation = value; Changed(); } }
		public int TextToControlDistance { get { return textToControlDistance ?? 5; } set { textToControlDistance = value; Changed(); } }

		internal int AlignedTextWidth;
		internal bool CaptionLeft { get { return TextVisible && Text.Length > 0 && TextSize.Width > 0 && (TextLocation == Locations.Left || TextLocation == Locations.Default); } }
		internal int CaptionWidth { get { return TextRenderer.MeasureText(Text, caption?.Font ?? System.Windows.Forms.Control.DefaultFont).Width + 4; } }

		bool TextOnTop { get { return TextLocation == Locations.Top || TextLocation == Locations.Bottom; } }

		internal override bool Fixed(bool vert)
		{
			if (MaxFixed(vert)) return true;
			return vert && Size.Height - (TextOnTop && TextVisible ? 20 : 0) <= 30;
		}

		internal override int PreferredHeight { get { return Math.Max(control != null ? control.Height + 4 : 24, 24) + (TextOnTop ? 20 : 0); } }

		internal override void Place(Control parent, Rectangle r)
		{
			r.Inflate(-2, -2);
			Rectangle cr = r;
			if (TextVisible && Text.Length > 0)
			{
				if (caption == null) caption = new Label { AutoSize = false, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
				caption.Text = Text;
				Attach(parent, caption);
				caption.Visible = true;
				int d = TextToControlDistance, lh = Math.Min(r.Height, caption.Font.Height + 4);
				int tw = TextSize.Width > 0 ? Math.Max(TextSize.Width, Math.Min(AlignedTextWidth, r.Width / 2)) : TextRenderer.MeasureText(Text, caption.Font).Width + 2;
				var loc = TextLocation;
				if (loc == Locations.Top) { caption.Bounds = new Rectangle(r.X, r.Y, r.Width, lh); cr = Rectangle.FromLTRB(r.Left, r.Y + lh + Math.Min(d, 2), r.Right, r.Bottom); }
				else if (loc == Locations.Bottom) { caption.Bounds = new Rectangle(r.X, r.Bottom - lh, r.Width, lh); cr = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom - lh - Math.Min(d, 2)); }
				else if (loc == Locations.Right) { caption.Bounds = new Rectangle(r.Right - tw, r.Y, tw, Math.Min(r.Height, 20)); cr = Rectangle.FromLTRB(r.Left, r.Top, r.Right - tw - d, r.Bottom); }
				else { caption.Bounds = new Rectangle(r.X, r.Y, tw, Math.Min(r.Height, 20)); cr = Rectangle.FromLTRB(r.Left + tw + d, r.Top, r.Right, r.Bottom); }
			}
			else if (caption != null) caption.Visible = false;
			if (control == null) return;
			Attach(parent, control);
			control.Bounds = new Rectangle(cr.X, cr.Y, Math.Max(cr.Width, 1), Math.Max(cr.Height, 1));
			control.Visible = true;
		}

		internal override void HideViews()
		{
			if (caption != null) caption.Visible = false;
			if (control != null) control.Visible = false;
		}
	}

	public class SimpleLabelItem : BaseLayoutItem
	{
		Label label;
		public bool AllowHtmlStringInCaption { get; set; }
		internal override bool Fixed(bool vert) { return MaxFixed(vert) || vert; }

		internal override void Place(Control parent, Rectangle r)
		{
			if (label == null) label = new Label { AutoSize = false, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
			string t = Text;
			bool bold = false;
			// With AllowHtmlStringInCaption set, this stub strips every tag and makes the whole
			// label bold if any <b> tag appears, while DevExpress renders each tag, such as bold,
			// italic or color, on its own run of text.
			if (AllowHtmlStringInCaption)
			{
				bold = Regex.IsMatch(t, "<b>", RegexOptions.IgnoreCase);
				t = Regex.Replace(t, "<[^>]*>", "");
			}
			label.Text = t;
			if (bold != label.Font.Bold) label.Font = new Font(label.Font, bold ? FontStyle.Bold : FontStyle.Regular);
			Attach(parent, label);
			r.Inflate(-2, -2);
			label.Bounds = r;
			label.Visible = true;
		}

		internal override void HideViews() { if (label != null) label.Visible = false; }
	}

	public class EmptySpaceItem : BaseLayoutItem
	{
		internal override void Place(Control parent, Rectangle r) { }
		internal override void HideViews() { }
	}

	// A bar that, dragged, moves the edge between the items on its two sides.
	public class SplitterItem : BaseLayoutItem
	{
		Panel bar;
		Point start;

		bool Horizontal { get { return Size.Width > Size.Height; } }
		internal override bool Fixed(bool vert) { return vert == Horizontal; }

		internal override void Place(Control parent, Rectangle r)
		{
			if (bar == null)
			{
				bar = new Panel();
				bar.MouseDown += (s, e) => start = Control.MousePosition;
				bar.MouseUp += (s, e) => { var p = Control.MousePosition; Move(Horizontal ? p.Y - start.Y : p.X - start.X); };
			}
			bar.Cursor = Horizontal ? Cursors.HSplit : Cursors.VSplit;
			Attach(parent, bar);
			bar.Bounds = r;
			bar.Visible = true;
		}

		internal override void HideViews() { if (bar != null) bar.Visible = false; }

		void Move(int d)
		{
			var group = ParentItem as LayoutControlGroup;
			if (group == null || d == 0) return;
			bool h = Horizontal;
			Func<BaseLayoutItem, int> lo = i => h ? i.Location.Y : i.Location.X, len = i => h ? i.Size.Height : i.Size.Width;
			var before = group.Items.Where(i => i != this && lo(i) + len(i) == lo(this)).ToList();
			var after = group.Items.Where(i => i != this && lo(i) == lo(this) + len(this)).ToList();
			if (before.Count > 0) d = Math.Max(d, 20 - before.Min(len));
			if (after.Count > 0) d = Math.Min(d, after.Min(len) - 20);
			Func<Point, Point> shift = p => h ? new Point(p.X, p.Y + d) : new Point(p.X + d, p.Y);
			Func<Size, int, Size> grow = (z, k) => h ? new Size(z.Width, z.Height + k) : new Size(z.Width + k, z.Height);
			foreach (var i in before) i.Size = grow(i.Size, d);
			foreach (var i in after) { i.Location = shift(i.Location); i.Size = grow(i.Size, -d); }
			Location = shift(Location);
			Changed();
		}
	}

	public class LayoutControlGroup : BaseLayoutItem
	{
		bool groupBordersVisible = true;
		Utils.Padding? padding;
		DefaultBoolean? indents;
		Control view;

		public LayoutControlGroup()
		{
			Items = new LayoutItemCollection(this);
			OptionsItemText = new OptionsItemText();
		}

		public LayoutItemCollection Items { get; }
		public OptionsItemText OptionsItemText { get; }
		public DefaultBoolean EnableIndentsWithoutBorders { get { return indents ?? DefaultBoolean.Default; } set { indents = value; Changed(); } }
		/// <summary>
		/// ExpandButtonVisible and AllowDrawBackground are stored but never read in this stub,
		/// unlike DevExpress, which shows an expand button and draws the group background according
		/// to them.
		/// </summary>
		public bool ExpandButtonVisible { get; set; }
		public bool AllowDrawBackground { get; set; } = true;
		public bool GroupBordersVisible { get { return groupBordersVisible; } set { groupBordersVisible = value; Changed(); } }
		public Utils.Padding Padding { get { return padding ?? default(Utils.Padding); } set { padding = value; Changed(); } }

		internal TabPage TabPage
		{
			get { if (!(view is TabPage)) { view?.Dispose(); view = new TabPage { UseVisualStyleBackColor = true }; } return (TabPage)view; }
		}

		internal override bool Fixed(bool vert)
		{
			return MaxFixed(vert) || (Items.Any(i => i.Shown) && !Arranger.Stretchable(Items, vert));
		}

		internal override int PreferredHeight { get { return Items.Where(i => i.Shown).Sum(i => i.Size.IsEmpty ? i.PreferredHeight : 0) + 30; } }

		internal Rectangle Inner(Rectangle r)
		{
			int def = Host != null || !groupBordersVisible ? (EnableIndentsWithoutBorders == DefaultBoolean.True || Host != null ? 8 : 0) : 4;
			var p = padding ?? new Utils.Padding(def, def, def, def);
			return Rectangle.FromLTRB(r.Left + p.Left, r.Top + p.Top, Math.Max(r.Left + p.Left, r.Right - p.Right), Math.Max(r.Top + p.Top, r.Bottom - p.Bottom));
		}

		internal override void Place(Control parent, Rectangle r)
		{
			if (Host != null) { Arranger.Arrange(Items, Host, Inner(r)); return; }
			if (ParentItem is TabbedControlGroup) { Arranger.Arrange(Items, TabPage, Inner(new Rectangle(Point.Empty, r.Size))); return; }
			bool box = groupBordersVisible;
			if (view == null || (view is GroupBox) != box)
			{
				view?.Dispose();
				view = box ? (Control)new GroupBox() : new Panel();
			}
			view.Text = TextVisible ? Text : "";
			Attach(parent, view);
			view.Bounds = r;
			view.Visible = true;
			var inner = new Rectangle(Point.Empty, r.Size);
			if (box) inner = Rectangle.FromLTRB(3, TextVisible && Text.Length > 0 ? view.Font.Height + 4 : 8, r.Width - 3, r.Height - 3);
			Arranger.Arrange(Items, view, Inner(inner));
		}

		internal override void HideViews()
		{
			if (view != null && !(view is TabPage)) view.Visible = false;
			foreach (var i in Items) i.HideViews();
		}
	}

	public class TabbedControlGroup : BaseLayoutItem
	{
		TabControl tabs;
		LayoutControlGroup selected;
		int pendingIndex = -1;
		bool syncing;

		public TabbedControlGroup() { TabPages = new LayoutItemCollection(this); }

		public LayoutItemCollection TabPages { get; }

		public LayoutControlGroup SelectedTabPage
		{
			get
			{
				if (selected == null && pendingIndex >= 0 && pendingIndex < TabPages.Count) selected = TabPages[pendingIndex] as LayoutControlGroup;
				return selected;
			}
			set { selected = value; pendingIndex = -1; ShowSelected(); }
		}

		public int SelectedTabPageIndex
		{
			get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); }
			set { selected = null; pendingIndex = value; ShowSelected(); }
		}

		void ShowSelected()
		{
			var s = SelectedTabPage;
			if (tabs == null || s == null || !tabs.TabPages.Contains(s.TabPage)) return;
			syncing = true;
			tabs.SelectedTab = s.TabPage;
			syncing = false;
		}

		internal override bool Fixed(bool vert)
		{
			var shown = TabPages.Where(i => i.Shown).ToList();
			return MaxFixed(vert) || (shown.Count > 0 && shown.All(i => i.Fixed(vert)));
		}

		internal override void Place(Control parent, Rectangle r)
		{
			if (tabs == null)
			{
				tabs = new TabControl();
				tabs.SelectedIndexChanged += (s, e) =>
				{
					if (syncing) return;
					var p = TabPages.OfType<LayoutControlGroup>().FirstOrDefault(g => g.TabPage == tabs.SelectedTab);
					if (p != null) { selected = p; pendingIndex = -1; }
				};
			}
			Attach(parent, tabs);
			tabs.Bounds = r;
			tabs.Visible = true;
			var pages = TabPages.OfType<LayoutControlGroup>().ToList();
			var shown = pages.Where(p => p.Shown).ToList();
			foreach (var p in pages) p.TabPage.Text = p.Text;
			syncing = true;
			if (!tabs.TabPages.Cast<TabPage>().SequenceEqual(shown.Select(p => p.TabPage)))
			{
				tabs.TabPages.Clear();
				foreach (var p in shown) tabs.TabPages.Add(p.TabPage);
			}
			syncing = false;
			foreach (var p in pages.Where(p => !p.Shown)) p.HideViews();
			var s = SelectedTabPage;
			if (s == null || !s.Shown) { selected = shown.FirstOrDefault(); pendingIndex = -1; }
			ShowSelected();
			var area = tabs.DisplayRectangle;
			foreach (var p in shown) p.Place(p.TabPage, new Rectangle(0, 0, area.Width, area.Height));
		}

		internal override void HideViews()
		{
			if (tabs != null) tabs.Visible = false;
			foreach (var i in TabPages) i.HideViews();
		}
	}

	static class Arranger
	{
		// Design rectangles of the shown items: items without a size are stacked below the others; the space of
		// hidden items goes to their neighbours.
		static Dictionary<BaseLayoutItem, Rectangle> Rects(IList<BaseLayoutItem> items, int areaWidth, bool hide)
		{
			var shown = items.Where(i => i.Shown).ToList();
			var rects = new Dictionary<BaseLayoutItem, Rectangle>();
			foreach (var i in shown) if (!i.Size.IsEmpty) rects[i] = new Rectangle(i.Location, i.Size);
			int bottom = rects.Count > 0 ? rects.Values.Max(r => r.Bottom) : 0;
			int width = rects.Count > 0 ? rects.Values.Max(r => r.Right) : Math.Max(areaWidth, 1);
			foreach (var i in shown.Where(i => i.Size.IsEmpty)) { int h = i.PreferredHeight; rects[i] = new Rectangle(0, bottom, width, h); bottom += h; }
			foreach (var h in items.Where(i => !i.Shown))
			{
				if (hide) h.HideViews();
				if (!h.Size.IsEmpty) Absorb(new Rectangle(h.Location, h.Size), shown, rects);
			}
			return shown.ToDictionary(i => i, i => rects[i]);
		}

		internal static bool Stretchable(IList<BaseLayoutItem> items, bool vert) { return Segments(Rects(items, 0, false), vert).Item3.Any(b => b); }

		internal static Size MinExtent(IList<BaseLayoutItem> items)
		{
			var rects = Rects(items, 0, false);
			Func<bool, int> min = v => { var s = Segments(rects, v); return (int)Enumerable.Range(0, s.Item2.Length).Sum(k => s.Item3[k] ? s.Item2[k] * 0.4 : s.Item2[k]); };
			return new Size(min(false), min(true));
		}

		internal static void Arrange(IList<BaseLayoutItem> items, Control container, Rectangle area)
		{
			var rects = Rects(items, area.Width, true);
			var left = rects.Keys.OfType<LayoutControlItem>().Where(i => i.CaptionLeft).ToList();
			int cw = left.Count > 0 ? left.Max(i => i.CaptionWidth) : 0;
			foreach (var i in left) i.AlignedTextWidth = cw;
			var mx = Map(rects, false, area.Width);
			var my = Map(rects, true, area.Height);
			foreach (var p in rects)
			{
				var r = p.Value;
				int x = mx(r.Left), y = my(r.Top);
				p.Key.Place(container, new Rectangle(area.X + x, area.Y + y, Math.Max(mx(r.Right) - x, 0), Math.Max(my(r.Bottom) - y, 0)));
			}
		}

		// The visible neighbours of a hidden item take over its space (below, above, right, left: the first side that has any).
		static void Absorb(Rectangle h, List<BaseLayoutItem> shown, Dictionary<BaseLayoutItem, Rectangle> rects)
		{
			Func<Rectangle, bool>[] sides =
			{
				r => r.Top == h.Bottom && r.Left >= h.Left && r.Right <= h.Right,
				r => r.Bottom == h.Top && r.Left >= h.Left && r.Right <= h.Right,
				r => r.Left == h.Right && r.Top >= h.Top && r.Bottom <= h.Bottom,
				r => r.Right == h.Left && r.Top >= h.Top && r.Bottom <= h.Bottom,
			};
			for (int s = 0; s < sides.Length; s++)
			{
				var n = shown.Where(i => sides[s](rects[i])).ToList();
				if (n.Count == 0) continue;
				foreach (var i in n)
				{
					var r = rects[i];
					rects[i] = s == 0 ? Rectangle.FromLTRB(r.Left, h.Top, r.Right, r.Bottom) : s == 1 ? Rectangle.FromLTRB(r.Left, r.Top, r.Right, h.Bottom)
						: s == 2 ? Rectangle.FromLTRB(h.Left, r.Top, r.Right, r.Bottom) : Rectangle.FromLTRB(r.Left, r.Top, h.Right, r.Bottom);
				}
				return;
			}
		}

		// Spans between item edges along one axis: their design lengths (0 where no item lies) and whether only
		// resizable items cover them.
		static Tuple<int[], double[], bool[]> Segments(Dictionary<BaseLayoutItem, Rectangle> rects, bool vert)
		{
			var set = new SortedSet<int> { 0 };
			foreach (var r in rects.Values) { set.Add(vert ? r.Top : r.Left); set.Add(vert ? r.Bottom : r.Right); }
			var e = set.ToArray();
			int n = e.Length - 1;
			var len = new double[n];
			var stretch = new bool[n];
			for (int s = 0; s < n; s++)
			{
				var cover = rects.Where(p => (vert ? p.Value.Top : p.Value.Left) <= e[s] && (vert ? p.Value.Bottom : p.Value.Right) >= e[s + 1]).Select(p => p.Key).ToList();
				len[s] = cover.Count == 0 ? 0 : e[s + 1] - e[s];
				stretch[s] = cover.Count > 0 && !cover.Any(i => i.Fixed(vert));
			}
			return Tuple.Create(e, len, stretch);
		}

		// Maps design coordinates to actual ones: the resizable spans share the difference between the design
		// extent and the actual one (all spans shrink alike when those cannot absorb it).
		static Func<int, int> Map(Dictionary<BaseLayoutItem, Rectangle> rects, bool vert, int actual)
		{
			var sg = Segments(rects, vert);
			int[] e = sg.Item1;
			double[] len = sg.Item2;
			int n = len.Length;
			double total = len.Sum(), flex = Enumerable.Range(0, n).Where(s => sg.Item3[s]).Sum(s => len[s]), extra = actual - total;
			for (int s = 0; s < n; s++)
			{
				if (extra >= 0 || flex >= -extra) { if (sg.Item3[s] && flex > 0) len[s] += extra * len[s] / flex; }
				else if (total > 0) len[s] = len[s] * actual / total;
			}
			var pos = new Dictionary<int, int>();
			double acc = 0;
			for (int k = 0; k <= n; k++) { pos[e[k]] = (int)Math.Round(acc); if (k < n) acc += len[k]; }
			return x => pos[x];
		}
	}
}

namespace DevExpress.XtraDataLayout
{
	using DevExpress.XtraLayout;

	public class OptionsCustomizationForm
	{
		public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
	}

	public class OptionsView
	{
		public bool UseDefaultDragAndDropRendering { get; set; }
	}

	public class DataLayoutControl : ScrollableControl, ISupportInitialize
	{
		LayoutControlGroup root;
		int init;
		bool arranging;

		public DataLayoutControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			AutoScroll = true;
			OptionsCustomizationForm = new OptionsCustomizationForm();
			OptionsView = new OptionsView();
		}

		/// <summary>
		/// DataSource is only stored and never read in this stub, whereas the DevExpress
		/// DataLayoutControl can use it to create items for the source's fields.
		/// </summary>
		public object DataSource { get; set; }
		/// <summary>
		/// AllowCustomizationMenu is never read, and this stub offers no customization menu, unlike
		/// DevExpress, whose control shows one on right-click at runtime when it is true.
		/// </summary>
		public bool AllowCustomizationMenu { get; set; } = true;
		public OptionsCustomizationForm OptionsCustomizationForm { get; }
		public OptionsView OptionsView { get; }

		public LayoutControlGroup Root
		{
			get { return root; }
			set { if (root != null) root.Host = null; root = value; if (value != null) value.Host = this; LayoutChanged(); }
		}

		public void BeginInit() { init++; }
		public void EndInit() { if (init > 0) init--; LayoutChanged(); }

		internal void LayoutChanged() { if (init == 0) PerformLayout(); }

		void Arrange()
		{
			if (arranging || init > 0 || root == null) return;
			arranging = true;
			try
			{
				var pad = root.Inner(new Rectangle(0, 0, 100, 100));
				var min = Arranger.MinExtent(root.Items) + new Size(100 - pad.Width, 100 - pad.Height);
				if (AutoScrollMinSize != min) AutoScrollMinSize = min;
				var cs = ClientSize;
				root.Place(this, new Rectangle(AutoScrollPosition, new Size(Math.Max(cs.Width, min.Width), Math.Max(cs.Height, min.Height))));
			}
			finally { arranging = false; }
		}

		protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); Arrange(); }
		protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Arrange(); }
		protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); if (Visible) Arrange(); }
	}
}
