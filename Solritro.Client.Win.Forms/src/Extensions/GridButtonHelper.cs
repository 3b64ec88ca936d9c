/*
 * Draws a right-aligned strip of 16 px button icons in one grid column, maps mouse positions over
 * that strip to a button, and raises ButtonClick for the button that was hit. A constructor binds
 * the helper to a GridView and to either an existing column or a new fixed-width one. The GridView
 * setter subscribes the CustomDrawCell, MouseMove and MouseUp handlers that do all the work.
 * Drawing and hit testing share one geometry: CalculateOffset finds the column's left edge, and
 * CalculateButtonIndex turns an x position into a button index. MouseMove also switches the cursor
 * and shows a tooltip once the pointer has rested over a button for more than a second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Solritro.Client.Win.Forms.Extensions
{
    ///<summary>
    /// Provides a set of mouse-sensitive buttons within a non-editable grid column. <br/>
    /// For this helper, only the buttons that appear in the first band will be supported.
    /// ie: no support for Band[1], Band[2], Band[3] ... etc
    /// </summary>
    public class GridButtonHelper : Component
    {
        /// <summary>
        /// The numeric values also serve as indexes into imageCollection1, so AddButton picks the
        /// icon of each predefined button by its value.
        /// </summary>
        public enum PredefinedButtons
        {
            New = 0,
            Edit = 1,
            Delete = 2,
            Preview = 3
        }

        /// <summary>
        /// Ordered list of buttons; the list order is both the left-to-right drawing order and the
        /// index that CalculateButtonIndex returns.
        /// </summary>
        public class ButtonCollection : IDisposable
        {
            private readonly List<Button> _items = new List<Button>();

            public ButtonCollection()
            {
                // By default, buttons are drawn and react to the mouse even in cells whose value
                // is null, DBNull or an empty string.
                AllowNullValueButtons = true;
            }

            public void Add(Button item)
            {
                _items.Add(item);
            }

            public bool AllowNullValueButtons { get; set; }

            public List<Button> Items
            {
                get { return _items; }
            }

            public int Count
            {
                get { return Items.Count; }
            }

            /// <summary>
            /// Paints all icons as a right-aligned row of 16 px slots, vertically centred when the
            /// cell is taller than 16 px. Example: Right 200 with Top 10 and Bottom 30 gives y = 10
            /// + (20 - 16) / 2 = 12, and three icons are drawn at x = 152, 168 and 184.
            /// </summary>
            public void DrawIcon(Graphics grfx, Rectangle bounds)
            {
                var countOfIcons = _items.Count;

                var x = (bounds.Right - (countOfIcons*16));
                int y;
                if ((bounds.Bottom - bounds.Top) > 16)
                {
                    y = bounds.Top + (((bounds.Bottom - bounds.Top) - 16)/2);
                }
                else
                {
                    y = bounds.Top;
                }

                foreach (var item in _items)
                {
                    if ((x + 16) <= bounds.Right)
                    {
                        grfx.DrawImage(item.Icon, x, y);
                        x += 16;
                    }
                    else
                    {
                        // An icon that would cross the right edge is squeezed into the width that
                        // remains, and no icon is drawn after it.
                        if ((bounds.Right - x) <= 0)
                        {
                            break;
                        }
                        grfx.DrawImage(item.Icon, x, y, (bounds.Right - x), 16);
                        break;
                    }
                }
            }

            /// <summary>
            /// Disposes every button's bitmap and empties the list, so Count is 0 afterwards.
            /// </summary>
            public void Dispose()
            {
                foreach (Button b in _items)
                {
                    b.Dispose();
                }
                _items.Clear();
            }
        }

        ///<summary>
        /// Describes a single button to be used at particular cell(s).
        ///</summary>
        public class Button : IDisposable
        {
            private Bitmap _icon;
            private readonly PredefinedButtons _type;

            /// <summary>
            /// The button takes ownership of the bitmap and disposes it in Dispose.
            /// </summary>
            public Button(PredefinedButtons type, string name, Bitmap icon)
            {
                _type = type;
                _icon = icon;
                Caption = name;
            }

            public string Caption { get; set; }

            public PredefinedButtons Type
            {
                get { return _type; }
            }

            public Bitmap Icon
            {
                get { return _icon; }
            }

            ///<summary>
            ///Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            ///</summary>
            ///<filterpriority>2</filterpriority>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// After disposal, Icon returns null. Drawing a disposed button would therefore pass
            /// null to Graphics.DrawImage.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing && _icon != null)
                {
                    _icon.Dispose();
                }
                _icon = null;
            }
        }

        ///<summary>
        /// Represents the event args passed to <seealso cref="GridButtonHelper.ButtonClick"/> delegate .
        ///</summary>
        public class ButtonClickEventArgs : EventArgs
        {
            private readonly Button _button;

            ///<summary>
            /// Default constructor.
            ///</summary>
            ///<param name="button">Gets the button that had a <see cref="MouseEventArgs.Clicks"/>.</param>
            public ButtonClickEventArgs(Button button)
            {
                _button = button;
            }

            ///<summary>
            /// Gets the <see cref="Button"/>.
            ///</summary>
            public Button Button
            {
                get { return _button; }
            }
        }

        ///<summary>
        /// Event firing when a mouse click action happens on a particular <see cref="Button"/>.
        ///</summary>
        public event EventHandler<ButtonClickEventArgs> ButtonClick;
        /// <summary>
        /// Marks the button column through its Tag, so other code can recognise the column without
        /// holding a reference to this helper.
        /// </summary>
        public const string COLUMN_TAG = "BUTTONS";
        /// <summary>
        /// Hover time in milliseconds that must pass before the tooltip appears.
        /// </summary>
        private const int TOOLTIP_DELAY = 1000;
        private IContainer components = null;
        private ImageCollection imageCollection1;
        private GridView _gridView;
        private BandedGridView _bandedGridView;
        private GridColumn _gridColumn;
        private BandedGridColumn _bandedGridColumn;
        private readonly ButtonCollection _buttons = new ButtonCollection();
        private bool _cursorIsHandIcon;
        private readonly ToolTipController _tooltips = new ToolTipController();
        private bool _tooltipIsVisible;
        /// <summary>
        /// Holds the column offset from the latest CalculateButtonIndex call.
        /// </summary>
        private int xImageColOffset;

        /// <summary>
        /// The helper's buttons are disposed separately, by GridButtonHelper_Disposed. Disposing
        /// components also disposes imageCollection1. The grid handlers are unsubscribed here so
        /// the grid no longer calls into a disposed helper.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_gridView != null))
            {
                _gridView.MouseMove -= GridView_MouseMove;
                _gridView.MouseUp -= GridView_MouseUp;
                _gridView.CustomDrawCell -= GridView_CustomDrawCell;
                _tooltips.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the embedded icon strip into imageCollection1. AddButton later copies single
        /// images out of it by index.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(GridButtonHelper));
            imageCollection1 = new ImageCollection(components);

            ((ISupportInitialize)(imageCollection1)).BeginInit();
            imageCollection1.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            imageCollection1.Images.SetKeyName(2, "delete2.png");
            ((ISupportInitialize)(imageCollection1)).EndInit();
        }

        /// <summary>
        /// Constructor. Overload.
        /// </summary>
        /// <param name="container">Gets a '<seealso cref="IContainer"/>'.
        /// <para> If null, no container Dispose will occur.</para>
        /// </param>
        /// <param name="gridview">Gets a <seealso cref="GridView"/>.</param>
        /// <param name="gridcolumn">Gets a <seealso cref="GridColumn"/> where the buttons will be shown.
        /// <para>NOTE: If the column is a Banded Column, it MUST have a value in its <see cref="BandedGridColumn.ColIndex"/> property,
        /// so as to know on which band the column is located. </para>
        /// <para>Buttons are only supported for columns on the first band (oRowIndex = 0)</para>
        /// </param>
        public GridButtonHelper(IContainer container, GridView gridview, GridColumn gridcolumn)
            : this(container)
        {
            // GridView has to be set before GridColumn, because the button count overload builds
            // its new column through GridView.
            GridView = gridview;
            GridColumn = gridcolumn;
            // By default the hand cursor appears only over the buttons themselves, not over the
            // whole cell.
            CursorIsHandIconOnWholeRow = false;
            MouseMoveOverIconStart = null;
        }

        /// <summary>
        /// Constructor. Overload.
        /// </summary>
        /// <param name="container">Gets a '<seealso cref="IContainer"/>'.
        /// <para> If null, no container Dispose will occur.</para>
        /// </param>
        /// <param name="gridview">Gets a <seealso cref="GridView"/>.</param>
        /// <param name="buttonCount">Gets the count of buttons which will appear on each data cell. <see cref="MouseEventArgs"/></param>
        public GridButtonHelper(IContainer container, GridView gridview, int buttonCount)
            : this(container)
        {
            GridView = gridview;
            GridColumn = CreateNewColumn(buttonCount);
            CursorIsHandIconOnWholeRow = false;
            MouseMoveOverIconStart = null;
        }

        /// <summary>
        /// Every public constructor chains to this one first, so imageCollection1 exists before
        /// AddButton can use it. The Disposed hook disposes the buttons when the helper is
        /// disposed.
        /// </summary>
        private GridButtonHelper(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
            InitializeComponent();
            Disposed += GridButtonHelper_Disposed;
        }

        /// <summary>
        /// Appends an unbound column as the last visible column. Each button gets 18 px, so three
        /// buttons make a fixed width of 54 px. The 48 px of icons sit at the right edge, which
        /// leaves 6 px of padding on the left.
        /// </summary>
        private GridColumn CreateNewColumn(int buttonCount)
        {
            var newColumn = GridView.Columns.Add();
            newColumn.UnboundType = UnboundColumnType.String;
            newColumn.Caption = CoreUI.Strings.ActionsCaption;
            newColumn.OptionsColumn.FixedWidth = true;
            newColumn.Width = buttonCount*18;
            newColumn.Visible = true;
            newColumn.VisibleIndex = GridView.VisibleColumns.Count;
            return newColumn;
        }

        /// <summary>
        /// Exceptions thrown while disposing the buttons are swallowed, so disposal of the
        /// component goes on regardless.
        /// </summary>
        private void GridButtonHelper_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (Buttons != null)
                {
                    Buttons.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setting the view also records whether it is banded, which selects how CalculateOffset
        /// sums the column widths. The setter subscribes the handlers each time it runs, so it is
        /// meant to be set once.
        /// </summary>
        private GridView GridView
        {
            get { return _gridView; }
            set
            {
                _gridView = value;
                if (value.GetType().IsSubclassOf(typeof (BandedGridView)) ||
                    value.GetType().Equals(typeof (BandedGridView)))
                {
                    _bandedGridView = (BandedGridView) value;
                }
                _gridView.MouseMove += GridView_MouseMove;
                _gridView.MouseUp += GridView_MouseUp;
                _gridView.CustomDrawCell += GridView_CustomDrawCell;
                // Rows are kept at least 18 px tall, so the 16 px icons fit inside a cell.
                if (_gridView.RowHeight < 18)
                {
                    _gridView.RowHeight = 18;
                }
            }
        }

        /// <summary>
        /// Stores the column and records whether it is banded. It then makes the column
        /// non-focusable and read-only, so a click raises ButtonClick rather than opening an
        /// in-place editor.
        /// </summary>
        private GridColumn GridColumn
        {
            get { return _gridColumn; }
            set
            {
                _gridColumn = value;
                if (value.GetType().IsSubclassOf(typeof (BandedGridColumn)) ||
                    value.GetType().Equals(typeof (BandedGridColumn)))
                {
                    _bandedGridColumn = (BandedGridColumn) value;
                }
                _gridColumn.OptionsColumn.AllowFocus = false;
                _gridColumn.OptionsColumn.AllowEdit = false;
                _gridColumn.OptionsColumn.AllowMerge=DefaultBoolean.True;
                _gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                _gridColumn.Tag = COLUMN_TAG;
            }
        }

        private bool IsBandedView
        {
            get
            {
                return (_bandedGridView != null);
            }
        }


        private ButtonCollection Buttons
        {
            get { return _buttons; }
        }

        /// <summary>
        /// Copies the predefined image into a new Bitmap that the button owns, so disposing the
        /// button leaves the shared image collection intact. The caption becomes the tooltip text.
        /// </summary>
        public void AddButton(PredefinedButtons button, string caption)
        {
            Buttons.Add(new Button(button, caption, new Bitmap(imageCollection1.Images[((int)button)])));
        }

        /// <summary>
        /// Paints the icons only in the helper's column. A cell with a null, DBNull or empty value
        /// gets icons only when AllowNullValueButtons is true. Errors are written to the console,
        /// so one failing cell does not break the painting of the grid.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column == GridColumn)
                {
                    object value = e.CellValue;

                    if (value != DBNull.Value && value != null && value.ToString().Length > 0)
                    {
                        Buttons.DrawIcon(e.Graphics, e.Bounds);
                    }
                    else
                    {
                        if (Buttons.AllowNullValueButtons)
                        {
                            Buttons.DrawIcon(e.Graphics, e.Bounds);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Converts null and DBNull to an empty string and any other value to its ToString result.
        /// </summary>
        private string ToString(object value)
        {
            if (value != null && value != DBNull.Value)
            {
                return value.ToString();
            }
            return string.Empty;
        }

        ///<summary>
        /// Gets whether the point is among all the Grid Buttons.
        ///</summary>
        ///<param name="info">Gets <see cref="GridHitInfo"/>.</param>
        ///<param name="positionInGrid">Gets the point relative to <see cref="GridControl"/>.
        ///<para>From <see cref="MouseEventArgs"/>, get <see cref="MouseEventArgs.Location"/>.</para>
        ///</param>
        ///<returns>True if the point is among the buttons.</returns>
        public bool IsGridButtonsArea(GridHitInfo info, Point positionInGrid)
        {
            if (info.Column == GridColumn && info.InRowCell && GridView.IsDataRow(info.RowHandle))
            {
                if (Buttons.Count > 0)
                {
                    var index = CalculateButtonIndex(positionInGrid.X, Buttons.Count);
                    if (index >= 0 && index < Buttons.Count)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decides two flags. hand is true anywhere over a data cell of the button column. show is
        /// true only over a button whose cell qualifies, that is, the value is non-empty or
        /// AllowNullValueButtons is set. These flags then drive the cursor, the hover timer and the
        /// tooltip.
        /// </summary>
        private void GridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                bool show = false;
                bool hand = false;
                string msg = string.Empty;
                GridHitInfo info = GridView.CalcHitInfo(e.Location);
                if (info.Column == GridColumn && info.InRowCell && GridView.IsDataRow(info.RowHandle))
                {
                    hand = true;

                    if (Buttons.Count > 0)
                    {
                        int index = CalculateButtonIndex(e.Location.X, Buttons.Count);
                        if (index >= 0 && index < Buttons.Count)
                        {
                            object value = GridView.GetRowCellValue(info.RowHandle, info.Column);
                            if (value != DBNull.Value && value != null && value.ToString().Length > 0)
                            {
                                show = true;
                                // For a non-empty cell, the tooltip reads "caption / cell value".
                                msg = string.Format("{0} / {1}", Buttons.Items[index].Caption, value);
                            }
                            else
                            {
                                if (Buttons.AllowNullValueButtons)
                                {
                                    show = true;
                                    msg = Buttons.Items[index].Caption;
                                }
                            }
                        }
                    }

                }

                // CursorIsHandIconOnWholeRow chooses which flag drives the cursor. The setter is
                // called only when the state actually changes, which avoids resetting the cursor
                // on every mouse move.
                if (CursorIsHandIconOnWholeRow)
                {
                    if (hand && !CursorIsHandIcon)
                    {
                        CursorIsHandIcon = true;
                    }
                    else if (!hand && CursorIsHandIcon)
                    {
                        CursorIsHandIcon = false;
                    }
                }
                else
                {
                    if (show && !CursorIsHandIcon)
                    {
                        CursorIsHandIcon = true;
                    }
                    else if (!show && CursorIsHandIcon)
                    {
                        CursorIsHandIcon = false;
                    }
                }

                // The hover start is stamped on the first move over a button and cleared when the
                // pointer leaves all buttons. Moving from one button to another keeps the original
                // stamp.
                if (show)
                {
                    if (MouseMoveOverIconStart == null)
                    {
                        MouseMoveOverIconStart = DateTime.Now;
                    }
                }
                else
                {
                    if (MouseMoveOverIconStart != null)
                    {
                        MouseMoveOverIconStart = null;
                    }
                }

                double delay = 0;
                if (MouseMoveOverIconStart != null)
                {
                    var tsDiff = DateTime.Now.Subtract(MouseMoveOverIconStart.Value);
                    delay = tsDiff.TotalMilliseconds;
                }

                // Since this check runs only inside MouseMove, the tip appears on the first
                // movement after the delay has passed. Example: entering at 0 ms and moving again
                // at 600 ms shows nothing, while a move at 1100 ms shows the tip. Once the tip is
                // visible it is not replaced while the pointer stays over the buttons.
                if (show && !TipIsVisible && (delay > TOOLTIP_DELAY))
                {
                    ShowTip(msg, e.Location);
                }
                else if (!show && TipIsVisible)
                {
                    HideTip();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Does its hit test only when someone has subscribed to ButtonClick. It applies the same
        /// value rule as MouseMove, hides any open tip, and clears the focused column before
        /// raising the event. Errors are shown through CoreUI.MsgBox rather than written to the
        /// console.
        /// </summary>
        private void GridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (ButtonClick != null)
                {
                    GridHitInfo info = GridView.CalcHitInfo(e.Location);
                    if (info.Column == GridColumn && info.InRowCell && GridView.IsDataRow(info.RowHandle))
                    {
                        if (Buttons.Count > 0)
                        {
                            int index = CalculateButtonIndex(e.Location.X, Buttons.Count);
                            if (index >= 0 && index < Buttons.Count)
                            {
                                object value = GridView.GetRowCellValue(info.RowHandle, info.Column);
                                if (value != DBNull.Value && value != null && value.ToString().Length > 0)
                                {
                                    if (TipIsVisible)
                                    {
                                        HideTip();
                                    }
                                    GridView.FocusedColumn = null;
                                    ButtonClick(this, new ButtonClickEventArgs(Buttons.Items[index]));
                                }
                                else
                                {
                                    if (Buttons.AllowNullValueButtons)
                                    {
                                        if (TipIsVisible)
                                        {
                                            HideTip();
                                        }
                                        GridView.FocusedColumn = null;
                                        ButtonClick(this, new ButtonClickEventArgs(Buttons.Items[index]));
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CoreUI.MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns the x of the column's left edge in grid coordinates: widths of the visible
        /// columns before it, plus 18 for the row indicator, less the width scrolled out to the
        /// left. In a banded view only columns on the same band row count. Example: columns of 100
        /// and 80 px before it, with the indicator shown and no scrolling, give 198.
        /// </summary>
        private int CalculateOffset()
        {
            int offset = 0;
            if (IsBandedView)
            {
                var curCol = _bandedGridColumn;
                foreach (BandedGridColumn col in _bandedGridView.VisibleColumns)
                {
                    if (col.VisibleIndex < curCol.VisibleIndex && col.RowIndex == curCol.RowIndex)
                    {
                        offset += col.VisibleWidth;
                    }
                }
            }
            else
            {
                var curCol = GridColumn;
                foreach (GridColumn col in GridView.VisibleColumns)
                {
                    if (col.VisibleIndex < curCol.VisibleIndex)
                    {
                        offset += col.VisibleWidth;
                    }
                }
            }
            // Includes a fixed 18 px allowance for the row indicator when the indicator is shown.
            if (GridView.OptionsView.ShowIndicator)
            {
                offset += 18; // indicator size
            }
            offset -= GridView.LeftCoord;
            return offset;
        }

        /// <summary>
        /// Measures x from the left end of the button strip, which sits right-aligned in the
        /// column, and divides it into 16 px slots. Example: offset 198, column width 54, 3 buttons
        /// (48 px). At x = 220 that gives 220 - 198 - 54 + 48 = 16, so ceil(16 / 16) - 1 = 0. At x
        /// = 221 it gives 17, so index 1. At exactly 0 the result is -1, which callers reject.
        /// </summary>
        private int CalculateButtonIndex(int xPositionInGrid, int buttonCount)
        {
            var buttonsTotalWidth = 16*buttonCount;
            // The offset is computed again on every call, so scrolling and column resizing are
            // taken into account.
            xImageColOffset = CalculateOffset();
            var imageStart = xPositionInGrid - xImageColOffset - GridColumn.VisibleWidth + buttonsTotalWidth;
            if (imageStart < 0 || imageStart > buttonsTotalWidth)
            {
                return -1;
            }
            return (int) Math.Ceiling(((double) imageStart/16)) - 1;
        }

        /// <summary>
        /// The hint controller takes screen coordinates, so the grid-relative mouse point is
        /// converted first. The visible state is tracked locally rather than read back from the
        /// controller.
        /// </summary>
        private void ShowTip(string message, Point location)
        {
            _tooltips.ShowHint(message, GridView.GridControl.PointToScreen(location));
            _tooltipIsVisible = true;
        }

        private void HideTip()
        {
            _tooltips.HideHint();
            _tooltipIsVisible = false;
        }

        private bool TipIsVisible
        {
            get { return _tooltipIsVisible; }
        }

        ///<summary>
        /// To determine whether the cursor for the gridview is changed to a hand icon.
        ///</summary>
        public bool CursorIsHandIcon
        {
            get { return _cursorIsHandIcon; }
            // Clearing the flag sets the grid's cursor to Arrow, not to whatever cursor the grid
            // had before.
            set
            {
                if (value)
                {
                    GridView.GridControl.Cursor = Cursors.Hand;
                }
                else
                {
                    GridView.GridControl.Cursor = Cursors.Arrow;
                }
                _cursorIsHandIcon = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the hand icon for the Cursor is to be used on whole Grid row or just on the buttons.
        /// </summary>
        public bool CursorIsHandIconOnWholeRow { get; set; }

        ///<summary>
        /// Gets the time of start when mouse is hovered on the icon.
        ///</summary>
        public DateTime? MouseMoveOverIconStart { get; set; }
    }
}
