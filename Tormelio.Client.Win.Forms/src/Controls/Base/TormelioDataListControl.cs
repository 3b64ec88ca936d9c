/*
 * Base list screen: a grid of records under a search panel, filled from an XPCollection. A derived
 * screen builds its grid and calls InitializeGrid. In InitializeData it calls RegisterControlData
 * before base.InitializeData, because UpdateFilter does nothing while no collection is kept.
 * UpdateFilter joins three conditions with And: the FieldFilter equalities, the search words and
 * the screen's ExtraFilterOperator. Enter, double clicks and the Find and Clear buttons lead
 * either to UpdateFilter or to the ItemEditClick event. Export to PDF or XLS asks for a file,
 * writes the view between two events and opens the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Solritro.Client.Core.Gui;
using Solritro.Client.Win.Forms;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Data.Types;

namespace Tormelio.Client.Win.Forms.Controls.Base
{
    /// <summary>
    /// Base of the Tormelio list screens: a grid of records under a search panel. The records
    /// shown match the field filter given to the constructor, the words typed in the search box
    /// (each word in one of the TextFields) and the screen's ExtraFilterOperator.
    /// </summary>
    internal class TormelioDataListControl : SimpleDataControl, IListControl
    {
        /// <summary>
        /// Raised by OnItemEditClick, on a double click on a data row or on Enter in the grid with
        /// a record focused; the owner opens the edit screen.
        /// </summary>
        public event EventHandler<EventArgs> ItemEditClick;
        /// <summary>
        /// Raised only through OnItemPrintClick, which derived screens call.
        /// </summary>
        public event EventHandler<EventArgs> ItemPrintClick;

        /// <summary>
        /// Raised by DeleteCurrent before the user is asked; a handler sets Cancel to refuse.
        /// </summary>
        public event EventHandler<CancelEventArgs> BeforeDeleteRecord;

        /// <summary>
        /// Raised just before ExportToFile writes the view; AfterCopyOrExport follows even when the
        /// writer throws.
        /// </summary>
        public event EventHandler BeforeCopyOrExport;
        public event EventHandler AfterCopyOrExport;

        /// <summary>
        /// Null until RegisterControlData; while null, UpdateFilter does nothing and Current falls
        /// back to the base value.
        /// </summary>
        private XPCollection ListData { get; set; }
        /// <summary>
        /// Set by InitializeGrid; Current, the Enter handling, the double-click hit test and export
        /// all use it.
        /// </summary>
        private GridView MainView { get; set; }
        private readonly List<string> textFields = new List<string>();
        /// <summary>
        /// Never null after the constructor, which swaps a null filter for an empty dictionary.
        /// </summary>
        private Dictionary<string, object> fieldFilter;

        #region Properties

        /// <summary>
        /// Stored in the base as the key and turned back into a ControlEnum on each read.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new ControlEnum ControlId
        {
            get { return ControlEnum.GetByKey(base.ControlId); }
            set { base.ControlId = value.Key; }
        }

        protected static IClientConfiguration Config { get { return TormelioUI.Configuration; } }

        protected static ITormelioStrings Strings { get { return TormelioUI.Strings; } }

        /// <summary>
        /// Field values every record shown must have, e.g. "Category.Oid".
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, object> FieldFilter
        {
            get { return fieldFilter; }
        }

        /// <summary>
        /// The fields the search box looks in.
        /// </summary>
        [Browsable(false)]
        public List<string> TextFields
        {
            get { return textFields; }
        }

        /// <summary>
        /// The record of the focused grid row.
        /// </summary>
        [Browsable(false)]
        public override object Current
        {
            get
            {
                if (MainView == null || ListData == null)
                    return base.Current;
                // This is an index into the collection, not a grid row handle, so sorting in the
                // view does not shift it; a negative or out-of-range index, as when no data row is
                // focused, gives null.
                int i = MainView.GetFocusedDataSourceRowIndex();
                return (i >= 0 && i < ListData.Count) ? ListData[i] : null;
            }
        }

        /// <summary>
        /// The words of the search box.
        /// </summary>
        [Browsable(false)]
        public string SearchText
        {
            get { return textEditSearch.Text; }
            set { textEditSearch.Text = value; }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Goes through the filter constructor with null, which gives an empty field filter.
        /// </summary>
        protected TormelioDataListControl()
            : this(null)
        {
        }

        protected TormelioDataListControl(Dictionary<string, object> filter)
        {
            // Set before InitializeComponent; a null filter becomes empty so FieldFilterOperator
            // can iterate it without a check.
            fieldFilter = filter ?? new Dictionary<string, object>();
            InitializeComponent();
            InitializeStrings();
        }

        private void InitializeStrings()
        {
            // Without strings the designer placeholders such as "[find]" stay as captions.
            if (Strings != null)
            {
                labelControlSearch.Text = Strings.FindCaption + ":";
                simpleButtonFind.Text = Strings.FindCaption;
                simpleButtonClear.Text = Strings.ClearCaption;
                toolTipSearch.SetToolTip(textEditSearch, Strings.SearchBoxTip);
            }
        }

        #endregion

        #region Grid and search panel

        /// <summary>
        /// Common grid setup: rows are read-only and a double click or Enter on a row asks for
        /// the edit screen.
        /// </summary>
        protected void InitializeGrid(GridView view)
        {
            // Kept so that Current, the key handling, the hit test and export all work on this
            // view.
            MainView = view;
            view.OptionsBehavior.Editable = false;
            view.OptionsSelection.EnableAppearanceFocusedCell = false;
            view.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            view.DoubleClick += new EventHandler(MainView_DoubleClick);
        }

        /// <summary>
        /// Places a filter control of the screen on the search panel, in a row of its own under
        /// the search box, as wide as the panel.
        /// </summary>
        protected void MoveToSearchPanel(Control control)
        {
            control.Parent = null;
            // Example: a label left of 8 and a panel height of 39 place the control at (8, 35)
            // with a width of the panel width minus 16. The panel then grows by the control's
            // height, so a second call stacks the next control below the first.
            control.Location = new Point(labelControlSearch.Left, panelControlSearch.Height - 4);
            control.Width = panelControlSearch.Width - 2 * labelControlSearch.Left;
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelControlSearch.Height += control.Height;
            panelControlSearch.Controls.Add(control);
        }

        private void MainView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The mouse position is mapped into the grid to find what was clicked, so double
                // clicks on headers, group rows or empty space do not ask for the editor.
                GridHitInfo hi = MainView.CalcHitInfo(MainView.GridControl.PointToClient(Control.MousePosition));
                if (hi.InRow && MainView.IsDataRow(hi.RowHandle))
                    OnItemEditClick();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter in the search box applies the filter, and Enter in the grid with a record
            // focused asks for the edit screen; in any other case the key is processed as usual.
            if (keyData == Keys.Enter)
            {
                try
                {
                    if (textEditSearch.ContainsFocus)
                    {
                        UpdateFilter();
                        return true;
                    }
                    if (MainView != null && MainView.GridControl.ContainsFocus && Current != null)
                    {
                        OnItemEditClick();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Returns true so that the key counts as handled once the error is shown.
                    MsgBox.ShowError(ex);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected void OnItemEditClick()
        {
            if (ItemEditClick != null)
                ItemEditClick(this, new EventArgs());
        }

        protected void OnItemPrintClick()
        {
            if (ItemPrintClick != null)
                ItemPrintClick(this, new EventArgs());
        }

        private void simpleButtonFind_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateFilter();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Emptying the box before reapplying leaves only the field filter and the extra
                // filter in force.
                textEditSearch.Text = string.Empty;
                UpdateFilter();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        #endregion

        #region Data and filter

        /// <summary>
        /// Keeps the collection, so the filters can be applied to it, then registers it with the
        /// base.
        /// </summary>
        protected new void RegisterControlData(XPCollection data, UnitOfWork uow)
        {
            // The base registers the collection first; only then is it kept here.
            base.RegisterControlData(data, uow);
            ListData = data;
        }

        /// <summary>
        /// Loads the records through the filters.
        /// </summary>
        public override void InitializeData()
        {
            // The base runs first; then the filters are applied and the records read.
            base.InitializeData();
            UpdateFilter();
        }

        /// <summary>
        /// A screen's own condition, combined with the others; none in the base.
        /// </summary>
        protected virtual CriteriaOperator ExtraFilterOperator()
        {
            // Null adds no condition to the And in UpdateFilter.
            return null;
        }

        /// <summary>
        /// Applies the field filter, the search words and the extra filter, and reads the records.
        /// </summary>
        protected void UpdateFilter()
        {
            if (ListData == null)
                return;
            // Each part is null when it has nothing to add, and CriteriaOperator.And leaves null
            // operands out.
            ListData.Criteria = CriteriaOperator.And(FieldFilterOperator(), SearchOperator(), ExtraFilterOperator());
            // A screen's collection can start with loading off. The first call turns loading on,
            // which loads with the criteria just set, and later calls reload.
            if (ListData.LoadingEnabled)
                ListData.Reload();
            else
                ListData.LoadingEnabled = true;
        }

        private CriteriaOperator FieldFilterOperator()
        {
            var operands = new List<CriteriaOperator>();
            foreach (KeyValuePair<string, object> f in FieldFilter)
            {
                // A null value becomes an IsNull test. Example: {"Category.Oid": 5, "Parent":
                // null} gives Category.Oid = 5 And Parent Is Null.
                if (f.Value == null)
                    operands.Add(new UnaryOperator(UnaryOperatorType.IsNull, new OperandProperty(f.Key)));
                else
                    operands.Add(new BinaryOperator(f.Key, f.Value, BinaryOperatorType.Equal));
            }
            // An empty filter gives null, which adds no condition.
            return operands.Count == 0 ? null : CriteriaOperator.And(operands.ToArray());
        }

        /// <summary>
        /// Every word must occur in one of the TextFields; null without words or fields.
        /// </summary>
        private CriteriaOperator SearchOperator()
        {
            // Null text counts as empty. The text is split on spaces and tabs with empty parts
            // dropped, so "  red  box" gives two words.
            string[] words = (textEditSearch.Text ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || TextFields.Count == 0)
                return null;
            var all = new List<CriteriaOperator>();
            foreach (string word in words)
            {
                var any = new List<CriteriaOperator>();
                foreach (string field in TextFields)
                    any.Add(new BinaryOperator(field, "%" + word + "%", BinaryOperatorType.Like));
                // Example: with fields A and B and the text "red box", the result is (A Like
                // '%red%' Or B Like '%red%') And (A Like '%box%' Or B Like '%box%').
                all.Add(CriteriaOperator.Or(any.ToArray()));
            }
            return CriteriaOperator.And(all.ToArray());
        }

        /// <summary>
        /// Asks the screen's BeforeDeleteRecord handlers first; the base then asks the user.
        /// </summary>
        public override void DeleteCurrent()
        {
            // Without a focused record nothing happens and no handler is asked.
            if (Current == null)
                return;
            var e = new CancelEventArgs();
            if (BeforeDeleteRecord != null)
                BeforeDeleteRecord(this, e);
            // All handlers share one CancelEventArgs, so the value of Cancel left by the last
            // handler decides.
            if (!e.Cancel)
                base.DeleteCurrent();
        }

        protected bool CheckPermissions(User.UserPermissions p)
        {
            return TormelioUI.CheckPermissions(p);
        }

        #endregion

        #region Export

        public void ExportToPdf()
        {
            // A cancelled dialog gives null, and then nothing is written.
            string file = AskExportFileName("pdf", "PDF (*.pdf)|*.pdf");
            if (file != null)
                ExportToFile(file, MainView.ExportToPdf);
        }

        public void ExportToXls()
        {
            string file = AskExportFileName("xls", "Excel (*.xls)|*.xls");
            if (file != null)
                ExportToFile(file, MainView.ExportToXls);
        }

        /// <summary>
        /// Null when the user cancels. The folder chosen is remembered as LastSavePath.
        /// </summary>
        private string AskExportFileName(string extension, string filter)
        {
            // OverwritePrompt asks before replacing an existing file, and AddExtension appends the
            // extension when the name has none.
            using (var dlg = new SaveFileDialog { DefaultExt = extension, Filter = filter, AddExtension = true, OverwritePrompt = true })
            {
                // When a folder was remembered from an earlier export, the dialog opens in it.
                if (Config != null && !string.IsNullOrEmpty(Config.DefaultValues.LastSavePath))
                    dlg.InitialDirectory = Config.DefaultValues.LastSavePath;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return null;
                // The folder is stored only after the user confirms with OK.
                if (Config != null)
                    Config.DefaultValues.LastSavePath = Path.GetDirectoryName(dlg.FileName);
                return dlg.FileName;
            }
        }

        /// <summary>
        /// Writes the rows shown to the file, between BeforeCopyOrExport and AfterCopyOrExport,
        /// then opens the file.
        /// </summary>
        protected void ExportToFile(string fileName, Action<string> export)
        {
            if (BeforeCopyOrExport != null)
                BeforeCopyOrExport(this, new EventArgs());
            try
            {
                // If the writer throws, AfterCopyOrExport still runs in finally and the exception
                // passes to the caller, so the file is not opened.
                export(fileName);
            }
            finally
            {
                if (AfterCopyOrExport != null)
                    AfterCopyOrExport(this, new EventArgs());
            }
            try
            {
                // Opens the file with the application associated with it; a failure here is only
                // logged as a warning, since the file is already written.
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                TormelioUI.MsgLog.Warn("Could not open {0}: {1}", fileName, ex.Message);
            }
        }

        #endregion

        #region Component initialization

        private PanelControl panelControlSearch;
        private LabelControl labelControlSearch;
        private TextEdit textEditSearch;
        private SimpleButton simpleButtonFind;
        private SimpleButton simpleButtonClear;
        private ToolTip toolTipSearch;

        private void InitializeComponent()
        {
            this.panelControlSearch = new PanelControl();
            this.labelControlSearch = new LabelControl();
            this.textEditSearch = new TextEdit();
            this.simpleButtonFind = new SimpleButton();
            this.simpleButtonClear = new SimpleButton();
            this.toolTipSearch = new ToolTip();
            ((ISupportInitialize)(this.panelControlSearch)).BeginInit();
            this.panelControlSearch.SuspendLayout();
            this.SuspendLayout();
            //
            // panelControlSearch
            //
            this.panelControlSearch.Controls.Add(this.labelControlSearch);
            this.panelControlSearch.Controls.Add(this.textEditSearch);
            this.panelControlSearch.Controls.Add(this.simpleButtonFind);
            this.panelControlSearch.Controls.Add(this.simpleButtonClear);
            this.panelControlSearch.Dock = DockStyle.Top;
            this.panelControlSearch.Location = new Point(0, 0);
            this.panelControlSearch.Name = "panelControlSearch";
            this.panelControlSearch.Size = new Size(886, 39);
            this.panelControlSearch.TabIndex = 0;
            //
            // labelControlSearch
            //
            this.labelControlSearch.Location = new Point(8, 13);
            this.labelControlSearch.Name = "labelControlSearch";
            this.labelControlSearch.Size = new Size(40, 13);
            this.labelControlSearch.Text = "[find]:";
            //
            // textEditSearch
            //
            this.textEditSearch.Location = new Point(52, 9);
            this.textEditSearch.Name = "textEditSearch";
            this.textEditSearch.Size = new Size(160, 20);
            this.textEditSearch.TabIndex = 0;
            //
            // simpleButtonFind
            //
            this.simpleButtonFind.Location = new Point(218, 8);
            this.simpleButtonFind.Name = "simpleButtonFind";
            this.simpleButtonFind.Size = new Size(60, 23);
            this.simpleButtonFind.TabIndex = 1;
            this.simpleButtonFind.Text = "[find]";
            this.simpleButtonFind.Click += new EventHandler(this.simpleButtonFind_Click);
            //
            // simpleButtonClear
            //
            this.simpleButtonClear.Location = new Point(282, 8);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new Size(60, 23);
            this.simpleButtonClear.TabIndex = 2;
            this.simpleButtonClear.Text = "[clear]";
            this.simpleButtonClear.Click += new EventHandler(this.simpleButtonClear_Click);
            //
            // TormelioDataListControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControlSearch);
            this.Name = "TormelioDataListControl";
            this.Size = new Size(886, 445);
            ((ISupportInitialize)(this.panelControlSearch)).EndInit();
            this.panelControlSearch.ResumeLayout(false);
            this.panelControlSearch.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // The tooltip is not in a components container, so it is disposed here.
            if (disposing && toolTipSearch != null)
                toolTipSearch.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
