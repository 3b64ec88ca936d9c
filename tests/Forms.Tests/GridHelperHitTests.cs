/*
 * Exercises the grid helper extensions (attachment icons, action buttons and hyperlinks) on a
 * real, shown GridControl. Each instance builds a form holding a docked grid whose view has a Name
 * column 100 px wide and a Data column 200 px wide; Dispose disposes the form after each test.
 * Show binds a data source and pumps messages so that cell rectangles exist. Click points are then
 * computed from GetCellRect in steps of 16 px. Mouse converts GridControl coordinates to those of
 * the inner table and calls the protected mouse handler on it, so the helpers receive the same
 * events a real pointer would produce.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Solritro.Client.Win.Forms.Extensions;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    /// <summary>
    /// The 003 grid helpers on a shown grid: clicks are sent to the grid as the mouse sends them,
    /// at positions taken from the cell rectangles the grid reports.
    /// </summary>
    public class GridHelperHitTests : IDisposable
    {
        /// <summary>
        /// The grid is added to this form, so disposing the form in Dispose also disposes the grid.
        /// </summary>
        private readonly Form form = new Form { ShowInTaskbar = false, Size = new Size(700, 300) };
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView view = new GridView();
        /// <summary>
        /// Fixed widths keep the cell rectangles, and so the computed click points, predictable.
        /// </summary>
        private readonly GridColumn nameColumn = new GridColumn { FieldName = "Name", Visible = true, VisibleIndex = 0, Width = 100 };
        private readonly GridColumn dataColumn = new GridColumn { FieldName = "Data", Visible = true, VisibleIndex = 1, Width = 200 };

        public GridHelperHitTests()
        {
            FormsTestHost.UseCore();
            grid.MainView = view;
            view.Columns.AddRange(new[] { nameColumn, dataColumn });
            form.Controls.Add(grid);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void AttachmentIconClickFindsTheAttachmentUnderTheMouse()
        {
            // This test stores XPO records, so it needs its own new database.
            FormsTestHost.UseNewDatabase();
            var uow = new UnitOfWork();
            var document = new Document(uow, true) { Name = "Lease" };
            document.AddAttachment(new DocumentAttachment(uow, true) { Name = "contract.pdf" });
            document.AddAttachment(new DocumentAttachment(uow, true) { Name = "scan.png" });
            uow.CommitChanges();
            // Binding the column to _AttachmentNames is done before Show, so the helper finds the
            // column already filled.
            dataColumn.FieldName = "_AttachmentNames";
            // The grid reads through its own session, and the click handler resolves each
            // attachment id through the same session.
            var session = new UnitOfWork();
            Show(new XPCollection<Document>(session));
            var helper = new GridButtonFileAttachmentsHelper(view, dataColumn);
            var opened = new List<string>();
            helper.AttachmentClick += (s, e) => opened.Add(DocumentAttachment.GetAttachment(session, e.Attachment.Id).Name);

            Rectangle cell = view.GetCellRect(0, dataColumn);
            // With icons 16 px wide from the cell's left edge, left+24 falls in the second icon
            // (scan.png) and left+8 in the first (contract.pdf). Left+56 falls in a fourth slot
            // that holds nothing, and the click in the Name column is outside the helper's column,
            // so neither is reported.
            MouseUp(new Point(cell.Left + 16 + 8, cell.Top + 5));
            MouseUp(new Point(cell.Left + 8, cell.Top + 5));
            MouseUp(new Point(cell.Left + 3 * 16 + 8, cell.Top + 5));
            MouseUp(view.GetCellRect(0, nameColumn).Location + new Size(8, 5));

            Assert.Equal(new[] { "scan.png", "contract.pdf" }, opened);
        }

        [Fact]
        public void ActionButtonClickReportsTheButtonUnderTheMouse()
        {
            // Narrowing the column to 60 px leaves room for the two 16 px buttons beside the text.
            dataColumn.Width = 60;
            Show(new List<Row> { new Row { Name = "doc", Data = "x" } });
            view.AddActionButton(dataColumn, GridButtonHelper.PredefinedButtons.Edit, "Open");
            view.AddActionButton(dataColumn, GridButtonHelper.PredefinedButtons.Delete, "Delete");
            var clicked = new List<GridButtonHelper.PredefinedButtons>();
            view.AddActionButtonActionHandler(dataColumn, (s, e) => clicked.Add(e.Button.Type));

            Rectangle cell = view.GetCellRect(0, dataColumn);
            // Buttons sit at the right edge, with the last one added at the far right: right-8
            // hits Delete, right-24 hits Edit, and left+4 is over the text, so it reports nothing.
            MouseUp(new Point(cell.Right - 8, cell.Top + 5));
            MouseUp(new Point(cell.Right - 16 - 8, cell.Top + 5));
            MouseUp(new Point(cell.Left + 4, cell.Top + 5));

            Assert.Equal(new[] { GridButtonHelper.PredefinedButtons.Delete, GridButtonHelper.PredefinedButtons.Edit }, clicked.ToArray());
        }

        [Fact]
        public void HyperlinkInAnEventTextOpensItsAddress()
        {
            const string link = "tormelio://files/2024/0f8fad5b-d9cb-469f-a165-70867728950e?saveas=scan.png";
            // The cell text holds an HTML anchor between plain words, including text in braces.
            Show(new List<Row> { new Row { Name = "doc", Data = "File {draft} <a href=\"" + link + "\">scan.png</a> uploaded" } });
            var links = new List<string>();
            view.CreateHyperlink(dataColumn, (s, e) => links.Add(e.Link + "|" + e.Title));

            // The displayed text drops the anchor markup but keeps its title and the text in
            // braces.
            Assert.Equal("File {draft} scan.png uploaded", view.GetRowCellDisplayText(0, dataColumn));
            Rectangle cell = view.GetCellRect(0, dataColumn);
            // A release near the left edge is over the word "File", not the link, so no link is
            // reported.
            MouseUp(new Point(cell.Left + 3, cell.Top + cell.Height / 2));
            Assert.Empty(links);
            // Sweep the cell as a user moves the mouse until the pointer is over the link.
            for (int x = cell.Left + 2; x < cell.Right && links.Count == 0; x += 2)
            {
                var p = new Point(x, cell.Top + cell.Height / 2);
                // Each point is sent as a move first and then as a release, as a real pointer
                // does; the loop stops at the first point where a link is reported.
                Mouse("OnMouseMove", p);
                MouseUp(p);
            }
            // Exactly one report is made, in the form address|title.
            Assert.Equal(new[] { link + "|scan.png" }, links);
        }

        private void Show(object dataSource)
        {
            grid.DataSource = dataSource;
            form.Show();
            // DoEvents lets the shown grid finish its layout before any rectangles are read.
            Application.DoEvents();
        }

        private void MouseUp(Point inGrid)
        {
            Mouse("OnMouseUp", inGrid);
        }

        /// <summary>
        /// Sends a mouse event to the grid's inner table, at a point in GridControl coordinates.
        /// </summary>
        private void Mouse(string method, Point inGrid)
        {
            // Single throws unless the GridControl hosts exactly one DataGridView.
            var table = grid.Controls.OfType<DataGridView>().Single();
            // For example, with the table at (0, 20), a grid point of (124, 25) becomes (124, 5).
            var e = new MouseEventArgs(MouseButtons.Left, 1, inGrid.X - table.Left, inGrid.Y - table.Top, 0);
            // The method is taken from Control, but invoking it through reflection still
            // dispatches to the table's override.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { e });
        }

        /// <summary>
        /// A plain row whose property names match the two columns' field names.
        /// </summary>
        public class Row
        {
            public string Name { get; set; }
            public string Data { get; set; }
        }
    }
}
