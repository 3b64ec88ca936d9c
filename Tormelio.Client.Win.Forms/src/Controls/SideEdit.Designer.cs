namespace Tormelio.Client.Win.Forms.Controls
{
    partial class SideEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SideEdit));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.xpCollectionSideEdit = new DevExpress.Xpo.XPCollection(this.components);
            this.unitOfWork1 = new DevExpress.Xpo.UnitOfWork(this.components);
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.ContactFaxTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ContactEmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ContactPhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ContactPersonTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.RegistrationNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.VatNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EntryDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.CityComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CountryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.EnabledCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.PostCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CommentTextEdit = new DevExpress.XtraEditors.MemoEdit();
            this.TypeComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.AddressTextEdit = new DevExpress.XtraEditors.MemoEdit();
            this.webUrlHyperLinkEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.GroupForSideInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForType = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForRegistrationNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForVatNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForWebUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.GroupForAddress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPostCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.GroupForComment = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForComment = new DevExpress.XtraLayout.LayoutControlItem();
            this.GroupForPrimaryContactInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForContactPerson = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForContactPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForContactEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForContactFax = new DevExpress.XtraLayout.LayoutControlItem();
            this.GroupForRecordInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForEntryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemForEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionSideEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContactFaxTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactEmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactPhoneTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactPersonTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VatNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CityComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnabledCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PostCodeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeComboEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webUrlHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForSideInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegistrationNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForVatNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForWebUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPostCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForPrimaryContactInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForRecordInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEntryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // xpCollectionSideEdit
            // 
            this.xpCollectionSideEdit.DisplayableProperties = resources.GetString("xpCollectionSideEdit.DisplayableProperties");
            this.xpCollectionSideEdit.LoadingEnabled = false;
            this.xpCollectionSideEdit.ObjectType = typeof(Tormelio.Data.Types.Side);
            this.xpCollectionSideEdit.Session = this.unitOfWork1;
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.ContactFaxTextEdit);
            this.dataLayoutControl1.Controls.Add(this.ContactEmailTextEdit);
            this.dataLayoutControl1.Controls.Add(this.ContactPhoneTextEdit);
            this.dataLayoutControl1.Controls.Add(this.ContactPersonTextEdit);
            this.dataLayoutControl1.Controls.Add(this.NameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.RegistrationNumberTextEdit);
            this.dataLayoutControl1.Controls.Add(this.VatNumberTextEdit);
            this.dataLayoutControl1.Controls.Add(this.EntryDateDateEdit);
            this.dataLayoutControl1.Controls.Add(this.CityComboBoxEdit);
            this.dataLayoutControl1.Controls.Add(this.CountryComboBox);
            this.dataLayoutControl1.Controls.Add(this.EnabledCheckEdit);
            this.dataLayoutControl1.Controls.Add(this.PostCodeTextEdit);
            this.dataLayoutControl1.Controls.Add(this.CommentTextEdit);
            this.dataLayoutControl1.Controls.Add(this.TypeComboEdit);
            this.dataLayoutControl1.Controls.Add(this.AddressTextEdit);
            this.dataLayoutControl1.Controls.Add(this.webUrlHyperLinkEdit);
            this.dataLayoutControl1.DataSource = this.xpCollectionSideEdit;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1437, 306, 250, 350);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(721, 444);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // ContactFaxTextEdit
            // 
            this.ContactFaxTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "PrimaryContactInfo.Fax", true));
            this.ContactFaxTextEdit.Location = new System.Drawing.Point(108, 282);
            this.ContactFaxTextEdit.Name = "ContactFaxTextEdit";
            this.ContactFaxTextEdit.Size = new System.Drawing.Size(224, 20);
            this.ContactFaxTextEdit.StyleController = this.dataLayoutControl1;
            this.ContactFaxTextEdit.TabIndex = 18;
            // 
            // ContactEmailTextEdit
            // 
            this.ContactEmailTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "PrimaryContactInfo.Email", true));
            this.ContactEmailTextEdit.Location = new System.Drawing.Point(108, 258);
            this.ContactEmailTextEdit.Name = "ContactEmailTextEdit";
            this.ContactEmailTextEdit.Size = new System.Drawing.Size(224, 20);
            this.ContactEmailTextEdit.StyleController = this.dataLayoutControl1;
            this.ContactEmailTextEdit.TabIndex = 17;
            // 
            // ContactPhoneTextEdit
            // 
            this.ContactPhoneTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "PrimaryContactInfo.Phone", true));
            this.ContactPhoneTextEdit.Location = new System.Drawing.Point(108, 234);
            this.ContactPhoneTextEdit.Name = "ContactPhoneTextEdit";
            this.ContactPhoneTextEdit.Size = new System.Drawing.Size(224, 20);
            this.ContactPhoneTextEdit.StyleController = this.dataLayoutControl1;
            this.ContactPhoneTextEdit.TabIndex = 16;
            // 
            // ContactPersonTextEdit
            // 
            this.ContactPersonTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "PrimaryContactInfo.ContactPerson", true));
            this.ContactPersonTextEdit.Location = new System.Drawing.Point(108, 210);
            this.ContactPersonTextEdit.Name = "ContactPersonTextEdit";
            this.ContactPersonTextEdit.Size = new System.Drawing.Size(224, 20);
            this.ContactPersonTextEdit.StyleController = this.dataLayoutControl1;
            this.ContactPersonTextEdit.TabIndex = 15;
            // 
            // NameTextEdit
            // 
            this.NameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Name", true));
            this.NameTextEdit.Location = new System.Drawing.Point(108, 43);
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.Properties.NullText = "[Field value is required]";
            this.NameTextEdit.Size = new System.Drawing.Size(224, 20);
            this.NameTextEdit.StyleController = this.dataLayoutControl1;
            this.NameTextEdit.TabIndex = 4;
            // 
            // RegistrationNumberTextEdit
            // 
            this.RegistrationNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "RegistrationNumber", true));
            this.RegistrationNumberTextEdit.Location = new System.Drawing.Point(108, 93);
            this.RegistrationNumberTextEdit.Name = "RegistrationNumberTextEdit";
            this.RegistrationNumberTextEdit.Size = new System.Drawing.Size(224, 20);
            this.RegistrationNumberTextEdit.StyleController = this.dataLayoutControl1;
            this.RegistrationNumberTextEdit.TabIndex = 6;
            // 
            // VatNumberTextEdit
            // 
            this.VatNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "VatNumber", true));
            this.VatNumberTextEdit.Location = new System.Drawing.Point(108, 117);
            this.VatNumberTextEdit.Name = "VatNumberTextEdit";
            this.VatNumberTextEdit.Size = new System.Drawing.Size(224, 20);
            this.VatNumberTextEdit.StyleController = this.dataLayoutControl1;
            this.VatNumberTextEdit.TabIndex = 7;
            // 
            // EntryDateDateEdit
            // 
            this.EntryDateDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "EntryDate", true));
            this.EntryDateDateEdit.EditValue = null;
            this.EntryDateDateEdit.Location = new System.Drawing.Point(108, 349);
            this.EntryDateDateEdit.Name = "EntryDateDateEdit";
            this.EntryDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EntryDateDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.EntryDateDateEdit.Size = new System.Drawing.Size(224, 20);
            this.EntryDateDateEdit.StyleController = this.dataLayoutControl1;
            this.EntryDateDateEdit.TabIndex = 10;
            // 
            // CityComboBoxEdit
            // 
            this.CityComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Address.City", true));
            this.CityComboBoxEdit.Location = new System.Drawing.Point(444, 67);
            this.CityComboBoxEdit.Name = "CityComboBoxEdit";
            this.CityComboBoxEdit.Properties.ActionButtonIndex = 1;
            this.CityComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "[use as default]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("CityComboBoxEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "default", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CityComboBoxEdit.Size = new System.Drawing.Size(225, 22);
            this.CityComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.CityComboBoxEdit.TabIndex = 12;
            this.CityComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.CityComboBoxEdit_ButtonClick);
            this.CityComboBoxEdit.EditValueChanged += new System.EventHandler(this.CityComboBoxEdit_EditValueChanged);
            // 
            // CountryComboBox
            // 
            this.CountryComboBox.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Address.Country", true));
            this.CountryComboBox.Location = new System.Drawing.Point(444, 43);
            this.CountryComboBox.Name = "CountryComboBox";
            this.CountryComboBox.Properties.ActionButtonIndex = 1;
            this.CountryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "[use as default]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("CountryComboBox.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "default", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CountryComboBox.Size = new System.Drawing.Size(225, 22);
            this.CountryComboBox.StyleController = this.dataLayoutControl1;
            this.CountryComboBox.TabIndex = 13;
            this.CountryComboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.CountryComboBox_ButtonClick);
            this.CountryComboBox.EditValueChanged += new System.EventHandler(this.CountryComboBox_EditValueChanged);
            // 
            // EnabledCheckEdit
            // 
            this.EnabledCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Enabled", true));
            this.EnabledCheckEdit.Location = new System.Drawing.Point(263, 373);
            this.EnabledCheckEdit.Name = "EnabledCheckEdit";
            this.EnabledCheckEdit.Properties.Caption = "[enabled]";
            this.EnabledCheckEdit.Size = new System.Drawing.Size(69, 19);
            this.EnabledCheckEdit.StyleController = this.dataLayoutControl1;
            this.EnabledCheckEdit.TabIndex = 9;
            // 
            // PostCodeTextEdit
            // 
            this.PostCodeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Address.PostCode", true));
            this.PostCodeTextEdit.Location = new System.Drawing.Point(444, 143);
            this.PostCodeTextEdit.Name = "PostCodeTextEdit";
            this.PostCodeTextEdit.Size = new System.Drawing.Size(225, 20);
            this.PostCodeTextEdit.StyleController = this.dataLayoutControl1;
            this.PostCodeTextEdit.TabIndex = 14;
            // 
            // CommentTextEdit
            // 
            this.CommentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Comment", true));
            this.CommentTextEdit.Location = new System.Drawing.Point(360, 210);
            this.CommentTextEdit.Name = "CommentTextEdit";
            this.CommentTextEdit.Size = new System.Drawing.Size(309, 182);
            this.CommentTextEdit.StyleController = this.dataLayoutControl1;
            this.CommentTextEdit.TabIndex = 8;
            // 
            // TypeComboEdit
            // 
            this.TypeComboEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Type", true));
            this.TypeComboEdit.Location = new System.Drawing.Point(108, 67);
            this.TypeComboEdit.Name = "TypeComboEdit";
            this.TypeComboEdit.Properties.ActionButtonIndex = 1;
            this.TypeComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "[use as default]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("TypeComboEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "default", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TypeComboEdit.Size = new System.Drawing.Size(224, 22);
            this.TypeComboEdit.StyleController = this.dataLayoutControl1;
            this.TypeComboEdit.TabIndex = 5;
            this.TypeComboEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TypeComboEdit_ButtonClick);
            this.TypeComboEdit.EditValueChanged += new System.EventHandler(this.TypeComboEdit_EditValueChanged);
            // 
            // AddressTextEdit
            // 
            this.AddressTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "Address.AddressLine", true));
            this.AddressTextEdit.Location = new System.Drawing.Point(444, 93);
            this.AddressTextEdit.Name = "AddressTextEdit";
            this.AddressTextEdit.Size = new System.Drawing.Size(225, 46);
            this.AddressTextEdit.StyleController = this.dataLayoutControl1;
            this.AddressTextEdit.TabIndex = 11;
            // 
            // webUrlHyperLinkEdit
            // 
            this.webUrlHyperLinkEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionSideEdit, "WebUrl", true));
            this.webUrlHyperLinkEdit.Location = new System.Drawing.Point(108, 141);
            this.webUrlHyperLinkEdit.Name = "webUrlHyperLinkEdit";
            this.webUrlHyperLinkEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "[open]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", "open", null, true)});
            this.webUrlHyperLinkEdit.Size = new System.Drawing.Size(224, 22);
            this.webUrlHyperLinkEdit.StyleController = this.dataLayoutControl1;
            this.webUrlHyperLinkEdit.TabIndex = 19;
            this.webUrlHyperLinkEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.hyperLinkEdit1_ButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "All Items";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(710, 426);
            this.layoutControlGroup1.Text = "All Items";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AllowDrawBackground = false;
            this.layoutControlGroup2.CustomizationFormText = "autoGeneratedGroup0";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.GroupForSideInfo,
            this.GroupForAddress,
            this.emptySpaceItem3,
            this.GroupForComment,
            this.GroupForPrimaryContactInfo,
            this.GroupForRecordInfo,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "autoGeneratedGroup0";
            this.layoutControlGroup2.Size = new System.Drawing.Size(690, 406);
            this.layoutControlGroup2.Text = "autoGeneratedGroup0";
            // 
            // GroupForSideInfo
            // 
            this.GroupForSideInfo.CustomizationFormText = "[side info]";
            this.GroupForSideInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForName,
            this.ItemForType,
            this.ItemForRegistrationNumber,
            this.ItemForVatNumber,
            this.ItemForWebUrl});
            this.GroupForSideInfo.Location = new System.Drawing.Point(0, 0);
            this.GroupForSideInfo.Name = "GroupForSideInfo";
            this.GroupForSideInfo.Size = new System.Drawing.Size(336, 167);
            this.GroupForSideInfo.Text = "[side info]";
            // 
            // ItemForName
            // 
            this.ItemForName.Control = this.NameTextEdit;
            this.ItemForName.CustomizationFormText = "[name]";
            this.ItemForName.Location = new System.Drawing.Point(0, 0);
            this.ItemForName.MaxSize = new System.Drawing.Size(312, 24);
            this.ItemForName.MinSize = new System.Drawing.Size(312, 24);
            this.ItemForName.Name = "ItemForName";
            this.ItemForName.Size = new System.Drawing.Size(312, 24);
            this.ItemForName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForName.Text = "[name]";
            this.ItemForName.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForType
            // 
            this.ItemForType.Control = this.TypeComboEdit;
            this.ItemForType.CustomizationFormText = "[type]";
            this.ItemForType.Location = new System.Drawing.Point(0, 24);
            this.ItemForType.Name = "ItemForType";
            this.ItemForType.Size = new System.Drawing.Size(312, 26);
            this.ItemForType.Text = "[type]";
            this.ItemForType.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForRegistrationNumber
            // 
            this.ItemForRegistrationNumber.Control = this.RegistrationNumberTextEdit;
            this.ItemForRegistrationNumber.CustomizationFormText = "[number]";
            this.ItemForRegistrationNumber.Location = new System.Drawing.Point(0, 50);
            this.ItemForRegistrationNumber.Name = "ItemForRegistrationNumber";
            this.ItemForRegistrationNumber.Size = new System.Drawing.Size(312, 24);
            this.ItemForRegistrationNumber.Text = "[number]";
            this.ItemForRegistrationNumber.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForVatNumber
            // 
            this.ItemForVatNumber.Control = this.VatNumberTextEdit;
            this.ItemForVatNumber.CustomizationFormText = "[vat]";
            this.ItemForVatNumber.Location = new System.Drawing.Point(0, 74);
            this.ItemForVatNumber.Name = "ItemForVatNumber";
            this.ItemForVatNumber.Size = new System.Drawing.Size(312, 24);
            this.ItemForVatNumber.Text = "[vat]";
            this.ItemForVatNumber.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForWebUrl
            // 
            this.ItemForWebUrl.Control = this.webUrlHyperLinkEdit;
            this.ItemForWebUrl.CustomizationFormText = "[web url]";
            this.ItemForWebUrl.Location = new System.Drawing.Point(0, 98);
            this.ItemForWebUrl.Name = "ItemForWebUrl";
            this.ItemForWebUrl.Size = new System.Drawing.Size(312, 26);
            this.ItemForWebUrl.Text = "[web url]";
            this.ItemForWebUrl.TextSize = new System.Drawing.Size(80, 13);
            // 
            // GroupForAddress
            // 
            this.GroupForAddress.CustomizationFormText = "[address]";
            this.GroupForAddress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForCountry,
            this.ItemForCity,
            this.ItemForAddress,
            this.ItemForPostCode});
            this.GroupForAddress.Location = new System.Drawing.Point(336, 0);
            this.GroupForAddress.Name = "GroupForAddress";
            this.GroupForAddress.Size = new System.Drawing.Size(337, 167);
            this.GroupForAddress.Text = "[address]";
            // 
            // ItemForCountry
            // 
            this.ItemForCountry.Control = this.CountryComboBox;
            this.ItemForCountry.CustomizationFormText = "[country]";
            this.ItemForCountry.Location = new System.Drawing.Point(0, 0);
            this.ItemForCountry.MaxSize = new System.Drawing.Size(313, 24);
            this.ItemForCountry.MinSize = new System.Drawing.Size(313, 24);
            this.ItemForCountry.Name = "ItemForCountry";
            this.ItemForCountry.Size = new System.Drawing.Size(313, 24);
            this.ItemForCountry.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForCountry.Text = "[country]";
            this.ItemForCountry.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForCity
            // 
            this.ItemForCity.Control = this.CityComboBoxEdit;
            this.ItemForCity.CustomizationFormText = "[city]";
            this.ItemForCity.Location = new System.Drawing.Point(0, 24);
            this.ItemForCity.Name = "ItemForCity";
            this.ItemForCity.Size = new System.Drawing.Size(313, 26);
            this.ItemForCity.Text = "[city]";
            this.ItemForCity.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForAddress
            // 
            this.ItemForAddress.Control = this.AddressTextEdit;
            this.ItemForAddress.CustomizationFormText = "[address]";
            this.ItemForAddress.Location = new System.Drawing.Point(0, 50);
            this.ItemForAddress.Name = "ItemForAddress";
            this.ItemForAddress.Size = new System.Drawing.Size(313, 50);
            this.ItemForAddress.Text = "[address]";
            this.ItemForAddress.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForPostCode
            // 
            this.ItemForPostCode.Control = this.PostCodeTextEdit;
            this.ItemForPostCode.CustomizationFormText = "[post code]";
            this.ItemForPostCode.Location = new System.Drawing.Point(0, 100);
            this.ItemForPostCode.Name = "ItemForPostCode";
            this.ItemForPostCode.Size = new System.Drawing.Size(313, 24);
            this.ItemForPostCode.Text = "[post code]";
            this.ItemForPostCode.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(673, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(17, 396);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // GroupForComment
            // 
            this.GroupForComment.CustomizationFormText = "[additional details]";
            this.GroupForComment.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForComment});
            this.GroupForComment.Location = new System.Drawing.Point(336, 167);
            this.GroupForComment.Name = "GroupForComment";
            this.GroupForComment.Size = new System.Drawing.Size(337, 229);
            this.GroupForComment.Text = "[comment]";
            // 
            // ItemForComment
            // 
            this.ItemForComment.Control = this.CommentTextEdit;
            this.ItemForComment.CustomizationFormText = "[comment]";
            this.ItemForComment.Location = new System.Drawing.Point(0, 0);
            this.ItemForComment.MaxSize = new System.Drawing.Size(313, 186);
            this.ItemForComment.MinSize = new System.Drawing.Size(313, 186);
            this.ItemForComment.Name = "ItemForComment";
            this.ItemForComment.Size = new System.Drawing.Size(313, 186);
            this.ItemForComment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForComment.Text = "[comment]";
            this.ItemForComment.TextLocation = DevExpress.Utils.Locations.Right;
            this.ItemForComment.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForComment.TextToControlDistance = 0;
            this.ItemForComment.TextVisible = false;
            // 
            // GroupForPrimaryContactInfo
            // 
            this.GroupForPrimaryContactInfo.CustomizationFormText = "[primary contact info]";
            this.GroupForPrimaryContactInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForContactPerson,
            this.ItemForContactPhone,
            this.ItemForContactEmail,
            this.ItemForContactFax});
            this.GroupForPrimaryContactInfo.Location = new System.Drawing.Point(0, 167);
            this.GroupForPrimaryContactInfo.Name = "GroupForPrimaryContactInfo";
            this.GroupForPrimaryContactInfo.Size = new System.Drawing.Size(336, 139);
            this.GroupForPrimaryContactInfo.Text = "[primary contact info]";
            // 
            // ItemForContactPerson
            // 
            this.ItemForContactPerson.Control = this.ContactPersonTextEdit;
            this.ItemForContactPerson.CustomizationFormText = "[contact person]";
            this.ItemForContactPerson.Location = new System.Drawing.Point(0, 0);
            this.ItemForContactPerson.Name = "ItemForContactPerson";
            this.ItemForContactPerson.Size = new System.Drawing.Size(312, 24);
            this.ItemForContactPerson.Text = "[contact person]";
            this.ItemForContactPerson.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForContactPhone
            // 
            this.ItemForContactPhone.Control = this.ContactPhoneTextEdit;
            this.ItemForContactPhone.CustomizationFormText = "[phone]";
            this.ItemForContactPhone.Location = new System.Drawing.Point(0, 24);
            this.ItemForContactPhone.Name = "ItemForContactPhone";
            this.ItemForContactPhone.Size = new System.Drawing.Size(312, 24);
            this.ItemForContactPhone.Text = "[phone]";
            this.ItemForContactPhone.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForContactEmail
            // 
            this.ItemForContactEmail.Control = this.ContactEmailTextEdit;
            this.ItemForContactEmail.CustomizationFormText = "[email]";
            this.ItemForContactEmail.Location = new System.Drawing.Point(0, 48);
            this.ItemForContactEmail.Name = "ItemForContactEmail";
            this.ItemForContactEmail.Size = new System.Drawing.Size(312, 24);
            this.ItemForContactEmail.Text = "[email]";
            this.ItemForContactEmail.TextSize = new System.Drawing.Size(80, 13);
            // 
            // ItemForContactFax
            // 
            this.ItemForContactFax.Control = this.ContactFaxTextEdit;
            this.ItemForContactFax.CustomizationFormText = "[fax]";
            this.ItemForContactFax.Location = new System.Drawing.Point(0, 72);
            this.ItemForContactFax.Name = "ItemForContactFax";
            this.ItemForContactFax.Size = new System.Drawing.Size(312, 24);
            this.ItemForContactFax.Text = "[fax]";
            this.ItemForContactFax.TextSize = new System.Drawing.Size(80, 13);
            // 
            // GroupForRecordInfo
            // 
            this.GroupForRecordInfo.CustomizationFormText = "[record info]";
            this.GroupForRecordInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForEntryDate,
            this.emptySpaceItem2,
            this.ItemForEnabled});
            this.GroupForRecordInfo.Location = new System.Drawing.Point(0, 306);
            this.GroupForRecordInfo.Name = "GroupForRecordInfo";
            this.GroupForRecordInfo.Size = new System.Drawing.Size(336, 90);
            this.GroupForRecordInfo.Text = "[record info]";
            // 
            // ItemForEntryDate
            // 
            this.ItemForEntryDate.Control = this.EntryDateDateEdit;
            this.ItemForEntryDate.CustomizationFormText = "[entry date]";
            this.ItemForEntryDate.Location = new System.Drawing.Point(0, 0);
            this.ItemForEntryDate.MaxSize = new System.Drawing.Size(312, 24);
            this.ItemForEntryDate.MinSize = new System.Drawing.Size(312, 24);
            this.ItemForEntryDate.Name = "ItemForEntryDate";
            this.ItemForEntryDate.Size = new System.Drawing.Size(312, 24);
            this.ItemForEntryDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForEntryDate.Text = "[entry date]";
            this.ItemForEntryDate.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(239, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(239, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(239, 23);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForEnabled
            // 
            this.ItemForEnabled.Control = this.EnabledCheckEdit;
            this.ItemForEnabled.CustomizationFormText = "[enabled]";
            this.ItemForEnabled.Location = new System.Drawing.Point(239, 24);
            this.ItemForEnabled.Name = "ItemForEnabled";
            this.ItemForEnabled.Size = new System.Drawing.Size(73, 23);
            this.ItemForEnabled.Text = "[enabled]";
            this.ItemForEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForEnabled.TextToControlDistance = 0;
            this.ItemForEnabled.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 396);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(690, 10);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SideEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "SideEdit";
            this.Size = new System.Drawing.Size(721, 444);
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionSideEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContactFaxTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactEmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactPhoneTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactPersonTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegistrationNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VatNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CityComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnabledCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PostCodeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeComboEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webUrlHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForSideInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegistrationNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForVatNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForWebUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPostCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForPrimaryContactInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForContactFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupForRecordInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEntryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.Xpo.XPCollection xpCollectionSideEdit;
        private DevExpress.Xpo.UnitOfWork unitOfWork1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit NameTextEdit;
        private DevExpress.XtraEditors.TextEdit RegistrationNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit VatNumberTextEdit;
        private DevExpress.XtraEditors.CheckEdit EnabledCheckEdit;
        private DevExpress.XtraEditors.DateEdit EntryDateDateEdit;
        private DevExpress.XtraEditors.ComboBoxEdit CityComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit CountryComboBox;
        private DevExpress.XtraEditors.TextEdit PostCodeTextEdit;
        private DevExpress.XtraEditors.MemoEdit CommentTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForType;
        private DevExpress.XtraLayout.LayoutControlItem ItemForRegistrationNumber;
        private DevExpress.XtraLayout.LayoutControlItem ItemForVatNumber;
        private DevExpress.XtraLayout.LayoutControlItem ItemForComment;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEnabled;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCountry;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCity;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddress;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPostCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEntryDate;
        private DevExpress.XtraLayout.LayoutControlGroup GroupForSideInfo;
        private DevExpress.XtraLayout.LayoutControlGroup GroupForAddress;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup GroupForComment;
        private DevExpress.XtraEditors.ComboBoxEdit TypeComboEdit;
        private DevExpress.XtraEditors.TextEdit ContactFaxTextEdit;
        private DevExpress.XtraEditors.TextEdit ContactEmailTextEdit;
        private DevExpress.XtraEditors.TextEdit ContactPhoneTextEdit;
        private DevExpress.XtraEditors.TextEdit ContactPersonTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup GroupForPrimaryContactInfo;
        private DevExpress.XtraLayout.LayoutControlItem ItemForContactPerson;
        private DevExpress.XtraLayout.LayoutControlItem ItemForContactPhone;
        private DevExpress.XtraLayout.LayoutControlItem ItemForContactEmail;
        private DevExpress.XtraLayout.LayoutControlItem ItemForContactFax;
        private DevExpress.XtraLayout.LayoutControlGroup GroupForRecordInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.MemoEdit AddressTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForWebUrl;
        private DevExpress.XtraEditors.ButtonEdit webUrlHyperLinkEdit;
    }
}
