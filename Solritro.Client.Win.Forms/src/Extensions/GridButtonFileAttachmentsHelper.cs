/*
 * Draws a DevExpress GridView column whose cell text lists attachments as "id:name" pairs joined
 * by '|', showing each as a 16-pixel file icon, and raises AttachmentClick when an icon is
 * left-clicked. The constructor sets up the column and subscribes to the view's CustomDrawCell,
 * MouseMove and MouseUp events. Each handler parses the cell text into a new AttachmentCollection.
 * The mouse handlers turn the pointer's x into an icon index with CalculateFileIndex and
 * CalculateOffset. MouseMove drives the hand cursor and caption tooltip, while MouseUp holds
 * InMouseUpEvent set for the length of a click so moves seen meanwhile reset both. Dispose
 * detaches the three handlers and releases the tooltip controller.
 */
namespace Solritro.Client.Win.Forms.Extensions
{
    public class GridButtonFileAttachmentsHelper : System.IDisposable
    {
        /// <summary>
        /// Written into the column's Tag by the constructor to mark it as this helper's column.
        /// </summary>
        public const string COLUMN_TAG = "ACTIONS";
        private DevExpress.XtraGrid.Views.Grid.GridView _gridview;
        private DevExpress.XtraGrid.Columns.GridColumn _colData;
        private DevExpress.Utils.ToolTipController _tooltips = new DevExpress.Utils.ToolTipController();

        private bool _cursorIsHandIcon;
        private bool _tooltipIsVisible;
        /// <summary>
        /// Holds the column's icon start as last computed by CalculateFileIndex, in the same
        /// coordinates as mouse positions.
        /// </summary>
        private int xImageColOffset;

        public event System.EventHandler<AttachmentClickEventArgs> AttachmentClick;

        public GridButtonFileAttachmentsHelper(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraGrid.Columns.GridColumn colData)
            : this(gridview, colData, 5) { }

        /// <summary>
        /// maxFiles only sizes the column, at 16 pixels per icon; the two-argument overload passes
        /// 5, giving an 80-pixel column. More attachments than fit are cut off by DrawIcon.
        /// </summary>
        public GridButtonFileAttachmentsHelper(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraGrid.Columns.GridColumn colData, int maxFiles)
        {
            _gridview = gridview;
            _colData = colData;

            // The cell holds an object value read back as text through ToString below, so null and
            // DBNull both parse as an empty list.
            _colData.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            _colData.OptionsColumn.AllowFocus = true;
            // Editing and focus-driven editing are off, so a click reaches MouseUp as a plain hit
            // rather than opening an editor.
            _colData.OptionsColumn.AllowEdit = false;
            _colData.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _colData.OptionsColumn.AllowIncrementalSearch = false;
            _colData.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            _colData.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _colData.OptionsFilter.AllowAutoFilter = false;
            _colData.OptionsColumn.ReadOnly = true;

            _colData.OptionsColumn.FixedWidth = true;
            _colData.ToolTip = "";
            _colData.Width = maxFiles * 16;

            _colData.Tag = COLUMN_TAG;

            _gridview.MouseMove += _gridview_MouseMove;
            _gridview.MouseUp += _gridview_MouseUp;
            _gridview.CustomDrawCell += _gridview_CustomDrawCell;

            // 16-pixel icons need at least 18 pixels of row height; a taller row is left as is and
            // DrawIcon centres the icons vertically.
            if (_gridview.RowHeight < 18)
                _gridview.RowHeight = 18;

            InMouseUpEvent = false;
        }

        /// <summary>
        /// Maps null and DBNull to "", because AttachmentCollection reads Length and would fail on
        /// null.
        /// </summary>
        string ToString(object value)
        {
            if ((null != value) && (value != System.DBNull.Value))
                return value.ToString();
            return "";
        }

        /// <summary>
        /// True only while MouseUp is running. While it is set, MouseMove forces the arrow cursor
        /// and hides the tip.
        /// </summary>
        private bool InMouseUpEvent { get; set; }

        /// <summary>
        /// Handled is set for every cell of this column, including empty ones, so the grid never
        /// draws its own text there. A cell with no value is left blank.
        /// </summary>
        private void _gridview_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column == _colData)
                {
                    if (e.CellValue != null && e.CellValue != System.DBNull.Value)
                    {
                        AttachmentCollection collection = new AttachmentCollection(ToString(e.CellValue));
                        collection.DrawIcon(e.Graphics, e.Bounds);
                    }
                    e.Handled = true;
                }
            }

            catch (System.Exception ex)
            {
                // Drawing errors go only to the console, so one bad cell value does not break
                // painting of the rest of the grid.
                System.Console.WriteLine(ex);
            }
        }

        void _gridview_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                bool isCellCursor = false;
                string message = "";
                var hitInfo = _gridview.CalcHitInfo(e.Location);

                // Each condition must hold in turn: a column was hit, it is this column, the point
                // is inside a cell, and the row is a data row rather than a group or filter row.
                if (hitInfo.Column != null)
                    if (hitInfo.Column == _colData)
                        if (hitInfo.InRowCell)
                            if (_gridview.IsDataRow(hitInfo.RowHandle))
                            {
                                AttachmentCollection collection = new AttachmentCollection(
                                   ToString(_gridview.GetRowCellValue(hitInfo.RowHandle, _colData)));

                                if (collection.Count > 0)
                                {
                                    // A negative index means the pointer is in the cell but left
                                    // of the first icon or right of the last, so neither the
                                    // cursor nor the tip changes to the hand state.
                                    int currFileIndex = CalculateFileIndex(e.Location.X, collection.Count);

                                    if (currFileIndex >= 0)
                                    {
                                        isCellCursor = true;

                                        if (currFileIndex < collection.Count)
                                            message = collection.Items[currFileIndex].Caption;
                                        else
                                            throw new System.InvalidOperationException();
                                    }
                                }
                            }

                //показать руку когда курсор внутри клетки с кнопкой 
                if (isCellCursor && !CursorIsHandIcon && !InMouseUpEvent)
                    CursorIsHandIcon = true;
                else if (!isCellCursor && CursorIsHandIcon || InMouseUpEvent)
                    CursorIsHandIcon = false;

                //показать подсказку возле курсора мыши если он над одной из иконок
                if (isCellCursor && !InMouseUpEvent)
                    ShowTip(message, e.Location);
                else if (TipIsVisible)
                    HideTip();

            }

            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Fires only when AttachmentClick has subscribers and the left button was released. The
        /// row is found by hit test rather than by focus, so the click works without first
        /// selecting the row.
        /// </summary>
        void _gridview_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (AttachmentClick != null)
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        InMouseUpEvent = true;

                        var hitInfo = _gridview.CalcHitInfo(e.Location);

                        if (hitInfo.Column != null)
                            if (hitInfo.Column == _colData)
                                if (hitInfo.InRowCell)
                                    if (_gridview.IsDataRow(hitInfo.RowHandle))
                                    {
                                        AttachmentCollection collection = new AttachmentCollection(
                                            ToString(_gridview.GetRowCellValue(hitInfo.RowHandle, _colData)));

                                        if (collection.Count > 0)
                                        {
                                            int currFileIndex = CalculateFileIndex(e.Location.X, collection.Count);

                                            if (currFileIndex >= 0)
                                            {
                                                // The tip is hidden before subscribers run, so it
                                                // does not stay on screen over anything the handler
                                                // opens.
                                                if (TipIsVisible)
                                                    HideTip();

                                                //отменить выделение выбранной ячейки
                                                _gridview.FocusedColumn = null;

                                                if (currFileIndex < collection.Count)
                                                    AttachmentClick.Invoke(this,
                                                        new AttachmentClickEventArgs(collection.Items[currFileIndex]));
                                                else
                                                    throw new System.InvalidOperationException();
                                            }
                                        }
                                    }
                    }
            }

            catch (System.Exception ex)
            {
                // Errors from parsing or from subscribers are shown through CoreUI.MsgBox when it
                // is set. Otherwise they are dropped silently.
                if (Solritro.Client.Win.Forms.CoreUI.MsgBox != null)
                    Solritro.Client.Win.Forms.CoreUI.MsgBox.ShowError(ex);
            }

            finally
            {
                // Cleared in finally so a failing subscriber cannot leave MouseMove stuck showing
                // the arrow cursor.
                InMouseUpEvent = false;
            }
        }

        private int CalculateOffset()
        {
            int offset = 0;
            var column = _colData;

            foreach (var col in _gridview.VisibleColumns)
                if (col.VisibleIndex < column.VisibleIndex)
                    offset += col.VisibleWidth;

            // Adds a fixed 18 pixels to the summed widths of the visible columns left of this one,
            // less the width scrolled out to the left.
            return offset + 18 - _gridview.LeftCoord;
        }

        /// <summary>
        /// Icons are laid out left to right in 16-pixel slots, and x is measured from the first
        /// slot. For example, with 3 icons maxWidth is 48; x = 20 gives Ceiling(1.25) - 1 = 1, the
        /// second icon. x = 16 gives 0, x = 48 gives 2, and x = 0 gives -1, so the exact left edge
        /// counts as a miss.
        /// </summary>
        private int CalculateFileIndex(int xPositionInGrid, int attachmentsCount)
        {
            int maxWidth = 16 * attachmentsCount;
            // Recomputed on every call so that column resizing, reordering and horizontal
            // scrolling between mouse events are taken into account.
            xImageColOffset = CalculateOffset();

            int x = xPositionInGrid - xImageColOffset;
            if ((x < 0) || (x > maxWidth))
                return -1;

            return (int)System.Math.Ceiling((float)x / 16) - 1;
        }

        private void ShowTip(string message, System.Drawing.Point location)
        {
            // Mouse positions are relative to the grid control, and the hint needs screen
            // coordinates.
            _tooltips.ShowHint(message, _gridview.GridControl.PointToScreen(location));
            _tooltipIsVisible = true;
        }

        private void HideTip()
        {
            _tooltips.HideHint();
            _tooltipIsVisible = false;
        }

        private bool TipIsVisible { get { return _tooltipIsVisible; } }

        /// <summary>
        /// The setter writes the control's cursor every time it is called. Callers check the
        /// current value first so the cursor is reassigned only on a change.
        /// </summary>
        public bool CursorIsHandIcon
        {
            get
            {
                return _cursorIsHandIcon;
            }

            set
            {
                if (value)
                    _gridview.GridControl.Cursor = System.Windows.Forms.Cursors.Hand;
                else
                    _gridview.GridControl.Cursor = System.Windows.Forms.Cursors.Arrow;
                _cursorIsHandIcon = value;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The tooltip controller belongs to this helper and is released here, and the grid's
        /// handlers are detached. It is set to null so a second Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The handlers are detached only when _tooltips is non-null, which ties detaching to
            // the first Dispose(true).
            if (disposing)
                if (_tooltips != null)
                {
                    _tooltips.Dispose();
                    _gridview.MouseMove -= _gridview_MouseMove;
                    _gridview.MouseUp -= _gridview_MouseUp;
                    _gridview.CustomDrawCell -= _gridview_CustomDrawCell;
                }

            _tooltips = null;
        }

        #endregion

        public class Attachment
        {
            /// <summary>
            /// One bitmap per cached icon, shared by every attachment drawn with it, as collections
            /// are made anew on each paint and mouse move.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<System.Drawing.Icon, System.Drawing.Bitmap> _bitmaps =
                new System.Collections.Generic.Dictionary<System.Drawing.Icon, System.Drawing.Bitmap>();

            /// <summary>
            /// The bitmap comes from the cache keyed by the Icon object that FileIconHelper returns
            /// for this name. Adding and reading happen in one lock because the dictionary is
            /// static and shared.
            /// </summary>
            public Attachment(System.Guid id, string attachmentName)
            {
                Id = id;
                Caption = attachmentName;
                var icon = FileIconHelper.GetIconFromCache(attachmentName, true);
                lock (_bitmaps)
                {
                    if (!_bitmaps.ContainsKey(icon))
                        _bitmaps.Add(icon, icon.ToBitmap());
                    Icon = _bitmaps[icon];
                }
            }

            public System.Guid Id { get; set; }

            public string Caption { get; set; }

            /// <summary>
            /// This is the shared cached bitmap, so a caller that disposed or changed it would
            /// affect every attachment that uses the same icon.
            /// </summary>
            public System.Drawing.Bitmap Icon { get; private set; }
        }

        public class AttachmentCollection
        {
            private string _colData;
            private System.Collections.Generic.List<Attachment> _items = new System.Collections.Generic.List<Attachment>();

            /// <summary>
            /// An entry that does not split into exactly two parts on ':' is skipped, including a
            /// name that itself contains ':'. A first part that is not a valid Guid makes the Guid
            /// constructor throw, and the whole parse fails. An empty string yields no items.
            /// </summary>
            public AttachmentCollection(string colData)
            {
                _colData = colData;

                if (colData.Length > 0)
                {
                    var rows = colData.Split('|');
                    foreach (var row in rows)
                    {
                        var parts = row.Split(':');

                        if (parts.Length == 2)
                            _items.Add(new Attachment(new System.Guid(parts[0]), parts[1]));
                    }
                }
            }

            public void DrawIcon(System.Drawing.Graphics grfx, System.Drawing.Rectangle bounds)
            {
                int xOffset = bounds.Left;
                int yOffset = bounds.Top;

                // The icon is centred in cells taller than 16 pixels. For a 20-pixel-high cell,
                // yOffset moves down by (20 - 16) / 2 = 2.
                if (bounds.Bottom - bounds.Top > 16)
                    yOffset += (bounds.Bottom - bounds.Top - 16) / 2;

                foreach (Attachment item in _items)
                {
                    if (xOffset + 16 <= bounds.Right)
                    {
                        grfx.DrawImage(item.Icon, xOffset, yOffset);
                        xOffset += 16;
                    }
                    else
                    {
                        // No width is left, so the remaining attachments are not drawn at all.
                        if (bounds.Right - xOffset <= 0)
                            break;

                        // A last icon that only partly fits is scaled into the remaining width
                        // rather than clipped. With 10 pixels left, the 16-pixel icon is squeezed
                        // to 10 pixels wide, and drawing stops after it.
                        grfx.DrawImage(item.Icon, xOffset, yOffset, bounds.Right - xOffset, 16);
                        break;
                    }
                }
            }

            public int Count { get { return _items.Count; } }

            /// <summary>
            /// This returns the live list, so changes made through it alter the collection.
            /// </summary>
            public System.Collections.Generic.List<Attachment> Items { get { return _items; } }
        }

        public class AttachmentClickEventArgs : System.EventArgs
        {
            private Attachment _attachment;

            public AttachmentClickEventArgs(Attachment attachment)
            {
                _attachment = attachment;
            }

            public Attachment Attachment
            {
                get
                {
                    return _attachment;
                }
            }
        }
    }
}
