/*
 * Renders a grid column whose cell values hold HTML-style anchor tags as colored, clickable links,
 * and reports clicks through LinkClick. Each cell value is parsed into a HyperLinkCollection,
 * cached by data source row index. Its DisplayText is rebuilt whenever a link's hover or visited
 * flag changes, and CustomDrawCell paints that text. Mouse moves find the text block under the
 * pointer by laying out the cell string again, match it to a link by title, set the hover flag and
 * invalidate the cell so the next paint shows the new color. Dispose detaches every grid handler
 * that Initialize attached.
 */
namespace Solritro.Client.Win.Forms.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using DevExpress.Xpo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils.Text;
    using DevExpress.Utils.Text.Internal;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid;

    public class HyperLinkColumnHelper : IDisposable
    {
        private GridView gridView { get; set; }
        private GridColumn linkColumn { get; set; }
        /// <summary>
        /// Row handle of the link cell under the pointer; int.MinValue means no such cell.
        /// </summary>
        private int hoverRowHandle = int.MinValue;
        /// <summary>
        /// Link under the pointer, or null when the pointer is over plain text or outside the
        /// column.
        /// </summary>
        private HyperLinkColumnHelper.HyperLinkBlock hoverLinkBlock = null;
        /// <summary>
        /// Parsed links per data source row index; the hover and visited flags live in these
        /// objects, so clearing or replacing an entry resets them.
        /// </summary>
        private Dictionary<int, HyperLinkColumnHelper.HyperLinkCollection> Links;

        /// <summary>
        /// Raised on a left mouse-up over a link, with the row handle, the href value and the link
        /// title.
        /// </summary>
        public event EventHandler<ClickEventArgs> LinkClick;

        // Constructor
        public HyperLinkColumnHelper(GridView grid, GridColumn column)
            : this(grid, column, null) { }
        // Constructor
        public HyperLinkColumnHelper(GridView grid, GridColumn column, EventHandler<ClickEventArgs> clickEvent)
        {
            Initialize(grid, column, clickEvent);
        }
        // Initialize Event Handles.
        private void Initialize(GridView grid, GridColumn column, EventHandler<ClickEventArgs> clickEvent)
        {
            this.gridView = grid;
            this.linkColumn = column;

            // Every handler attached here is detached in Dispose; adding one here means adding its
            // removal there too.
            gridView.MouseMove += new MouseEventHandler(gridView_MouseMove);
            gridView.MouseLeave += new EventHandler(gridView_MouseLeave);
            gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            gridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
            gridView.MouseUp += new MouseEventHandler(gridView_MouseUp);
            gridView.RowCountChanged += new EventHandler(gridView_RowCountChanged);

            if (clickEvent != null)
                LinkClick += clickEvent;

            // Edit is turned off so a click on the column stays with the MouseUp handler instead
            // of opening an in-place editor over the cell.
            linkColumn.OptionsColumn.AllowEdit = false;
            this.Links = new Dictionary<int, HyperLinkCollection>();
        }

        /// <summary>
        /// Sets the plain text the grid shows for the column, for example when the cell is not
        /// custom drawn.
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == linkColumn)
            {
                try
                {
                    // The lazy pattern removes each tag on its own, so '<a href="x">Doc</a> here'
                    // becomes "Doc here"; a null value throws here, and the catch leaves the
                    // display text unchanged.
                    e.DisplayText = Regex.Replace(e.Value.ToString(), "<.*?>", string.Empty);
                }
                catch { }
            }
        }

        /// <summary>
        /// A change in row count can shift data source indexes, so the whole cache is dropped and
        /// every link is parsed anew with its flags reset.
        /// </summary>
        private void gridView_RowCountChanged(object sender, EventArgs e)
        {
            if (this.Links != null)
            {
                this.Links.Clear();
            }
        }

        // Draw Result.
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != linkColumn)
                    return;

                // The text carries color and underline tags from the row's cached
                // HyperLinkCollection.
                string txt = GetHTMLText(e.RowHandle);
                // The drawing area is inset by one pixel on each side of the cell bounds.
                Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                StringInfo info = StringPainter.Default.Calculate(
                    e.Graphics,
                    linkColumn.AppearanceCell,
                    txt,
                    rect
                );

                using (var cache = new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics))
                    StringPainter.Default.DrawString(cache, info);
                // Handled stops the grid's default drawing; if anything above throws, it stays
                // false and the grid draws the cell itself.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        // Mouse Leave
        private void gridView_MouseLeave(object sender, EventArgs e)
        {
            // The field is cleared before the flag changes, because setting MouseHover rebuilds
            // the row's DisplayText through the Updated event.
            var lastLink = hoverLinkBlock;
            hoverLinkBlock = null;
            if (lastLink != null)
                lastLink.MouseHover = false;

            // The last hovered cell is repainted so its link loses the hover color and underline.
            var lastRow = hoverRowHandle;
            hoverRowHandle = int.MinValue;
            if (lastRow != int.MinValue)
                gridView.InvalidateRowCell(lastRow, linkColumn);
        }

        // Mouse Move
        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Any earlier hover is cleared first, so at most one link is ever marked as hovered.
            if (hoverLinkBlock != null)
            {
                var lastLink = hoverLinkBlock;
                hoverLinkBlock = null;
                lastLink.MouseHover = false;
            }

            if (hoverRowHandle != int.MinValue)
            {
                var lastRow = hoverRowHandle;
                hoverRowHandle = int.MinValue;
                gridView.InvalidateRowCell(lastRow, linkColumn);
            }

            // From here, hover state is set again only when the pointer is over a cell of the link
            // column.
            GridHitInfo info = gridView.CalcHitInfo(e.Location);

            if (info.InRowCell && info.Column == linkColumn)
            {
                // The row counts as hovered even when the pointer is over plain text, but the hand
                // cursor below also needs a link.
                hoverRowHandle = info.RowHandle;
                hoverLinkBlock = this.GetLink(info);
                if (hoverLinkBlock != null)
                    hoverLinkBlock.MouseHover = true;

                gridView.InvalidateRowCell(hoverRowHandle, linkColumn);
            }

            // The setter changes the control cursor only when the value differs, so moves within
            // the same state leave the cursor as it is.
            CursorIsHandIcon = hoverRowHandle != int.MinValue && hoverLinkBlock != null;
        }

        bool _cursorIsHandIcon = false;
        private bool CursorIsHandIcon
        {
            get
            {
                return _cursorIsHandIcon;
            }

            set
            {
                if (_cursorIsHandIcon != value)
                {
                    _cursorIsHandIcon = value;
                    gridView.GridControl.Cursor = value ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        private void gridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Acts only on the left button, and only while a link is hovered, so it relies on a
            // MouseMove having run first.
            if (hoverRowHandle != int.MinValue && hoverLinkBlock != null && e.Button == MouseButtons.Left)
            {
                // Setting Visited rebuilds DisplayText; while the pointer stays on the link, the
                // hover color still takes precedence.
                hoverLinkBlock.Visited = true;
                if (LinkClick != null)
                {
                    LinkClick(this,
                        new ClickEventArgs()
                        {
                            RowHandle = hoverRowHandle,
                            Link = hoverLinkBlock.Reference,
                            Title = hoverLinkBlock.Title
                        });
                }

                // Repaints the cell so the new visited state shows.
                gridView.InvalidateRowCell(hoverRowHandle, linkColumn);
            }
        }

        /// <summary>
        /// Returns rendered variable from the template.
        /// </summary>
        private string GetHTMLText(int rowHandle)
        {
            return GetHyperLinks(rowHandle).DisplayText;
        }

        private string GetSimpleText(int rowHandle)
        {
            return GetHyperLinks(rowHandle).SimpleText;
        }

        /// <summary>
        /// Returns the first link in the row whose title equals the text of the block under the
        /// pointer, or null if there is none or the lookup throws.
        /// </summary>
        private HyperLinkColumnHelper.HyperLinkBlock GetLink(GridHitInfo info)
        {

            try
            {
                string text = GetBlockText(info);
                var links = GetHyperLinks(info.RowHandle);
                if (!text.Equals(string.Empty))
                {
                    foreach (var item in links.Links)
                    {
                        if (item.Title == text)
                            return item;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Lays out the row's tagged text for the whole cell rectangle and returns the text of the
        /// first block whose bounds contain the hit point, or an empty string.
        /// </summary>
        private string GetBlockText(GridHitInfo info)
        {
            string txt = GetHTMLText(info.RowHandle);
            List<StringBlock> blocks;
            List<Rectangle> blocksBounds;
            using (var g = gridView.GridControl.CreateGraphics())
            {
                var rect = gridView.GetCellRect(info.RowHandle, linkColumn);
                var cell = linkColumn.AppearanceCell;
                var stringInfo = StringPainter.Default.Calculate(
                    g,
                    cell,
                    txt,
                    rect
                );

                blocks = stringInfo.Blocks;
                blocksBounds = stringInfo.BlocksBounds;
                for (int i = 0; i < blocksBounds.Count; i++)
                {
                    if (blocksBounds[i].Contains(info.HitPoint))
                    {
                        return blocks[i].Text;
                    }
                }
            }

            return string.Empty;
        }

        private HyperLinkColumnHelper.HyperLinkCollection GetHyperLinks(int rowHandle)
        {
            // Keyed by data source index rather than row handle, so a cached entry stays with its
            // record when sorting changes the handles.
            int id = gridView.GetDataSourceRowIndex(rowHandle);
            // A null value gives an empty text; a changed value is parsed anew.
            string text = Convert.ToString(gridView.GetRowCellValue(rowHandle, linkColumn));
            if (!Links.ContainsKey(id) || Links[id].Source != text)
                Links[id] = new HyperLinkCollection(text);
            return Links[id];
        }

        #region IDisposable Members

        /// <summary>
        /// Once gridView is null, a second call does nothing; handlers already subscribed to
        /// LinkClick stay attached.
        /// </summary>
        public void Dispose()
        {
            if (gridView != null)
            {
                // A new delegate for the same instance method compares equal to the one added, so
                // -= removes the original subscription.
                gridView.MouseMove -= new MouseEventHandler(gridView_MouseMove);
                gridView.MouseLeave -= new EventHandler(gridView_MouseLeave);
                gridView.CustomDrawCell -= new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
                gridView.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
                gridView.MouseUp -= new MouseEventHandler(gridView_MouseUp);
                gridView.RowCountChanged -= new EventHandler(gridView_RowCountChanged);
                gridView = null;
                linkColumn = null;
            }
        }

        #endregion

        // Inner HyperLink Block
        private class HyperLinkBlock
        {
            internal string SourceText { get; private set; }
            public string Reference { get; private set; }
            public string Title { get; private set; }

            /// <summary>
            /// Group 1 of the match is the href value and group 2 the text between the tags.
            /// </summary>
            public HyperLinkBlock(System.Text.RegularExpressions.Match match)
            {
                SourceText = match.Value;
                Reference = match.Groups[1].Value;
                Title = match.Groups[2].Value;
                Visited = false;
                MouseHover = false;
            }

            private bool _MouseHover;
            private bool _Visited;

            // Raised when the hover or visited state changes
            public event EventHandler Updated;

            public bool MouseHover
            {
                get
                {
                    return _MouseHover;
                }

                set
                {
                    if (_MouseHover != value)
                    {
                        _MouseHover = value;
                        OnPropertyUpdated();
                    }
                }
            }
            public bool Visited
            {
                get
                {
                    return _Visited;
                }

                set
                {
                    if (_Visited != value)
                    {
                        _Visited = value;
                        OnPropertyUpdated();
                    }
                }
            }

            /// <summary>
            /// Called only when a setter actually changes its value.
            /// </summary>
            protected void OnPropertyUpdated()
            {
                if (Updated != null)
                {
                    Updated(this, new EventArgs());
                }
            }
        }

        // HyperLink Collection class.
        private class HyperLinkCollection
        {
            //Regex
            private static readonly string Pattern = @"\<a href=\""(.*?)\""\>(.*?)\</a\>";

            public HyperLinkColumnHelper.HyperLinkBlock[] Links { get; private set; }
            public string[] Names { get; private set; }
            public object[] Blocks { get; private set; }
            public string Text { get; private set; }
            public string Source { get; private set; }

            private string Template { get; set; }

            public string DisplayText { get; private set; }
            public string SimpleText { get; private set; }

            /// <summary>
            /// Example: 'Open {x} &lt;a href="a.txt"&gt;File&lt;/a&gt;' gives Template "Open {{x}}
            /// {0}", Text "Open {x} File", and DisplayText "Open {x}
            /// &lt;color=Blue&gt;File&lt;/color&gt;".
            /// </summary>
            public HyperLinkCollection(string text)
            {
                Source = text;
                // Braces of the text are doubled, so only the link placeholders are format items.
                Template = text.Replace("{", "{{").Replace("}", "}}");
                Links = ParseLinks(text);
                var names = new List<string>();
                for (int i = 0; i < Links.Length; i++)
                {
                    // The anchor's own braces are doubled as well, so its text matches the copy
                    // that is already in the escaped template.
                    Template = Template.Replace(Links[i].SourceText.Replace("{", "{{").Replace("}", "}}"), string.Format("{{{0}}}", i));
                    names.Add(Links[i].Title);
                    // Each hover or visited change on a link regenerates DisplayText and
                    // SimpleText for the whole cell.
                    Links[i].Updated += (sender, e) => { UpdateDisplayText(); };
                }

                Names = names.ToArray();
                Text = string.Format(Template, Names);
                // Splits the template into literal strings and link objects, in order.
                Blocks = GetBlocks(Template, Links);
                UpdateDisplayText();
            }

            //Return text when need display
            public override string ToString()
            {
                return Text;
            }

            /// <summary>
            /// Hover gives red and underlined text, visited without hover gives BlueViolet, and
            /// otherwise the link is blue; plain text between links stays as it is in the template.
            /// </summary>
            private void UpdateDisplayText()
            {
                var display = new List<string>();
                var simple = new List<string>();
                foreach (var item in Links)
                {
                    string color;
                    if (item.MouseHover)
                    {
                        color = "Red";
                    }
                    else if (item.Visited)
                    {
                        color = "BlueViolet";
                    }
                    else
                    {
                        color = "Blue";
                    }

                    string template;

                    if (item.MouseHover)
                    {
                        template = "<u><color={1}>{0}</color></u>";
                    }
                    else
                    {
                        template = "<color={1}>{0}</color>";
                    }

                    display.Add(string.Format(template, item.Title, color));
                    simple.Add(item.Title);
                }

                // Format removes the brace doubling, so literal braces come back single in both
                // strings.
                DisplayText = string.Format(Template, display.ToArray());
                SimpleText = string.Format(Template, simple.ToArray());

            }


            /// <summary>
            /// Placeholder matches are paired with links by position, not by the number inside the
            /// braces; literal pieces keep their doubled braces.
            /// </summary>
            static object[] GetBlocks(string text, HyperLinkColumnHelper.HyperLinkBlock[] links)
            {

                int i = 0, p = 0;
                // A placeholder follows an even number of braces; the others are doubled text.
                var match = Regex.Match(text, @"(?<=(?:^|[^{])(?:\{\{)*)\{[0-9]*\}", RegexOptions.IgnoreCase);

                var result = new List<object>();

                while (match.Success)
                {
                    // Adds the literal text before the placeholder, which is empty when two
                    // placeholders are adjacent or the template starts with one.
                    result.Add(text.Substring(i, match.Index - i));
                    result.Add(links[p]);

                    i = match.Index + match.Length;
                    p++;

                    match = match.NextMatch();
                }

                // Adds the text after the last placeholder, if there is any.
                if (i < text.Length)
                    result.Add(text.Substring(i));
                return result.ToArray();
            }

            static HyperLinkColumnHelper.HyperLinkBlock[] ParseLinks(string text)
            {
                var list = new List<HyperLinkColumnHelper.HyperLinkBlock>();

                // Matching is case-insensitive and lazy, so each anchor ends at its first closing
                // tag and anchors are found in text order.
                for (var match = Regex.Match(text, Pattern, RegexOptions.IgnoreCase); match.Success; match = match.NextMatch())
                {
                    list.Add(new HyperLinkColumnHelper.HyperLinkBlock(match));
                }

                return list.ToArray();
            }
        }

        // For EventArgs
        public class ClickEventArgs : EventArgs
        {
            /// <summary>
            /// Row handle taken at the time of the click, not a data source index.
            /// </summary>
            public int RowHandle { get; set; }
            public string Link { get; set; }
            public string Title { get; set; }
        }
    }
}
