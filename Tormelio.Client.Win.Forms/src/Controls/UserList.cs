/*
 * Lists User records in a grid sorted by login, fed by an XPCollection on its own unit of work.
 * The constructor builds the grid, applies localized captions, hands the view to the base and
 * marks the login and name columns as text fields. InitializeData registers the collection with
 * the base. Before a delete, AllowDeleteRecord refuses any user with entered documents, and a
 * delete that goes ahead is followed straight away by SaveChanges.
 */
namespace Tormelio.Client.Win.Forms.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Xpo;
    using Solritro.Client.Win.Forms.Extensions;
    using Tormelio.Client.Core;
    using Tormelio.Client.Win.Forms.Controls.Base;
    using Tormelio.Data.Types;

    /// <summary>
    /// Grid of User records. A user who entered documents cannot be deleted.
    /// </summary>
    class UserList : TormelioDataListControl
    {
        private IContainer components;
        private XPCollection xpCollectionUsers;
        private UnitOfWork unitOfWork1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colUserLogin;
        private GridColumn colFirstName;
        private GridColumn colLastName;
        private GridColumn colEditDocumentAllowed;
        private GridColumn colAddDocumentAllowed;
        private GridColumn colDeleteDocumentAllowed;
        private GridColumn colManageConfigurationAllowed;
        private GridColumn colEnabled;

        private UserList() { this.InitializeComponent(); }

        public UserList(Dictionary<string, object> filter)
            : base(filter)
        {
            this.ControlId = ControlEnum.UserList;
            // InitializeStrings and InitializeGrid both need gridView1 and the columns, which
            // exist only after this call.
            this.InitializeComponent();
            this.InitializeStrings();
            this.InitializeGrid(this.gridView1);

            // Each delete request goes through ControlHelper.SaveCancelEventHandler with the event
            // arguments, with AllowDeleteRecord as the check.
            this.BeforeDeleteRecord += (s, e) => ControlHelper.SaveCancelEventHandler(this.AllowDeleteRecord, e);

            // Only the three string columns are listed here; the five permission and enabled flag
            // columns are not.
            this.TextFields.Add(this.colUserLogin.FieldName);
            this.TextFields.Add(this.colFirstName.FieldName);
            this.TextFields.Add(this.colLastName.FieldName);
        }

        private void InitializeStrings()
        {
            if (Strings != null)
            {
                this.SuspendLayout();
                this.colUserLogin.Caption = Strings.UserLoginNameField;
                this.colFirstName.Caption = Strings.FirstNameField;
                this.colLastName.Caption = Strings.LastNameField;
                this.colEditDocumentAllowed.Caption = Strings.EditDocumentAllowedField;
                this.colAddDocumentAllowed.Caption = Strings.AddDocumentAllowedField;
                this.colDeleteDocumentAllowed.Caption = Strings.DeleteDocumentAllowedField;
                this.colManageConfigurationAllowed.Caption = Strings.ManageUsersAllowedField;
                this.colEnabled.Caption = Strings.EnabledStateCaption;
                this.ResumeLayout();
            }
        }

        public override void InitializeData()
        {
            this.RegisterControlData(this.xpCollectionUsers, this.unitOfWork1);
            base.InitializeData();
        }

        /// <summary>
        /// Reads the count from the current row, so Current must be a User. For example, a count of
        /// 3 shows the warning with 3 and returns false, while a count of 0 returns true with no
        /// message.
        /// </summary>
        private bool AllowDeleteRecord()
        {
            int docCount = ((User)this.Current).EnteredDocumentsCount;
            if (docCount > 0)
            {
                MsgBox.ShowWarning(string.Format(Strings.CouldNotDeleteUserBecauseOfX0RelatedDocumentsError, docCount));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletions are saved at once.
        /// </summary>
        protected override void DataSourceDeleteRecord(Solritro.Data.Core.IDomainObject record)
        {
            // The base deletion runs first and SaveChanges second; the reverse order would save
            // before the record is deleted.
            base.DataSourceDeleteRecord(record);
            this.SaveChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike the edit control, this collection's displayable properties leave out Locked. The
        /// grid fills the control and is sorted ascending by login.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.xpCollectionUsers = new XPCollection(this.components);
            this.unitOfWork1 = new UnitOfWork(this.components);
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.colUserLogin = new GridColumn();
            this.colFirstName = new GridColumn();
            this.colLastName = new GridColumn();
            this.colEditDocumentAllowed = new GridColumn();
            this.colAddDocumentAllowed = new GridColumn();
            this.colDeleteDocumentAllowed = new GridColumn();
            this.colManageConfigurationAllowed = new GridColumn();
            this.colEnabled = new GridColumn();
            ((ISupportInitialize)(this.xpCollectionUsers)).BeginInit();
            ((ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // xpCollectionUsers
            // 
            this.xpCollectionUsers.DisplayableProperties = "Oid;UserLogin;FirstName;LastName;EditDocumentAllowed;AddDocumentAllowed;DeleteDocumentAllowed;ManageConfigurationAllowed;Enabled";
            this.xpCollectionUsers.LoadingEnabled = false;
            this.xpCollectionUsers.ObjectType = typeof(User);
            this.xpCollectionUsers.Session = this.unitOfWork1;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.xpCollectionUsers;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 39);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(886, 406);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colUserLogin,
            this.colFirstName,
            this.colLastName,
            this.colEditDocumentAllowed,
            this.colAddDocumentAllowed,
            this.colDeleteDocumentAllowed,
            this.colManageConfigurationAllowed,
            this.colEnabled});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.colUserLogin, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colUserLogin
            // 
            this.colUserLogin.Caption = "[login]";
            this.colUserLogin.FieldName = "UserLogin";
            this.colUserLogin.Name = "colUserLogin";
            this.colUserLogin.Visible = true;
            this.colUserLogin.VisibleIndex = 0;
            // 
            // colFirstName
            // 
            this.colFirstName.Caption = "[first name]";
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 1;
            // 
            // colLastName
            // 
            this.colLastName.Caption = "[last name]";
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 2;
            // 
            // colEditDocumentAllowed
            // 
            this.colEditDocumentAllowed.Caption = "[edit]";
            this.colEditDocumentAllowed.FieldName = "EditDocumentAllowed";
            this.colEditDocumentAllowed.Name = "colEditDocumentAllowed";
            this.colEditDocumentAllowed.OptionsColumn.FixedWidth = true;
            this.colEditDocumentAllowed.Visible = true;
            this.colEditDocumentAllowed.VisibleIndex = 3;
            // 
            // colAddDocumentAllowed
            // 
            this.colAddDocumentAllowed.Caption = "[add]";
            this.colAddDocumentAllowed.FieldName = "AddDocumentAllowed";
            this.colAddDocumentAllowed.Name = "colAddDocumentAllowed";
            this.colAddDocumentAllowed.OptionsColumn.FixedWidth = true;
            this.colAddDocumentAllowed.Visible = true;
            this.colAddDocumentAllowed.VisibleIndex = 4;
            // 
            // colDeleteDocumentAllowed
            // 
            this.colDeleteDocumentAllowed.Caption = "[delete]";
            this.colDeleteDocumentAllowed.FieldName = "DeleteDocumentAllowed";
            this.colDeleteDocumentAllowed.Name = "colDeleteDocumentAllowed";
            this.colDeleteDocumentAllowed.OptionsColumn.FixedWidth = true;
            this.colDeleteDocumentAllowed.Visible = true;
            this.colDeleteDocumentAllowed.VisibleIndex = 5;
            // 
            // colManageConfigurationAllowed
            // 
            this.colManageConfigurationAllowed.Caption = "[manage]";
            this.colManageConfigurationAllowed.FieldName = "ManageConfigurationAllowed";
            this.colManageConfigurationAllowed.Name = "colManageConfigurationAllowed";
            this.colManageConfigurationAllowed.OptionsColumn.FixedWidth = true;
            this.colManageConfigurationAllowed.Visible = true;
            this.colManageConfigurationAllowed.VisibleIndex = 6;
            // 
            // colEnabled
            // 
            this.colEnabled.Caption = "[enabled]";
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.FixedWidth = true;
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 7;
            // 
            // UserList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "UserList";
            this.Size = new Size(886, 445);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((ISupportInitialize)(this.xpCollectionUsers)).EndInit();
            ((ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
