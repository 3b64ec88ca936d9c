/*
 * Supplies captions for the DevExpress grid's column menu, group panel menu and find panel, and
 * the GridOutlookIntervals value, from the application's current string set. Every other grid
 * string id goes to the localizer passed to the constructor. GetLocalizedString chooses between
 * the two with a single switch, and both it and Language read the string set through the Strings
 * property on every call. Nothing is cached, so changes to TormelioUI.Strings show up on the next
 * request.
 */
#region Using Directives

using DevExpress.Utils.Localization;
using DevExpress.XtraGrid.Localization;
using Solritro.Client.Core;
using Tormelio.Client.Core;

#endregion

namespace Tormelio.Client.Win.Forms.Localizers
{
    internal class TormelioGridLocalizer : GridLocalizer
    {
        #region ~
        /// <summary>
        /// The localizer passed here answers every id the switch does not list, so it must be
        /// non-null or those ids throw a NullReferenceException.
        /// </summary>
        public TormelioGridLocalizer(XtraLocalizer<GridStringId> prev)
        {
            PrevLocalizer = prev;
        }
        #endregion /~

        #region Private Properties
        /// <summary>
        /// Set only by the constructor and read only in the default branch of GetLocalizedString.
        /// </summary>
        private XtraLocalizer<GridStringId> PrevLocalizer { get; set; }
        #endregion /Private Properties

        #region Public Methods
        /// <summary>
        /// Language is read from the same string set on each access, so it follows
        /// TormelioUI.Strings rather than being fixed when the localizer is created.
        /// </summary>
        public override string Language
        {
            get { return Strings._Language; }
        }

        /// <summary>
        /// Each listed id returns the Strings member with the same name, so a new caption needs
        /// both a case here and a member on ITormelioStrings. For example, MenuColumnBestFit
        /// returns Strings.MenuColumnBestFit from whatever set TormelioUI holds at that moment.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.MenuColumnSortAscending:
                    return Strings.MenuColumnSortAscending;
                case GridStringId.MenuColumnSortDescending:
                    return Strings.MenuColumnSortDescending;
                case GridStringId.MenuColumnGroup:
                    return Strings.MenuColumnGroup;
                case GridStringId.MenuColumnUnGroup:
                    return Strings.MenuColumnUnGroup;
                case GridStringId.MenuColumnColumnCustomization:
                    return Strings.MenuColumnColumnCustomization;
                case GridStringId.MenuColumnBestFit:
                    return Strings.MenuColumnBestFit;
                case GridStringId.MenuColumnFilter:
                    return Strings.MenuColumnFilter;
                case GridStringId.MenuColumnClearFilter:
                    return Strings.MenuColumnClearFilter;
                case GridStringId.MenuColumnClearSorting:
                    return Strings.MenuColumnClearSorting;
                case GridStringId.MenuColumnBestFitAllColumns:
                    return Strings.MenuColumnBestFitAllColumns;
                case GridStringId.MenuGroupPanelFullExpand:
                    return Strings.MenuGroupPanelFullExpand;
                case GridStringId.MenuGroupPanelFullCollapse:
                    return Strings.MenuGroupPanelFullCollapse;
                case GridStringId.MenuGroupPanelClearGrouping:
                    return Strings.MenuGroupPanelClearGrouping;
                case GridStringId.MenuColumnRemoveColumn:
                    return Strings.MenuColumnRemoveColumn;
                case GridStringId.MenuGroupPanelHide:
                    return Strings.MenuGroupPanelHide;
                case GridStringId.MenuGroupPanelShow:
                    return Strings.MenuGroupPanelShow;
                case GridStringId.MenuColumnFilterEditor:
                    return Strings.MenuColumnFilterEditor;
                case GridStringId.MenuColumnAutoFilterRowHide:
                    return Strings.MenuColumnAutoFilterRowHide;
                case GridStringId.MenuColumnAutoFilterRowShow:
                    return Strings.MenuColumnAutoFilterRowShow;
                case GridStringId.MenuColumnFindFilterHide:
                    return Strings.MenuColumnFindFilterHide;
                case GridStringId.MenuColumnFindFilterShow:
                    return Strings.MenuColumnFindFilterShow;
                case GridStringId.FindControlFindButton:
                    return Strings.FindControlFindButton;
                case GridStringId.FindControlClearButton:
                    return Strings.FindControlClearButton;
                case GridStringId.GridOutlookIntervals:
                    return Strings.GridOutlookIntervals;
                // Ids without a case fall through to the previous localizer, so they keep that
                // localizer's captions instead of the application's own.
                default:
                    return PrevLocalizer.GetLocalizedString(id);
            }
        }
        #endregion /Public Methods

        #region Private Methods
        /// <summary>
        /// This is re-read from TormelioUI on each access, so each caption request uses whatever
        /// string set TormelioUI holds at that moment.
        /// </summary>
        private static ITormelioStrings Strings
        {
            get { return TormelioUI.Strings; }
        }
        #endregion /Private Methods
    }
}
