// Stand-in for DevExpress XtraWizard: a wizard control that shows one page at a time under a header with the
// wizard title and the page texts, with Back / Next (Finish on the last page) / Cancel buttons raising
// PrevClick / NextClick / FinishClick / CancelClick; Handled and Cancel set by the handlers are honoured.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
	/// <summary>
	/// Pages are hidden child panels: the collection adds each inserted page to the control's
	/// children, and every text, caption or selection change ends in UpdateView. UpdateView shows
	/// only the selected page, turns Next into Finish on the last page and re-lays out the control
	/// unless it is inside BeginInit/EndInit. SelectedPage falls back to the first page when the
	/// stored one has been removed. Back and Next raise their events first, and move only if the
	/// handler neither set Handled nor changed the selection itself.
	/// </summary>
	public enum WizardStyle { Wizard97, WizardAero }

	public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

	public class WizardCommandButtonClickEventArgs : EventArgs
	{
		public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
		public BaseWizardPage Page { get; }
		public bool Handled { get; set; }
	}

	public class BaseWizardPage : Panel
	{
		public BaseWizardPage() { Visible = false; }

		public override string Text { get { return base.Text; } set { base.Text = value; Changed(); } }
		internal virtual string SubText { get { return ""; } }

		internal void Changed() { (Parent as WizardControl)?.UpdateView(); }
	}

	public class WizardPage : BaseWizardPage
	{
		string description = "";
		public string DescriptionText { get { return description; } set { description = value ?? ""; Changed(); } }
		internal override string SubText { get { return description; } }
	}

	public class WelcomeWizardPage : BaseWizardPage
	{
		string intro = "";
		public string IntroductionText { get { return intro; } set { intro = value ?? ""; Changed(); } }
		internal override string SubText { get { return intro; } }
	}

	public class CompletionWizardPage : BaseWizardPage
	{
		string finish = "";
		public string FinishText { get { return finish; } set { finish = value ?? ""; Changed(); } }
		internal override string SubText { get { return finish; } }
	}

	public class WizardPageCollection : Collection<BaseWizardPage>
	{
		readonly WizardControl owner;
		internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
		public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }

		protected override void InsertItem(int index, BaseWizardPage item)
		{
			base.InsertItem(index, item);
			if (item.Parent != owner) owner.Controls.Add(item);
			owner.UpdateView();
		}

		protected override void RemoveItem(int index)
		{
			var p = this[index];
			base.RemoveItem(index);
			owner.PageRemoved(p);
		}
	}

	public class WizardControl : Control, ISupportInitialize
	{
		const int TitleHeight = 40, HeaderHeight = 104, FooterHeight = 56;
		readonly Button back, next, cancel;
		BaseWizardPage selected;
		string nextText = "&Next >", prevText = "< &Back", cancelText = "Cancel", finishText = "&Finish";
		int init;

		public WizardControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			Pages = new WizardPageCollection(this);
			back = NewButton("buttonBack", (s, e) => Prev());
			next = NewButton("buttonNext", (s, e) => Next());
			cancel = NewButton("buttonCancel", (s, e) => Cancel());
			UpdateView();
		}

		Button NewButton(string name, EventHandler click)
		{
			var b = new Button { Name = name, Size = new Size(80, 25), TabIndex = 1000 + Controls.Count };
			b.Click += click;
			Controls.Add(b);
			return b;
		}

		public WizardPageCollection Pages { get; }
		/// <summary>
		/// The style is only stored: layout and painting never read it, so both values give the
		/// same look in this stub, unlike DevExpress, where WizardAero draws the wizard in a
		/// different style.
		/// </summary>
		public WizardStyle WizardStyle { get; set; } = WizardStyle.Wizard97;
		public string NextText { get { return nextText; } set { nextText = value; UpdateView(); } }
		public string PreviousText { get { return prevText; } set { prevText = value; UpdateView(); } }
		public string CancelText { get { return cancelText; } set { cancelText = value; UpdateView(); } }
		public string FinishText { get { return finishText; } set { finishText = value; UpdateView(); } }
		public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

		public BaseWizardPage SelectedPage
		{
			get { return selected != null && Pages.Contains(selected) ? selected : Pages.FirstOrDefault(); }
			set { if (value == null || Pages.Contains(value)) { selected = value; UpdateView(); } }
		}

		public event WizardCommandButtonClickEventHandler NextClick;
		public event WizardCommandButtonClickEventHandler PrevClick;
		public event CancelEventHandler CancelClick;
		public event CancelEventHandler FinishClick;

		public void BeginInit() { init++; }
		public void EndInit() { if (init > 0) init--; UpdateView(); }

		bool OnLastPage { get { var p = SelectedPage; return p != null && Pages.IndexOf(p) == Pages.Count - 1; } }

		void Next()
		{
			if (OnLastPage) { Finish(); return; }
			var page = SelectedPage;
			var e = new WizardCommandButtonClickEventArgs(page);
			NextClick?.Invoke(this, e);
			if (!e.Handled && SelectedPage == page && page != null) SelectedPage = Pages[Pages.IndexOf(page) + 1];
		}

		void Prev()
		{
			var page = SelectedPage;
			int i = page == null ? -1 : Pages.IndexOf(page);
			if (i <= 0) return;
			var e = new WizardCommandButtonClickEventArgs(page);
			PrevClick?.Invoke(this, e);
			if (!e.Handled && SelectedPage == page) SelectedPage = Pages[i - 1];
		}

		void Finish() { FinishClick?.Invoke(this, new CancelEventArgs()); }
		void Cancel() { CancelClick?.Invoke(this, new CancelEventArgs()); }

		internal void PageRemoved(BaseWizardPage p)
		{
			if (p.Parent == this) Controls.Remove(p);
			if (selected == p) selected = null;
			UpdateView();
		}

		internal void UpdateView()
		{
			if (cancel == null) return;
			var page = SelectedPage;
			foreach (var p in Pages) p.Visible = p == page;
			back.Text = prevText;
			back.Enabled = page != null && Pages.IndexOf(page) > 0;
			next.Text = OnLastPage ? finishText : nextText;
			next.Enabled = page != null;
			cancel.Text = cancelText;
			if (init == 0) PerformLayout();
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (cancel == null) return;
			var area = Rectangle.FromLTRB(30, HeaderHeight, Math.Max(30, Width - 30), Math.Max(HeaderHeight, Height - FooterHeight));
			foreach (var p in Pages) p.Bounds = area;
			int y = Height - FooterHeight + (FooterHeight - cancel.Height) / 2, x = Width - 12 - cancel.Width;
			cancel.Location = new Point(x, y);
			next.Location = new Point(x -= next.Width + 8, y);
			back.Location = new Point(x - back.Width - 4, y);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var g = e.Graphics;
			using (var title = new Font(Font.FontFamily, 11f))
			using (var head = new Font(Font.FontFamily, 10f, FontStyle.Bold))
			{
				TextRenderer.DrawText(g, Text, title, new Rectangle(12, 0, Width - 24, TitleHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				var page = SelectedPage;
				if (page != null)
				{
					TextRenderer.DrawText(g, page.Text, head, new Rectangle(30, TitleHeight + 6, Width - 60, head.Height + 4), ForeColor, TextFormatFlags.EndEllipsis);
					TextRenderer.DrawText(g, page.SubText, Font, new Rectangle(30, TitleHeight + head.Height + 14, Width - 60, HeaderHeight - TitleHeight - head.Height - 16), ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
				}
			}
			g.DrawLine(SystemPens.ControlDark, 0, TitleHeight, Width, TitleHeight);
			g.DrawLine(SystemPens.ControlDark, 0, Height - FooterHeight, Width, Height - FooterHeight);
		}
	}
}
