/*
 * Checks the grid view behaviour the application's screens rely on: how row handles map to data
 * source indexes under sorting and filtering, how focus follows a record when rows are inserted,
 * nested field paths, grouping, and hit testing against drawn cells. CreateView wires a
 * GridControl and a GridView inside a BeginInit/EndInit pair and adds one visible, fixed, 90 px
 * column per field name; dotted paths such as Address.City are accepted. Item and Town are
 * in-memory rows; the first test uses Side records stored through XPO instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    public class GridViewTests
    {
        public class Town { public string City { get; set; } }
        public class Item
        {
            public Item(string name, bool enabled, string city, int count = 0)
            {
                Name = name; Enabled = enabled; Count = count;
                // A null city leaves Address null, so the Address.City path gives null for that
                // row.
                Address = city == null ? null : new Town { City = city };
            }
            public string Name { get; set; }
            public bool Enabled { get; set; }
            public int Count { get; set; }
            public Town Address { get; set; }
        }

        static GridView CreateView(object dataSource, params string[] fields)
        {
            var grid = new GridControl();
            var view = new GridView();
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)view).BeginInit();
            grid.DataSource = dataSource;
            grid.MainView = view;
            foreach (var f in fields)
            {
                var c = view.Columns.AddField(f);
                c.Caption = f;
                c.Width = 90;
                // FixedWidth keeps each column at 90 px, which the pixel checks in the second test
                // depend on.
                c.OptionsColumn.FixedWidth = true;
                c.Visible = true;
            }
            view.GridControl = grid;
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)view).EndInit();
            return view;
        }

        [Fact]
        public void ColumnFilterStringAndSortKeepRowHandlesMappedToTheCollection()
        {
            FormsTestHost.UseNewDatabase();
            var session = new UnitOfWork();
            foreach (var name in new[] { "b", "d", "a", "c" })
            {
                // Only "b" is enabled, and "c" gets no city.
                var side = new Side(session, true) { Name = name, Enabled = name == "b" };
                side.Address.City = name == "c" ? null : "City " + name;
            }
            session.CommitChanges();
            var sides = new XPCollection(session, typeof(Side));
            var view = CreateView(sides, "Name", "Enabled", "Address.City");
            GridColumn colName = view.Columns["Name"], colEnabled = view.Columns["Enabled"], colCity = view.Columns["Address.City"];
            var focusChanges = new List<int>();
            view.FocusedRowChanged += (s, e) => focusChanges.Add(e.FocusedRowHandle);

            view.SortInfo.AddRange(new[] { new GridColumnSortInfo(colName, ColumnSortOrder.Descending) });
            // The filter SideList builds for its disabled-records button.
            colEnabled.FilterInfo = new ColumnFilterInfo(string.Format("{0}={1}", colEnabled.FieldName, false), "disabled");

            Assert.Equal("Enabled=False", view.ActiveFilterString);
            Assert.Equal(3, view.DataRowCount);
            // The filter hides "b", and the remaining rows are sorted descending, so handles 0 to
            // 2 map through the collection to d, c and a.
            Assert.Equal(new[] { "d", "c", "a" }, new[] { 0, 1, 2 }.Select(h => ((Side)sides[view.GetDataSourceRowIndex(h)]).Name));
            Assert.Equal("City a", view.GetRowCellValue(2, colCity));
            // Handle 1 is "c", whose city was set to null.
            Assert.Null(view.GetRowCellValue(1, colCity));
            // Only three rows pass the filter, so handle 3 is not valid.
            Assert.False(view.IsValidRowHandle(3));

            view.FocusedRowHandle = 2;
            Assert.Equal("a", ((Side)sides[view.GetFocusedDataSourceRowIndex()]).Name);
            Assert.Equal(2, focusChanges[focusChanges.Count - 1]);

            // A new record is sorted in and the focus follows its record, not its old handle.
            sides.Add(new Side(session, true) { Name = "e", Enabled = false });
            // "e" sorts first, which shifts "a" from handle 2 to handle 3, and the focus moves
            // with it.
            Assert.Equal("e", view.GetRowCellValue(0, colName));
            Assert.Equal(3, view.FocusedRowHandle);
            Assert.Equal("a", ((Side)view.GetFocusedRow()).Name);

            view.ClearColumnsFilter();
            Assert.Equal(string.Empty, view.ActiveFilterString);
            // Clearing the filter brings back "b", so five rows remain, and index 5 is past the
            // end.
            Assert.Equal(5, view.DataRowCount);
            Assert.Equal(GridControl.InvalidRowHandle, view.GetDataSourceRowIndex(5));
        }

        [Fact]
        public void HitInfoAndCellRectMatchTheDrawnCells()
        {
            // x is enabled with count 3, y is disabled with count 1, and z is enabled with count
            // 2.
            var items = new BindingList<Item> { new Item("x", true, "Riga", 3), new Item("y", false, "Oslo", 1), new Item("z", true, "Kaunas", 2) };
            var view = CreateView(items, "Name", "Count", "Address.City");
            GridColumn colName = view.Columns["Name"], colCount = view.Columns["Count"], colEnabled = view.Columns.AddField("Enabled");
            // The group count of 1 turns the first sort column, Enabled, into a grouping; Count
            // then sorts rows within each group.
            view.SortInfo.ClearAndAddRange(new[] { new GridColumnSortInfo(colEnabled, ColumnSortOrder.Ascending), new GridColumnSortInfo(colCount, ColumnSortOrder.Ascending) }, 1);
            view.OptionsBehavior.AutoExpandAllGroups = true;
            // Groups are expanded and the data regrouped, so data rows have visible positions.
            view.RefreshData();
            var drawn = new Dictionary<int, Rectangle>();
            // Cell bounds are recorded as each cell is painted, to compare with what GetCellRect
            // reports.
            view.CustomDrawCell += (s, e) => { if (e.Column == colCount) drawn[e.RowHandle] = e.Bounds; };

            using (var form = new Form { ShowInTaskbar = false, Size = new Size(600, 300) })
            {
                view.GridControl.Dock = DockStyle.Fill;
                form.Controls.Add(view.GridControl);
                form.Show();
                Application.DoEvents();
                // Refresh forces a paint, so CustomDrawCell has run for the visible cells.
                form.Refresh();

                // Group "False" (y), then group "True" with z (2) before x (3).
                Assert.Equal(-1, view.GetVisibleRowHandle(0));
                // Visible order is: 0 group False, 1 y, 2 group True, 3 z, 4 x; so position 4 is x
                // at source index 0, and position 3 is z at source index 2.
                Assert.Equal(0, view.GetDataSourceRowIndex(view.GetVisibleRowHandle(4)));
                Assert.Equal(2, view.GetDataSourceRowIndex(view.GetVisibleRowHandle(3)));
                int handleOfZ = view.GetVisibleRowHandle(3);
                var rect = view.GetCellRect(handleOfZ, colCount);
                Assert.Equal(rect, drawn[handleOfZ]);
                // The attachment and button helpers locate a column as 18 px indicator + widths before it.
                Assert.Equal(18 + colName.VisibleWidth, rect.X);

                // The point is 5 px into the Count cell, at mid height.
                var hit = view.CalcHitInfo(new Point(rect.X + 5, rect.Y + rect.Height / 2));
                Assert.True(hit.InRowCell && hit.InRow);
                Assert.Same(colCount, hit.Column);
                Assert.Equal(handleOfZ, hit.RowHandle);
                Assert.Equal("z", view.GetRowCellValue(hit.RowHandle, colName));

                // Handle -1 is the first group row; a point 40 px in and 2 px down lands on the
                // group row, not on a cell.
                var groupRect = view.GetCellRect(-1, colName);
                var groupHit = view.CalcHitInfo(new Point(groupRect.X + 40, groupRect.Y + 2));
                Assert.True(groupHit.InGroupRow && !groupHit.InRowCell);
                Assert.False(view.IsDataRow(groupHit.RowHandle));

                // A point 5 px above the first group row, still in the Count column's x range, is
                // expected to fall on the Count header.
                var header = view.CalcHitInfo(new Point(rect.X + 5, groupRect.Y - 5));
                Assert.True(header.InColumn && !header.InRow);
                Assert.Same(colCount, header.Column);
            }
        }
    }
}
