using System;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Solritro.Client.Win.Forms.Extensions
{
    /// <summary>
    /// Action buttons and hyperlinks in grid columns. Each column gets one GridButtonHelper and one
    /// HyperLinkColumnHelper, made on first use and disposed with the view.
    /// </summary>
    public static class GridViewExtensions
    {
        private static readonly ConditionalWeakTable<GridColumn, GridButtonHelper> buttonHelpers =
            new ConditionalWeakTable<GridColumn, GridButtonHelper>();

        private static readonly ConditionalWeakTable<GridColumn, HyperLinkColumnHelper> linkHelpers =
            new ConditionalWeakTable<GridColumn, HyperLinkColumnHelper>();

        /// <summary>
        /// Buttons appear left to right in the order they are added.
        /// </summary>
        public static void AddActionButton(this GridView view, GridColumn column, GridButtonHelper.PredefinedButtons button, string caption)
        {
            GetButtonHelper(view, column).AddButton(button, caption);
        }

        public static void AddActionButtonActionHandler(this GridView view, GridColumn column, EventHandler<GridButtonHelper.ButtonClickEventArgs> handler)
        {
            GetButtonHelper(view, column).ButtonClick += handler;
        }

        /// <summary>
        /// Shows the column's &lt;a href="..."&gt;title&lt;/a&gt; markup as links; a click on one
        /// raises linkClick with its href.
        /// </summary>
        public static HyperLinkColumnHelper CreateHyperlink(this GridView view, GridColumn column, EventHandler<HyperLinkColumnHelper.ClickEventArgs> linkClick)
        {
            HyperLinkColumnHelper helper;
            if (linkHelpers.TryGetValue(column, out helper))
            {
                helper.LinkClick += linkClick;
                return helper;
            }
            helper = new HyperLinkColumnHelper(view, column, linkClick);
            linkHelpers.Add(column, helper);
            view.Disposed += (s, e) => helper.Dispose();
            return helper;
        }

        private static GridButtonHelper GetButtonHelper(GridView view, GridColumn column)
        {
            GridButtonHelper helper;
            if (!buttonHelpers.TryGetValue(column, out helper))
            {
                helper = new GridButtonHelper(null, view, column);
                buttonHelpers.Add(column, helper);
                view.Disposed += (s, e) => helper.Dispose();
            }
            return helper;
        }
    }
}
