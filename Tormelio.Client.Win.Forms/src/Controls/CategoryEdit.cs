/*
 * Edits one Category record and the property templates that belong to it. The category's fields
 * are bound to xpCollectionCategoryEdit through dataLayoutControl1, and the templates are shown in
 * gridView1 over xpCollectionProperties. Both collections use unitOfWork1 as their session, so
 * template edits and deletions sit in the same unit of work as the category. Construction fills
 * the captions and both lookup lists. InitializeData or ReloadControlData then filters the
 * templates by ObjectID and shows the stored image. Choosing an image writes it and a 16x16 icon
 * to Current, and after a save the main form rebuilds its category buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Solritro.Client.Core.Extensions;
using Solritro.Client.Win.Forms.Extensions;
using static Solritro.Client.Win.Forms.Extensions.GridButtonHelper;
using static Solritro.Client.Win.Forms.SimpleDataControl;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Win.Forms.Controls.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Tormelio.Data.Types;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace Tormelio.Client.Win.Forms.Controls
{
	/// <summary>
	/// Current, ObjectID, EventsEnabled, Strings, SaveChanges and the ValidateData and RecordSaved
	/// events come from the base class; this class only reads or raises them.
	/// </summary>
	internal class CategoryEdit : TormelioDataEditControl
	{
		
		#region CTR, Initialization, Reloading

		/// <summary>
		/// Parameterless constructor for the Windows Forms designer.
		/// </summary>
		private CategoryEdit()
		{
			// Only the controls are built here. There are no captions, lookup sources, grid
			// buttons, icon list or event handlers, so this instance can only be shown in the
			// designer.
			InitializeComponent();
		}

		public CategoryEdit(Dictionary<string, object> editParams, bool newRecord)
			:base(editParams, newRecord)
		{
			InitializeComponent();
			// InitializeStrings must follow InitializeComponent because it writes into the
			// controls that InitializeComponent creates.
			InitializeStrings();

			ControlId = ControlEnum.CategoryEdit;

			// The configured date filter is applied only to new records. Existing records keep
			// their stored value.
			if (IsAddingNew)
			{
				//--- set default value from config

				AddDefaultValue("DocumentListFilter", Config.FilterConfig.DocumentsDateFilter);
			}

			// must-fill
			NameTextEdit.MarkControlAsRequired();

			// grids
			gridView1.AddActionButton(colActions, PredefinedButtons.Delete, Strings.DeleteCaption);
			// The Delete button added to colActions above reaches the template list only through
			// this handler. The icon list filled next gets one item per small image, with text and
			// image index both equal to i (for example "7" with image 7), so list positions match
			// collection indices.
			gridView1.AddActionButtonActionHandler(colActions, propertyTemplateList_ButtonClick);
			// icons
			for (var i = 0; i < imageCollectionSmall.Images.Count; i++)
				imageListBoxControl1.Items.Add(string.Empty + i, i);

			// Validation reports failure by throwing, so this handler's exception message is what
			// the user sees about a missing name.
			ValidateData += CategoryEdit_ValidateData;
			// After a save, the main form's category buttons are rebuilt, if a main form exists.
			RecordSaved += (s, e) => ControlHelper.SaveEventHandler(DoEventsAfterRecordSaved);
		}

		/// <summary>
		/// Sets every visible caption from Strings and builds the two lookup data sources. The
		/// early return happens before SuspendLayout, so no suspend is left without a matching
		/// ResumeLayout.
		/// </summary>
		private void InitializeStrings()
		{
			// With no Strings, the designer's bracketed captions stay, and neither lookup gets a
			// data source.
			if (null == Strings)
				return;
				SuspendLayout();
				ItemForName.Text = Strings.CategoryNameField;
				ItemForComment.Text = Strings.CategoryCommentField;
				ItemForSortingIndex.Text = Strings.CategorySortingIndexField;
				ItemForDocumentListFilter.Text = Strings.DocumentListFilterField;
				GroupForActions.Text = Strings.ActionsCaption;
				GroupForImageEdit.Text = Strings.CategoryImageField;
				GroupForPropertyEdit.Text = Strings.CategoryPropertyTemplatesField;
				GroupForCategoryDetails.Text = Strings.CategoryDetailsGroup;

				colIndex.Caption = Strings.CategorySortingIndexField;
				colType.Caption = Strings.PropertyTypeCaption;
				colName.Caption = Strings.DocumentPropertyNameCaption;
				colGroup.Caption = Strings.DocumentPropertyGroupCaption;
				colValueRequired.Caption = Strings.DocumentPropertyValueIsRequiredCaption;
				colValueIsRecommended.Caption = Strings.DocumentPropertyValueIsRecommendedCaption;
				colDefaultValue.Caption = Strings.DocumentPropertyDefaultValue;
				colActions.Caption = Strings.ActionsCaption;

				checkEditShowLargeIconInMenu.Text = Strings.CategoryUseLargeIcon;
				checkEditEnabled.Text = Strings.EnabledStateCaption;

				simpleButtonAddProperty.Text = Strings.CategoryAddNewPropertyTemplateCaption;

				// One entry per PropertyType member, in the order Enum.GetValues gives, which is
				// by underlying value. The grid's Type column shows RecordName and stores
				// RecordValue.
				List<LookupRecord<PropertyType>> pairs = new List<LookupRecord<PropertyType>>();
				foreach(PropertyType val in Enum.GetValues(typeof(PropertyType)))
				{
					// Every case either replaces this "?" or throws, so no entry is ever added
					// with "?" as its caption.
					string s = "?";
					switch (val)
				{
				case PropertyType.String:	s = Strings.PropertyTypeString;		break;
				case PropertyType.Lookup:		s = Strings.PropertyTypeLookup;		break;
				case PropertyType.Date:		s = Strings.PropertyTypeDate;			break;
				case PropertyType.Decimal:	s = Strings.PropertyTypeDecimal;		break;
				case PropertyType.Int:		s = Strings.PropertyTypeInt;			break;

				// Every PropertyType member needs a caption here. An unmapped value throws while
				// the control is being built.
				default: throw new NotSupportedException(string.Format("Enum value {0} is not supported", Enum.GetName(typeof(PropertyType), val)));
				}

					pairs.Add(new LookupRecord<PropertyType>{RecordName = s, RecordValue = val});
				}
				// propertyTypeListRepositoryItemLookUpEdit is the ColumnEdit of colType. Without
				// this source the Type column has no captions to show.
				this.propertyTypeListRepositoryItemLookUpEdit.DataSource = pairs;

				Array dateFilterValues = Enum.GetValues(typeof(Solritro.Client.Core.Gui.DateRangeFilterEnum));
				{
					List<LookupRecord<int>> pairs2 = new List<LookupRecord<int>>();
					foreach (Solritro.Client.Core.Gui.DateRangeFilterEnum k in dateFilterValues)
					{
						string s = "?";
						switch (k)
						{
							case Solritro.Client.Core.Gui.DateRangeFilterEnum.TodayPlusMinus3Days: s = Strings.DateFilterTodayPlusMinus3Days; break;
							case Solritro.Client.Core.Gui.DateRangeFilterEnum.TodayPlusMinus1Month: s = Strings.DateFilterTodayPlusMinus1Month; break;
							case Solritro.Client.Core.Gui.DateRangeFilterEnum.TodayPlusMinus3Months: s = Strings.DateFilterTodayPlusMinus3Months; break;
							case Solritro.Client.Core.Gui.DateRangeFilterEnum.TodayPlusMinus6Months: s = Strings.DateFilterTodayPlusMinus6Months; break;
							case Solritro.Client.Core.Gui.DateRangeFilterEnum.CurrentYear: s = Strings.DateFilterThisYear; break;
							case Solritro.Client.Core.Gui.DateRangeFilterEnum.CurrentAndLastYear: s = Strings.DateFilterLastTwoYears; break;
							case Solritro.Client.Core.Gui.DateRangeFilterEnum.AllRecords: s = Strings.DateFilterAllRecords; break;

							// As above, an unmapped DateRangeFilterEnum member throws during
							// construction.
							default: throw new NotSupportedException(string.Format("Enum value {0} is not supported", Enum.GetName(typeof(Solritro.Client.Core.Gui.DateRangeFilterEnum), k)));
						}

						// Values are stored as int rather than the enum. The lookup matches
						// EditValue against RecordValue, so the bound DocumentListFilter must hold
						// the same type.
						pairs2.Add(new LookupRecord<int> { RecordName = s, RecordValue = (int)k });
					}
					this.documentsListDateFilterEdit.Properties.DataSource = pairs2;
					// Ends the layout suspension started before the captions were set.
					ResumeLayout();
				}
		}

		public override void InitializeData()
		{
			// Both the category collection and the unit of work are passed to the base class
			// before its initialisation runs.
			RegisterControlData(xpCollectionCategoryEdit, unitOfWork1);
			base.InitializeData();
			// Templates and image are read after base initialisation, so ObjectID and Current
			// refer to the loaded record.
			ReloadPropertyTemplates();
			RefreshCategoryImage();
		}

		/// <summary>
		/// A reload refreshes the templates and the image in the same order as InitializeData,
		/// after the base class has reloaded the record.
		/// </summary>
		public override void ReloadControlData()
		{
			base.ReloadControlData();
			ReloadPropertyTemplates();
			RefreshCategoryImage();
		}

		#endregion

		#region GUI Events

		/// <summary>
		/// Maps the focused grid row to its PropertyTemplate object, or returns null when nothing
		/// is focused.
		/// </summary>
		PropertyTemplate SelectedPropertyTemplate
		{
			get
			{
				var dataSourceIndex = gridView1.GetFocusedDataSourceRowIndex();
				// GetFocusedDataSourceRowIndex returns an index into xpCollectionProperties, not a
				// view row position. The grid sorts by Group then Index, so the two can differ. It
				// returns -1 when no row is focused.
				return dataSourceIndex != -1 ?
					(PropertyTemplate)xpCollectionProperties[dataSourceIndex] : null;
			}
		}

		void CategoryEdit_ValidateData(object sender, EventArgs e)
		{
			// Name is the only field checked here. The thrown message names the missing field by
			// its caption.
			if (NameTextEdit.EditValueIsNullOrEmptyString())
				throw new Exception(string.Format(Strings.FieldX0ValueIsMissing,
																		Strings.CategoryNameField));
		}

		/// <summary>
		/// Only the Delete button acts. Any other button type in colActions is ignored.
		/// </summary>
		void propertyTemplateList_ButtonClick(object sender, ButtonClickEventArgs e)
		{
			try
			{
				// Clicks are ignored while events are disabled.
				if(EventsEnabled && e.Button.Type == PredefinedButtons.Delete)
					DeleteSelectedPropertyTemplate();
			}
			catch (Exception ex)
			{
				// Errors are shown to the user here and do not leave the grid event.
				MsgBox.ShowError(ex);
			}
		}

		/// <summary>
		/// Raised when gridView1.AddNewRow runs in DoUpdatesAddNewProperty. The work is passed on
		/// with the row handle of the new row.
		/// </summary>
		void gridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			DoUpdatesAfterNewPropertyTemplateAdded(e.RowHandle);
		}

		/// <summary>
		/// Two copies are stored: the full image, and a 16x16 icon made from it.
		/// </summary>
		void pictureEdit1_Properties_ImageChanged(object sender, EventArgs e)
		{
			try
			{
				// RefreshCategoryImage turns events off while it shows the stored image. That way,
				// loading a record does not rewrite its Image and Icon.
				if (EventsEnabled)
				{
					((Category)Current).Image = CategoryImagePictureEdit.Image.ToByteArray();
					((Category)Current).Icon = CategoryImagePictureEdit.Image.Resize(new Size(16, 16)).ToByteArray();
				}
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(ex);
			}
		}

		void simpleButtonAddProperty_Click(object sender, EventArgs e)
		{
			try
			{
				if (EventsEnabled)
					DoUpdatesAddNewProperty();
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(ex);
			}
		}

		#region Icon Library

		/// <summary>
		/// A click only shows the large image in CategoryImagePictureEdit. The ImageChanged handler
		/// then stores it on Current.
		/// </summary>
		void imageListBoxControl1_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// The small and large collections list the same keys in the same order. A list
				// index picked from the small icons therefore selects the matching 128x128 image.
				if (imageListBoxControl1.SelectedIndex != -1)
					CategoryImagePictureEdit.Image = imageCollectionLarge.Images[imageListBoxControl1.SelectedIndex];
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(ex);
			}
		}

		#endregion

		#endregion

		#region Refresh Gui

		/// <summary>
		/// Called after every data load. An image pick is not undone by this unless the record is
		/// reloaded.
		/// </summary>
		void RefreshCategoryImage()
		{
				// Showing the stored image raises ImageChanged. The handler writes back to Current
				// only while EventsEnabled is true.
				using (new Solritro.Client.Core.Gui.EventsUpdater(this, false))
				CategoryImagePictureEdit.Image = ((Category)Current).Image.ToImage();
			}

		#endregion

		#region Data Methods

		/// <summary>
		/// The ObjectID is compared through the Category reference, so a new, unsaved record lists
		/// whatever templates match its current key.
		/// </summary>
		void ReloadPropertyTemplates()
		{
			// "Category!Key" compares the key of the referenced Category, so only this record's
			// templates are listed.
			xpCollectionProperties.Criteria = new BinaryOperator(new OperandProperty("Category!Key"),
				new OperandValue(ObjectID), BinaryOperatorType.Equal);

			// The designer leaves loading disabled. Enabling it performs the first load with the
			// criteria just set; later calls must Reload to pick up a changed ObjectID.
			if (!xpCollectionProperties.LoadingEnabled)
				xpCollectionProperties.LoadingEnabled = true;
			else xpCollectionProperties.Reload();
		}

		/// <summary>
		/// Saving first means Current is committed before a template that refers to it is created
		/// and given its defaults.
		/// </summary>
		void DoUpdatesAddNewProperty()
		{
			// Pending edits are saved first. AddNewRow raises InitNewRow, which fills the new
			// template from Current.
			SaveChanges();
			gridView1.AddNewRow();
		}

		/// <summary>
		/// Nothing is removed unless the user confirms the prompt built from the template's
		/// RecordInfo.
		/// </summary>
		void DeleteSelectedPropertyTemplate()
		{
			PropertyTemplate selTemplate = SelectedPropertyTemplate;
			if(MsgBox.AskForDelete(selTemplate.RecordInfo))
			{
				// DeleteObjectOnRemove is set on this collection, so removing the template also
				// deletes it in unitOfWork1.
				xpCollectionProperties.Remove(selTemplate);
			}
		}

		void DoUpdatesAfterNewPropertyTemplateAdded(int rowHandle)
		{
			// The grid's row handle for the new row is mapped to its position in the data source
			// before the collection is indexed, because the view is sorted.
			var newPropertyTemplate = (PropertyTemplate) xpCollectionProperties[gridView1.GetDataSourceRowIndex(rowHandle)];
			// The category passes its defaults to the new template before the index, group and
			// name below are set.
			newPropertyTemplate.ApplyDefaultValues((Category)Current);

			// A count of 1 means the new template is the only one for this category. Only then
			// does it get Index 1 and a starting group.
			if (xpCollectionProperties.Count == 1)
			{
				newPropertyTemplate.Index = 1;
				newPropertyTemplate.Group = Strings.PropertyGroupDefaultValue_Properties;
			}

			// The name is set to the bracketed caption, for example "[Name]" when the caption is
			// "Name". Focus then moves to the Name column so the user can type over it.
			newPropertyTemplate.Name = "[" + Strings.DocumentPropertyNameCaption + "]";
			gridView1.FocusedColumn = colName;
		}

		/// <summary>
		/// Runs through ControlHelper.SaveEventHandler after RecordSaved. Nothing happens when no
		/// main form exists.
		/// </summary>
		void DoEventsAfterRecordSaved()
		{
			if (null != MainFormUI.Default)
				MainFormUI.Default.ReloadCategoryButtons();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Owns the XPCollections, unitOfWork1 and both image collections created in
		/// InitializeComponent, and disposes them in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The single category being edited. Its Name, SortingIndex, UseLargeIcon,
		/// DocumentListFilter, Comment and Enabled are bound to the editors, and it starts with
		/// loading disabled.
		/// </summary>
		private DevExpress.Xpo.XPCollection xpCollectionCategoryEdit;
		/// <summary>
		/// The one session shared by both XPCollections.
		/// </summary>
		private DevExpress.Xpo.UnitOfWork unitOfWork1;
		private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
		private DevExpress.XtraEditors.TextEdit NameTextEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem ItemForName;
		private DevExpress.XtraEditors.MemoEdit CommentMemoEdit;
		private DevExpress.XtraLayout.LayoutControlItem ItemForComment;
		private DevExpress.XtraEditors.PictureEdit CategoryImagePictureEdit;
		private DevExpress.XtraLayout.LayoutControlItem ItemForImage;
		private DevExpress.XtraEditors.SpinEdit sortingIndexSpinEdit;
		private DevExpress.XtraLayout.LayoutControlItem ItemForSortingIndex;
		private DevExpress.XtraGrid.GridControl gridControl1;
		/// <summary>
		/// The templates of this category. DeleteObjectOnRemove is set, and loading stays off until
		/// ReloadPropertyTemplates sets its criteria.
		/// </summary>
		private DevExpress.Xpo.XPCollection xpCollectionProperties;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colIndex;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colType;
		private DevExpress.XtraGrid.Columns.GridColumn colGroup;
		private DevExpress.XtraGrid.Columns.GridColumn colValueRequired;
		private DevExpress.XtraLayout.LayoutControlItem ItemForPropertyTemplates;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propertyTypeListRepositoryItemComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit propertyTypeListRepositoryItemLookUpEdit;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAddProperty;
		private DevExpress.XtraLayout.LayoutControlGroup GroupForActions;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraGrid.Columns.GridColumn colActions;
		private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControl1;
		/// <summary>
		/// Small images for the picker list. Their indices match imageCollectionLarge one to one.
		/// </summary>
		private DevExpress.Utils.ImageCollection imageCollectionSmall;
		private DevExpress.XtraLayout.LayoutControlItem ItemForImageLibrary;
		/// <summary>
		/// 128x128 images, picked by the same index as the small list.
		/// </summary>
		private DevExpress.Utils.ImageCollection imageCollectionLarge;
		private DevExpress.XtraEditors.CheckEdit checkEditShowLargeIconInMenu;
		private DevExpress.XtraLayout.LayoutControlItem ItemForUseLargeIconCheckEdit;
		private DevExpress.XtraLayout.LayoutControlGroup GroupForImageEdit;
		private DevExpress.XtraLayout.LayoutControlGroup GroupForPropertyEdit;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlGroup GroupForCategoryDetails;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraGrid.Columns.GridColumn colValueIsRecommended;
		private DevExpress.XtraGrid.Columns.GridColumn colDefaultValue;
		private DevExpress.XtraLayout.LayoutControlItem ItemForDocumentListFilter;
		private DevExpress.XtraEditors.LookUpEdit documentsListDateFilterEdit;
		private DevExpress.XtraEditors.CheckEdit checkEditEnabled;
		private DevExpress.XtraLayout.LayoutControlItem ItemForEnabled;

		/// <summary>
		/// Disposing components also releases the unit of work and the collections it holds.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout holds three settings the code relies on. Both XPCollections start with
		/// loading disabled, gridView1 sorts by Group and then Index, and both image collections
		/// name the same 145 keys in the same order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryEdit));
			this.xpCollectionCategoryEdit = new DevExpress.Xpo.XPCollection(this.components);
			this.unitOfWork1 = new DevExpress.Xpo.UnitOfWork(this.components);
			this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
			this.checkEditEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.imageListBoxControl1 = new DevExpress.XtraEditors.ImageListBoxControl();
			this.imageCollectionSmall = new DevExpress.Utils.ImageCollection(this.components);
			this.simpleButtonAddProperty = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.xpCollectionProperties = new DevExpress.Xpo.XPCollection(this.components);
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colIndex = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.propertyTypeListRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValueIsRecommended = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValueRequired = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDefaultValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colActions = new DevExpress.XtraGrid.Columns.GridColumn();
			this.propertyTypeListRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.sortingIndexSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.checkEditShowLargeIconInMenu = new DevExpress.XtraEditors.CheckEdit();
			this.CategoryImagePictureEdit = new DevExpress.XtraEditors.PictureEdit();
			this.CommentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.documentsListDateFilterEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.GroupForImageEdit = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ItemForImage = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForImageLibrary = new DevExpress.XtraLayout.LayoutControlItem();
			this.GroupForPropertyEdit = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ItemForPropertyTemplates = new DevExpress.XtraLayout.LayoutControlItem();
			this.GroupForActions = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.GroupForCategoryDetails = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ItemForComment = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForSortingIndex = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForName = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForUseLargeIconCheckEdit = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForDocumentListFilter = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForEnabled = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.imageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.xpCollectionCategoryEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
			this.dataLayoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionSmall)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xpCollectionProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyTypeListRepositoryItemLookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyTypeListRepositoryItemComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sortingIndexSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShowLargeIconInMenu.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CategoryImagePictureEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CommentMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.documentsListDateFilterEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForImageEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForImageLibrary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForPropertyEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForPropertyTemplates)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForCategoryDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForSortingIndex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForUseLargeIconCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentListFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionLarge)).BeginInit();
			this.SuspendLayout();
			// 
			// xpCollectionCategoryEdit
			// 
			this.xpCollectionCategoryEdit.DisplayableProperties = "Name;SortingIndex;UseLargeIcon;DocumentListFilter;Comment;Enabled";
			this.xpCollectionCategoryEdit.LoadingEnabled = false;
			this.xpCollectionCategoryEdit.ObjectType = typeof(Tormelio.Data.Types.Category);
			this.xpCollectionCategoryEdit.Session = this.unitOfWork1;
			// 
			// dataLayoutControl1
			// 
			this.dataLayoutControl1.Controls.Add(this.checkEditEnabled);
			this.dataLayoutControl1.Controls.Add(this.imageListBoxControl1);
			this.dataLayoutControl1.Controls.Add(this.simpleButtonAddProperty);
			this.dataLayoutControl1.Controls.Add(this.gridControl1);
			this.dataLayoutControl1.Controls.Add(this.sortingIndexSpinEdit);
			this.dataLayoutControl1.Controls.Add(this.checkEditShowLargeIconInMenu);
			this.dataLayoutControl1.Controls.Add(this.CategoryImagePictureEdit);
			this.dataLayoutControl1.Controls.Add(this.CommentMemoEdit);
			this.dataLayoutControl1.Controls.Add(this.NameTextEdit);
			this.dataLayoutControl1.Controls.Add(this.documentsListDateFilterEdit);
			this.dataLayoutControl1.DataSource = this.xpCollectionCategoryEdit;
			this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
			this.dataLayoutControl1.Name = "dataLayoutControl1";
			this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(415, 301, 250, 350);
			this.dataLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			this.dataLayoutControl1.Root = this.layoutControlGroup1;
			this.dataLayoutControl1.Size = new System.Drawing.Size(935, 465);
			this.dataLayoutControl1.TabIndex = 0;
			this.dataLayoutControl1.Text = "dataLayoutControl1";
			// 
			// checkEditEnabled
			// 
			this.checkEditEnabled.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionCategoryEdit, "Enabled", true));
			this.checkEditEnabled.Location = new System.Drawing.Point(24, 138);
			this.checkEditEnabled.Name = "checkEditEnabled";
			this.checkEditEnabled.Properties.Caption = "[enabled]";
			this.checkEditEnabled.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.checkEditEnabled.Size = new System.Drawing.Size(321, 19);
			this.checkEditEnabled.StyleController = this.dataLayoutControl1;
			this.checkEditEnabled.TabIndex = 13;
			// 
			// imageListBoxControl1
			// 
			this.imageListBoxControl1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imageListBoxControl1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.imageListBoxControl1.ImageList = this.imageCollectionSmall;
			this.imageListBoxControl1.Location = new System.Drawing.Point(633, 43);
			this.imageListBoxControl1.MultiColumn = true;
			this.imageListBoxControl1.Name = "imageListBoxControl1";
			this.imageListBoxControl1.Size = new System.Drawing.Size(256, 256);
			this.imageListBoxControl1.StyleController = this.dataLayoutControl1;
			this.imageListBoxControl1.TabIndex = 10;
			this.imageListBoxControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.imageListBoxControl1_MouseClick);
			// 
			// imageCollectionSmall
			// 
			this.imageCollectionSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionSmall.ImageStream")));
			this.imageCollectionSmall.Images.SetKeyName(0, "airplane.png");
			this.imageCollectionSmall.Images.SetKeyName(1, "alarmclock.png");
			this.imageCollectionSmall.Images.SetKeyName(2, "at.png");
			this.imageCollectionSmall.Images.SetKeyName(3, "battery.png");
			this.imageCollectionSmall.Images.SetKeyName(4, "book_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(5, "book_green.png");
			this.imageCollectionSmall.Images.SetKeyName(6, "book_red.png");
			this.imageCollectionSmall.Images.SetKeyName(7, "book_yellow.png");
			this.imageCollectionSmall.Images.SetKeyName(8, "box_closed.png");
			this.imageCollectionSmall.Images.SetKeyName(9, "box_software.png");
			this.imageCollectionSmall.Images.SetKeyName(10, "branch.png");
			this.imageCollectionSmall.Images.SetKeyName(11, "brickwall.png");
			this.imageCollectionSmall.Images.SetKeyName(12, "bullet_ball_glass_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(13, "bullet_ball_glass_green.png");
			this.imageCollectionSmall.Images.SetKeyName(14, "bullet_ball_glass_grey.png");
			this.imageCollectionSmall.Images.SetKeyName(15, "bullet_ball_glass_red.png");
			this.imageCollectionSmall.Images.SetKeyName(16, "bullet_ball_glass_yellow.png");
			this.imageCollectionSmall.Images.SetKeyName(17, "businessman.png");
			this.imageCollectionSmall.Images.SetKeyName(18, "businessmen.png");
			this.imageCollectionSmall.Images.SetKeyName(19, "calendar_52.png");
			this.imageCollectionSmall.Images.SetKeyName(20, "car_compact_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(21, "cd.png");
			this.imageCollectionSmall.Images.SetKeyName(22, "cd_burn.png");
			this.imageCollectionSmall.Images.SetKeyName(23, "cd_gold.png");
			this.imageCollectionSmall.Images.SetKeyName(24, "cd_into.png");
			this.imageCollectionSmall.Images.SetKeyName(25, "cd_music.png");
			this.imageCollectionSmall.Images.SetKeyName(26, "cd_out.png");
			this.imageCollectionSmall.Images.SetKeyName(27, "certificate.png");
			this.imageCollectionSmall.Images.SetKeyName(28, "client_network.png");
			this.imageCollectionSmall.Images.SetKeyName(29, "clipboard_empty.png");
			this.imageCollectionSmall.Images.SetKeyName(30, "cloud.png");
			this.imageCollectionSmall.Images.SetKeyName(31, "column-chart.png");
			this.imageCollectionSmall.Images.SetKeyName(32, "component.png");
			this.imageCollectionSmall.Images.SetKeyName(33, "console.png");
			this.imageCollectionSmall.Images.SetKeyName(34, "contract.png");
			this.imageCollectionSmall.Images.SetKeyName(35, "cpu.png");
			this.imageCollectionSmall.Images.SetKeyName(36, "creditcards.png");
			this.imageCollectionSmall.Images.SetKeyName(37, "data.png");
			this.imageCollectionSmall.Images.SetKeyName(38, "data_lock.png");
			this.imageCollectionSmall.Images.SetKeyName(39, "diamond.png");
			this.imageCollectionSmall.Images.SetKeyName(40, "document.png");
			this.imageCollectionSmall.Images.SetKeyName(41, "document_attachment.png");
			this.imageCollectionSmall.Images.SetKeyName(42, "document_certificate.png");
			this.imageCollectionSmall.Images.SetKeyName(43, "document_chart.png");
			this.imageCollectionSmall.Images.SetKeyName(44, "document_exchange.png");
			this.imageCollectionSmall.Images.SetKeyName(45, "document_gear.png");
			this.imageCollectionSmall.Images.SetKeyName(46, "document_heart.png");
			this.imageCollectionSmall.Images.SetKeyName(47, "document_info.png");
			this.imageCollectionSmall.Images.SetKeyName(48, "document_into.png");
			this.imageCollectionSmall.Images.SetKeyName(49, "document_lock.png");
			this.imageCollectionSmall.Images.SetKeyName(50, "document_music.png");
			this.imageCollectionSmall.Images.SetKeyName(51, "document_notebook.png");
			this.imageCollectionSmall.Images.SetKeyName(52, "document_out.png");
			this.imageCollectionSmall.Images.SetKeyName(53, "document_pinned.png");
			this.imageCollectionSmall.Images.SetKeyName(54, "document_time.png");
			this.imageCollectionSmall.Images.SetKeyName(55, "download.png");
			this.imageCollectionSmall.Images.SetKeyName(56, "edit.png");
			this.imageCollectionSmall.Images.SetKeyName(57, "environment.png");
			this.imageCollectionSmall.Images.SetKeyName(58, "export1.png");
			this.imageCollectionSmall.Images.SetKeyName(59, "export2.png");
			this.imageCollectionSmall.Images.SetKeyName(60, "factory.png");
			this.imageCollectionSmall.Images.SetKeyName(61, "find.png");
			this.imageCollectionSmall.Images.SetKeyName(62, "find_text.png");
			this.imageCollectionSmall.Images.SetKeyName(63, "flash.png");
			this.imageCollectionSmall.Images.SetKeyName(64, "flower_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(65, "flower_red.png");
			this.imageCollectionSmall.Images.SetKeyName(66, "flower_white.png");
			this.imageCollectionSmall.Images.SetKeyName(67, "flower_yellow.png");
			this.imageCollectionSmall.Images.SetKeyName(68, "folder_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(69, "folder_closed.png");
			this.imageCollectionSmall.Images.SetKeyName(70, "folder_cubes.png");
			this.imageCollectionSmall.Images.SetKeyName(71, "folder_document.png");
			this.imageCollectionSmall.Images.SetKeyName(72, "folder_forbidden.png");
			this.imageCollectionSmall.Images.SetKeyName(73, "folder_gear.png");
			this.imageCollectionSmall.Images.SetKeyName(74, "folder_green.png");
			this.imageCollectionSmall.Images.SetKeyName(75, "folder_information.png");
			this.imageCollectionSmall.Images.SetKeyName(76, "folder_into.png");
			this.imageCollectionSmall.Images.SetKeyName(77, "folder_lock.png");
			this.imageCollectionSmall.Images.SetKeyName(78, "folder_movie.png");
			this.imageCollectionSmall.Images.SetKeyName(79, "folder_music.png");
			this.imageCollectionSmall.Images.SetKeyName(80, "folder_preferences.png");
			this.imageCollectionSmall.Images.SetKeyName(81, "folder_red.png");
			this.imageCollectionSmall.Images.SetKeyName(82, "folder_refresh.png");
			this.imageCollectionSmall.Images.SetKeyName(83, "folder_time.png");
			this.imageCollectionSmall.Images.SetKeyName(84, "folder_up.png");
			this.imageCollectionSmall.Images.SetKeyName(85, "folder_view.png");
			this.imageCollectionSmall.Images.SetKeyName(86, "folder_warning.png");
			this.imageCollectionSmall.Images.SetKeyName(87, "folder_window.png");
			this.imageCollectionSmall.Images.SetKeyName(88, "folder2_green.png");
			this.imageCollectionSmall.Images.SetKeyName(89, "folder2_red.png");
			this.imageCollectionSmall.Images.SetKeyName(90, "folder2_yellow.png");
			this.imageCollectionSmall.Images.SetKeyName(91, "font.png");
			this.imageCollectionSmall.Images.SetKeyName(92, "form_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(93, "form_green.png");
			this.imageCollectionSmall.Images.SetKeyName(94, "form_red.png");
			this.imageCollectionSmall.Images.SetKeyName(95, "form_yellow.png");
			this.imageCollectionSmall.Images.SetKeyName(96, "gantt-chart.png");
			this.imageCollectionSmall.Images.SetKeyName(97, "garbage.png");
			this.imageCollectionSmall.Images.SetKeyName(98, "garbage_information.png");
			this.imageCollectionSmall.Images.SetKeyName(99, "garbage_ok.png");
			this.imageCollectionSmall.Images.SetKeyName(100, "garbage_warning.png");
			this.imageCollectionSmall.Images.SetKeyName(101, "goldbar.png");
			this.imageCollectionSmall.Images.SetKeyName(102, "heart.png");
			this.imageCollectionSmall.Images.SetKeyName(103, "history2.png");
			this.imageCollectionSmall.Images.SetKeyName(104, "hourglass.png");
			this.imageCollectionSmall.Images.SetKeyName(105, "id_card.png");
			this.imageCollectionSmall.Images.SetKeyName(106, "index.png");
			this.imageCollectionSmall.Images.SetKeyName(107, "keys.png");
			this.imageCollectionSmall.Images.SetKeyName(108, "laptop.png");
			this.imageCollectionSmall.Images.SetKeyName(109, "mail.png");
			this.imageCollectionSmall.Images.SetKeyName(110, "mail_earth.png");
			this.imageCollectionSmall.Images.SetKeyName(111, "mail_forward.png");
			this.imageCollectionSmall.Images.SetKeyName(112, "mail_into.png");
			this.imageCollectionSmall.Images.SetKeyName(113, "money_envelope.png");
			this.imageCollectionSmall.Images.SetKeyName(114, "monitor.png");
			this.imageCollectionSmall.Images.SetKeyName(115, "news.png");
			this.imageCollectionSmall.Images.SetKeyName(116, "office-building.png");
			this.imageCollectionSmall.Images.SetKeyName(117, "paperclip.png");
			this.imageCollectionSmall.Images.SetKeyName(118, "pda.png");
			this.imageCollectionSmall.Images.SetKeyName(119, "phone_conference.png");
			this.imageCollectionSmall.Images.SetKeyName(120, "preferences.png");
			this.imageCollectionSmall.Images.SetKeyName(121, "presentation.png");
			this.imageCollectionSmall.Images.SetKeyName(122, "press.png");
			this.imageCollectionSmall.Images.SetKeyName(123, "printer.png");
			this.imageCollectionSmall.Images.SetKeyName(124, "printer2.png");
			this.imageCollectionSmall.Images.SetKeyName(125, "question_and_answer.png");
			this.imageCollectionSmall.Images.SetKeyName(126, "recycle.png");
			this.imageCollectionSmall.Images.SetKeyName(127, "scales.png");
			this.imageCollectionSmall.Images.SetKeyName(128, "shield.png");
			this.imageCollectionSmall.Images.SetKeyName(129, "shield_green.png");
			this.imageCollectionSmall.Images.SetKeyName(130, "star_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(131, "star_green.png");
			this.imageCollectionSmall.Images.SetKeyName(132, "star_grey.png");
			this.imageCollectionSmall.Images.SetKeyName(133, "star_red.png");
			this.imageCollectionSmall.Images.SetKeyName(134, "star_yellow.png");
			this.imageCollectionSmall.Images.SetKeyName(135, "surveillance_camera.png");
			this.imageCollectionSmall.Images.SetKeyName(136, "telephone.png");
			this.imageCollectionSmall.Images.SetKeyName(137, "text.png");
			this.imageCollectionSmall.Images.SetKeyName(138, "text_rich_colored.png");
			this.imageCollectionSmall.Images.SetKeyName(139, "text_tree.png");
			this.imageCollectionSmall.Images.SetKeyName(140, "truck_blue.png");
			this.imageCollectionSmall.Images.SetKeyName(141, "upload.png");
			this.imageCollectionSmall.Images.SetKeyName(142, "user_headset.png");
			this.imageCollectionSmall.Images.SetKeyName(143, "webcam.png");
			this.imageCollectionSmall.Images.SetKeyName(144, "wrench.png");
			// 
			// simpleButtonAddProperty
			// 
			this.simpleButtonAddProperty.Appearance.Options.UseTextOptions = true;
			this.simpleButtonAddProperty.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButtonAddProperty.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAddProperty.Image")));
			this.simpleButtonAddProperty.Location = new System.Drawing.Point(731, 377);
			this.simpleButtonAddProperty.Name = "simpleButtonAddProperty";
			this.simpleButtonAddProperty.Size = new System.Drawing.Size(146, 38);
			this.simpleButtonAddProperty.StyleController = this.dataLayoutControl1;
			this.simpleButtonAddProperty.TabIndex = 1;
			this.simpleButtonAddProperty.Text = "[add property]";
			this.simpleButtonAddProperty.Click += new System.EventHandler(this.simpleButtonAddProperty_Click);
			// 
			// gridControl1
			// 
			this.gridControl1.DataSource = this.xpCollectionProperties;
			this.gridControl1.Location = new System.Drawing.Point(24, 346);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.propertyTypeListRepositoryItemComboBox,
			this.propertyTypeListRepositoryItemLookUpEdit});
			this.gridControl1.Size = new System.Drawing.Size(691, 95);
			this.gridControl1.TabIndex = 9;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			// 
			// xpCollectionProperties
			// 
			this.xpCollectionProperties.DeleteObjectOnRemove = true;
			this.xpCollectionProperties.DisplayableProperties = "Group;Index;Name;Type;DefaultValue;ValueIsRecommended;ValueIsRequired";
			this.xpCollectionProperties.LoadingEnabled = false;
			this.xpCollectionProperties.ObjectType = typeof(Tormelio.Data.Types.PropertyTemplate);
			this.xpCollectionProperties.Session = this.unitOfWork1;
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colIndex,
			this.colName,
			this.colType,
			this.colGroup,
			this.colValueIsRecommended,
			this.colValueRequired,
			this.colDefaultValue,
			this.colActions});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGroup, DevExpress.Data.ColumnSortOrder.Ascending),
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
			// 
			// colIndex
			// 
			this.colIndex.Caption = "[index]";
			this.colIndex.FieldName = "Index";
			this.colIndex.Name = "colIndex";
			this.colIndex.OptionsColumn.FixedWidth = true;
			this.colIndex.Visible = true;
			this.colIndex.VisibleIndex = 1;
			this.colIndex.Width = 30;
			// 
			// colName
			// 
			this.colName.Caption = "[name]";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 2;
			this.colName.Width = 174;
			// 
			// colType
			// 
			this.colType.Caption = "[type]";
			this.colType.ColumnEdit = this.propertyTypeListRepositoryItemLookUpEdit;
			this.colType.FieldName = "Type";
			this.colType.Name = "colType";
			this.colType.OptionsColumn.FixedWidth = true;
			this.colType.Visible = true;
			this.colType.VisibleIndex = 3;
			// 
			// propertyTypeListRepositoryItemLookUpEdit
			// 
			this.propertyTypeListRepositoryItemLookUpEdit.AutoHeight = false;
			this.propertyTypeListRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.propertyTypeListRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RecordName", "Name")});
			this.propertyTypeListRepositoryItemLookUpEdit.DisplayMember = "RecordName";
			this.propertyTypeListRepositoryItemLookUpEdit.Name = "propertyTypeListRepositoryItemLookUpEdit";
			this.propertyTypeListRepositoryItemLookUpEdit.ShowHeader = false;
			this.propertyTypeListRepositoryItemLookUpEdit.ValueMember = "RecordValue";
			// 
			// colGroup
			// 
			this.colGroup.Caption = "[group]";
			this.colGroup.FieldName = "Group";
			this.colGroup.Name = "colGroup";
			this.colGroup.OptionsColumn.FixedWidth = true;
			this.colGroup.Visible = true;
			this.colGroup.VisibleIndex = 0;
			this.colGroup.Width = 110;
			// 
			// colValueIsRecommended
			// 
			this.colValueIsRecommended.Caption = "[recommended]";
			this.colValueIsRecommended.FieldName = "ValueIsRecommended";
			this.colValueIsRecommended.Name = "colValueIsRecommended";
			this.colValueIsRecommended.OptionsColumn.FixedWidth = true;
			this.colValueIsRecommended.Visible = true;
			this.colValueIsRecommended.VisibleIndex = 5;
			this.colValueIsRecommended.Width = 60;
			// 
			// colValueRequired
			// 
			this.colValueRequired.Caption = "[required]";
			this.colValueRequired.FieldName = "ValueIsRequired";
			this.colValueRequired.Name = "colValueRequired";
			this.colValueRequired.OptionsColumn.FixedWidth = true;
			this.colValueRequired.Visible = true;
			this.colValueRequired.VisibleIndex = 6;
			this.colValueRequired.Width = 60;
			// 
			// colDefaultValue
			// 
			this.colDefaultValue.Caption = "[default]";
			this.colDefaultValue.FieldName = "DefaultValue";
			this.colDefaultValue.Name = "colDefaultValue";
			this.colDefaultValue.Visible = true;
			this.colDefaultValue.VisibleIndex = 4;
			this.colDefaultValue.Width = 124;
			// 
			// colActions
			// 
			this.colActions.Caption = "[actions]";
			this.colActions.Name = "colActions";
			this.colActions.OptionsColumn.FixedWidth = true;
			this.colActions.Visible = true;
			this.colActions.VisibleIndex = 7;
			this.colActions.Width = 40;
			// 
			// propertyTypeListRepositoryItemComboBox
			// 
			this.propertyTypeListRepositoryItemComboBox.AutoHeight = false;
			this.propertyTypeListRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.propertyTypeListRepositoryItemComboBox.Name = "propertyTypeListRepositoryItemComboBox";
			this.propertyTypeListRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// sortingIndexSpinEdit
			// 
			this.sortingIndexSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionCategoryEdit, "SortingIndex", true));
			this.sortingIndexSpinEdit.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.sortingIndexSpinEdit.Location = new System.Drawing.Point(108, 67);
			this.sortingIndexSpinEdit.Name = "sortingIndexSpinEdit";
			this.sortingIndexSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.sortingIndexSpinEdit.Size = new System.Drawing.Size(237, 20);
			this.sortingIndexSpinEdit.StyleController = this.dataLayoutControl1;
			this.sortingIndexSpinEdit.TabIndex = 8;
			// 
			// checkEditShowLargeIconInMenu
			// 
			this.checkEditShowLargeIconInMenu.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionCategoryEdit, "UseLargeIcon", true));
			this.checkEditShowLargeIconInMenu.Location = new System.Drawing.Point(24, 91);
			this.checkEditShowLargeIconInMenu.Name = "checkEditShowLargeIconInMenu";
			this.checkEditShowLargeIconInMenu.Properties.Caption = "[show large icon in main menu]";
			this.checkEditShowLargeIconInMenu.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.checkEditShowLargeIconInMenu.Size = new System.Drawing.Size(321, 19);
			this.checkEditShowLargeIconInMenu.StyleController = this.dataLayoutControl1;
			this.checkEditShowLargeIconInMenu.TabIndex = 11;
			// 
			// CategoryImagePictureEdit
			// 
			this.CategoryImagePictureEdit.Location = new System.Drawing.Point(373, 43);
			this.CategoryImagePictureEdit.Name = "CategoryImagePictureEdit";
			this.CategoryImagePictureEdit.Properties.ImageChanged += new System.EventHandler(this.pictureEdit1_Properties_ImageChanged);
			this.CategoryImagePictureEdit.Size = new System.Drawing.Size(256, 256);
			this.CategoryImagePictureEdit.StyleController = this.dataLayoutControl1;
			this.CategoryImagePictureEdit.TabIndex = 7;
			// 
			// CommentMemoEdit
			// 
			this.CommentMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionCategoryEdit, "Comment", true));
			this.CommentMemoEdit.Location = new System.Drawing.Point(24, 177);
			this.CommentMemoEdit.Name = "CommentMemoEdit";
			this.CommentMemoEdit.Size = new System.Drawing.Size(321, 122);
			this.CommentMemoEdit.StyleController = this.dataLayoutControl1;
			this.CommentMemoEdit.TabIndex = 6;
			// 
			// NameTextEdit
			// 
			this.NameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionCategoryEdit, "Name", true));
			this.NameTextEdit.Location = new System.Drawing.Point(108, 43);
			this.NameTextEdit.Name = "NameTextEdit";
			this.NameTextEdit.Properties.NullText = "[Field value is required]";
			this.NameTextEdit.Size = new System.Drawing.Size(237, 20);
			this.NameTextEdit.StyleController = this.dataLayoutControl1;
			this.NameTextEdit.TabIndex = 5;
			// 
			// documentsListDateFilterEdit
			// 
			this.documentsListDateFilterEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionCategoryEdit, "DocumentListFilter", true));
			this.documentsListDateFilterEdit.Location = new System.Drawing.Point(108, 114);
			this.documentsListDateFilterEdit.Name = "documentsListDateFilterEdit";
			this.documentsListDateFilterEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.documentsListDateFilterEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RecordName", "Name")});
			this.documentsListDateFilterEdit.Properties.DisplayMember = "RecordName";
			this.documentsListDateFilterEdit.Properties.NullText = "?";
			this.documentsListDateFilterEdit.Properties.ShowHeader = false;
			this.documentsListDateFilterEdit.Properties.ValueMember = "RecordValue";
			this.documentsListDateFilterEdit.Size = new System.Drawing.Size(237, 20);
			this.documentsListDateFilterEdit.StyleController = this.dataLayoutControl1;
			this.documentsListDateFilterEdit.TabIndex = 12;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "All Items";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.GroupForImageEdit,
			this.GroupForPropertyEdit,
			this.GroupForCategoryDetails,
			this.emptySpaceItem2});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(935, 465);
			this.layoutControlGroup1.Text = "All Items";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// GroupForImageEdit
			// 
			this.GroupForImageEdit.CustomizationFormText = "[image]";
			this.GroupForImageEdit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.ItemForImage,
			this.ItemForImageLibrary});
			this.GroupForImageEdit.Location = new System.Drawing.Point(349, 0);
			this.GroupForImageEdit.Name = "GroupForImageEdit";
			this.GroupForImageEdit.Size = new System.Drawing.Size(544, 303);
			this.GroupForImageEdit.Text = "[image]";
			// 
			// ItemForImage
			// 
			this.ItemForImage.Control = this.CategoryImagePictureEdit;
			this.ItemForImage.CustomizationFormText = "[image]";
			this.ItemForImage.Location = new System.Drawing.Point(0, 0);
			this.ItemForImage.MaxSize = new System.Drawing.Size(260, 260);
			this.ItemForImage.MinSize = new System.Drawing.Size(260, 260);
			this.ItemForImage.Name = "ItemForImage";
			this.ItemForImage.Size = new System.Drawing.Size(260, 260);
			this.ItemForImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.ItemForImage.Text = "[image]";
			this.ItemForImage.TextLocation = DevExpress.Utils.Locations.Top;
			this.ItemForImage.TextSize = new System.Drawing.Size(0, 0);
			this.ItemForImage.TextToControlDistance = 0;
			this.ItemForImage.TextVisible = false;
			// 
			// ItemForImageLibrary
			// 
			this.ItemForImageLibrary.Control = this.imageListBoxControl1;
			this.ItemForImageLibrary.CustomizationFormText = "layoutControlItem1";
			this.ItemForImageLibrary.Location = new System.Drawing.Point(260, 0);
			this.ItemForImageLibrary.MaxSize = new System.Drawing.Size(260, 260);
			this.ItemForImageLibrary.MinSize = new System.Drawing.Size(260, 260);
			this.ItemForImageLibrary.Name = "ItemForImageLibrary";
			this.ItemForImageLibrary.Size = new System.Drawing.Size(260, 260);
			this.ItemForImageLibrary.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.ItemForImageLibrary.Text = "[image library]";
			this.ItemForImageLibrary.TextLocation = DevExpress.Utils.Locations.Top;
			this.ItemForImageLibrary.TextSize = new System.Drawing.Size(0, 0);
			this.ItemForImageLibrary.TextToControlDistance = 0;
			this.ItemForImageLibrary.TextVisible = false;
			// 
			// GroupForPropertyEdit
			// 
			this.GroupForPropertyEdit.CustomizationFormText = "[properties]";
			this.GroupForPropertyEdit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.ItemForPropertyTemplates,
			this.GroupForActions});
			this.GroupForPropertyEdit.Location = new System.Drawing.Point(0, 303);
			this.GroupForPropertyEdit.Name = "GroupForPropertyEdit";
			this.GroupForPropertyEdit.Size = new System.Drawing.Size(893, 142);
			this.GroupForPropertyEdit.Text = "[properties]";
			// 
			// ItemForPropertyTemplates
			// 
			this.ItemForPropertyTemplates.Control = this.gridControl1;
			this.ItemForPropertyTemplates.CustomizationFormText = "[properties]";
			this.ItemForPropertyTemplates.Location = new System.Drawing.Point(0, 0);
			this.ItemForPropertyTemplates.Name = "ItemForPropertyTemplates";
			this.ItemForPropertyTemplates.Size = new System.Drawing.Size(695, 99);
			this.ItemForPropertyTemplates.Text = "[properties]";
			this.ItemForPropertyTemplates.TextLocation = DevExpress.Utils.Locations.Top;
			this.ItemForPropertyTemplates.TextSize = new System.Drawing.Size(0, 0);
			this.ItemForPropertyTemplates.TextToControlDistance = 0;
			this.ItemForPropertyTemplates.TextVisible = false;
			// 
			// GroupForActions
			// 
			this.GroupForActions.CustomizationFormText = "[actions]";
			this.GroupForActions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2,
			this.emptySpaceItem1});
			this.GroupForActions.Location = new System.Drawing.Point(695, 0);
			this.GroupForActions.Name = "GroupForActions";
			this.GroupForActions.Size = new System.Drawing.Size(174, 99);
			this.GroupForActions.Text = "[actions]";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.simpleButtonAddProperty;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(150, 42);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(150, 42);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(150, 42);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextToControlDistance = 0;
			this.layoutControlItem2.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 42);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(150, 14);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// GroupForCategoryDetails
			// 
			this.GroupForCategoryDetails.CustomizationFormText = "[category details]";
			this.GroupForCategoryDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.ItemForComment,
			this.ItemForSortingIndex,
			this.ItemForName,
			this.ItemForUseLargeIconCheckEdit,
			this.ItemForDocumentListFilter,
			this.ItemForEnabled});
			this.GroupForCategoryDetails.Location = new System.Drawing.Point(0, 0);
			this.GroupForCategoryDetails.Name = "GroupForCategoryDetails";
			this.GroupForCategoryDetails.Size = new System.Drawing.Size(349, 303);
			this.GroupForCategoryDetails.Text = "[category details]";
			// 
			// ItemForComment
			// 
			this.ItemForComment.Control = this.CommentMemoEdit;
			this.ItemForComment.CustomizationFormText = "[comment]";
			this.ItemForComment.Location = new System.Drawing.Point(0, 118);
			this.ItemForComment.MinSize = new System.Drawing.Size(84, 36);
			this.ItemForComment.Name = "ItemForComment";
			this.ItemForComment.Size = new System.Drawing.Size(325, 142);
			this.ItemForComment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.ItemForComment.Text = "[comment]";
			this.ItemForComment.TextLocation = DevExpress.Utils.Locations.Top;
			this.ItemForComment.TextSize = new System.Drawing.Size(80, 13);
			// 
			// ItemForSortingIndex
			// 
			this.ItemForSortingIndex.Control = this.sortingIndexSpinEdit;
			this.ItemForSortingIndex.CustomizationFormText = "[sorting index]";
			this.ItemForSortingIndex.Location = new System.Drawing.Point(0, 24);
			this.ItemForSortingIndex.Name = "ItemForSortingIndex";
			this.ItemForSortingIndex.Size = new System.Drawing.Size(325, 24);
			this.ItemForSortingIndex.Text = "[sorting index]";
			this.ItemForSortingIndex.TextSize = new System.Drawing.Size(80, 13);
			// 
			// ItemForName
			// 
			this.ItemForName.Control = this.NameTextEdit;
			this.ItemForName.CustomizationFormText = "[category name]";
			this.ItemForName.Location = new System.Drawing.Point(0, 0);
			this.ItemForName.MaxSize = new System.Drawing.Size(325, 24);
			this.ItemForName.MinSize = new System.Drawing.Size(325, 24);
			this.ItemForName.Name = "ItemForName";
			this.ItemForName.Size = new System.Drawing.Size(325, 24);
			this.ItemForName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.ItemForName.Text = "[category name]";
			this.ItemForName.TextSize = new System.Drawing.Size(80, 13);
			// 
			// ItemForUseLargeIconCheckEdit
			// 
			this.ItemForUseLargeIconCheckEdit.Control = this.checkEditShowLargeIconInMenu;
			this.ItemForUseLargeIconCheckEdit.CustomizationFormText = "ItemForUseLargeIconCheckEdit";
			this.ItemForUseLargeIconCheckEdit.Location = new System.Drawing.Point(0, 48);
			this.ItemForUseLargeIconCheckEdit.Name = "ItemForUseLargeIconCheckEdit";
			this.ItemForUseLargeIconCheckEdit.Size = new System.Drawing.Size(325, 23);
			this.ItemForUseLargeIconCheckEdit.Text = "ItemForUseLargeIconCheckEdit";
			this.ItemForUseLargeIconCheckEdit.TextSize = new System.Drawing.Size(0, 0);
			this.ItemForUseLargeIconCheckEdit.TextToControlDistance = 0;
			this.ItemForUseLargeIconCheckEdit.TextVisible = false;
			// 
			// ItemForDocumentListFilter
			// 
			this.ItemForDocumentListFilter.Control = this.documentsListDateFilterEdit;
			this.ItemForDocumentListFilter.CustomizationFormText = "[list filter]";
			this.ItemForDocumentListFilter.Location = new System.Drawing.Point(0, 71);
			this.ItemForDocumentListFilter.Name = "ItemForDocumentListFilter";
			this.ItemForDocumentListFilter.Size = new System.Drawing.Size(325, 24);
			this.ItemForDocumentListFilter.Text = "[list filter]";
			this.ItemForDocumentListFilter.TextSize = new System.Drawing.Size(80, 13);
			// 
			// ItemForEnabled
			// 
			this.ItemForEnabled.Control = this.checkEditEnabled;
			this.ItemForEnabled.CustomizationFormText = "[enabled]";
			this.ItemForEnabled.Location = new System.Drawing.Point(0, 95);
			this.ItemForEnabled.Name = "ItemForEnabled";
			this.ItemForEnabled.Size = new System.Drawing.Size(325, 23);
			this.ItemForEnabled.Text = "[enabled]";
			this.ItemForEnabled.TextSize = new System.Drawing.Size(0, 0);
			this.ItemForEnabled.TextToControlDistance = 0;
			this.ItemForEnabled.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new System.Drawing.Point(893, 0);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(22, 445);
			this.emptySpaceItem2.Text = "emptySpaceItem2";
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// imageCollectionLarge
			// 
			this.imageCollectionLarge.ImageSize = new System.Drawing.Size(128, 128);
			this.imageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionLarge.ImageStream")));
			this.imageCollectionLarge.Images.SetKeyName(0, "airplane.png");
			this.imageCollectionLarge.Images.SetKeyName(1, "alarmclock.png");
			this.imageCollectionLarge.Images.SetKeyName(2, "at.png");
			this.imageCollectionLarge.Images.SetKeyName(3, "battery.png");
			this.imageCollectionLarge.Images.SetKeyName(4, "book_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(5, "book_green.png");
			this.imageCollectionLarge.Images.SetKeyName(6, "book_red.png");
			this.imageCollectionLarge.Images.SetKeyName(7, "book_yellow.png");
			this.imageCollectionLarge.Images.SetKeyName(8, "box_closed.png");
			this.imageCollectionLarge.Images.SetKeyName(9, "box_software.png");
			this.imageCollectionLarge.Images.SetKeyName(10, "branch.png");
			this.imageCollectionLarge.Images.SetKeyName(11, "brickwall.png");
			this.imageCollectionLarge.Images.SetKeyName(12, "bullet_ball_glass_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(13, "bullet_ball_glass_green.png");
			this.imageCollectionLarge.Images.SetKeyName(14, "bullet_ball_glass_grey.png");
			this.imageCollectionLarge.Images.SetKeyName(15, "bullet_ball_glass_red.png");
			this.imageCollectionLarge.Images.SetKeyName(16, "bullet_ball_glass_yellow.png");
			this.imageCollectionLarge.Images.SetKeyName(17, "businessman.png");
			this.imageCollectionLarge.Images.SetKeyName(18, "businessmen.png");
			this.imageCollectionLarge.Images.SetKeyName(19, "calendar_52.png");
			this.imageCollectionLarge.Images.SetKeyName(20, "car_compact_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(21, "cd.png");
			this.imageCollectionLarge.Images.SetKeyName(22, "cd_burn.png");
			this.imageCollectionLarge.Images.SetKeyName(23, "cd_gold.png");
			this.imageCollectionLarge.Images.SetKeyName(24, "cd_into.png");
			this.imageCollectionLarge.Images.SetKeyName(25, "cd_music.png");
			this.imageCollectionLarge.Images.SetKeyName(26, "cd_out.png");
			this.imageCollectionLarge.Images.SetKeyName(27, "certificate.png");
			this.imageCollectionLarge.Images.SetKeyName(28, "client_network.png");
			this.imageCollectionLarge.Images.SetKeyName(29, "clipboard_empty.png");
			this.imageCollectionLarge.Images.SetKeyName(30, "cloud.png");
			this.imageCollectionLarge.Images.SetKeyName(31, "column-chart.png");
			this.imageCollectionLarge.Images.SetKeyName(32, "component.png");
			this.imageCollectionLarge.Images.SetKeyName(33, "console.png");
			this.imageCollectionLarge.Images.SetKeyName(34, "contract.png");
			this.imageCollectionLarge.Images.SetKeyName(35, "cpu.png");
			this.imageCollectionLarge.Images.SetKeyName(36, "creditcards.png");
			this.imageCollectionLarge.Images.SetKeyName(37, "data.png");
			this.imageCollectionLarge.Images.SetKeyName(38, "data_lock.png");
			this.imageCollectionLarge.Images.SetKeyName(39, "diamond.png");
			this.imageCollectionLarge.Images.SetKeyName(40, "document.png");
			this.imageCollectionLarge.Images.SetKeyName(41, "document_attachment.png");
			this.imageCollectionLarge.Images.SetKeyName(42, "document_certificate.png");
			this.imageCollectionLarge.Images.SetKeyName(43, "document_chart.png");
			this.imageCollectionLarge.Images.SetKeyName(44, "document_exchange.png");
			this.imageCollectionLarge.Images.SetKeyName(45, "document_gear.png");
			this.imageCollectionLarge.Images.SetKeyName(46, "document_heart.png");
			this.imageCollectionLarge.Images.SetKeyName(47, "document_info.png");
			this.imageCollectionLarge.Images.SetKeyName(48, "document_into.png");
			this.imageCollectionLarge.Images.SetKeyName(49, "document_lock.png");
			this.imageCollectionLarge.Images.SetKeyName(50, "document_music.png");
			this.imageCollectionLarge.Images.SetKeyName(51, "document_notebook.png");
			this.imageCollectionLarge.Images.SetKeyName(52, "document_out.png");
			this.imageCollectionLarge.Images.SetKeyName(53, "document_pinned.png");
			this.imageCollectionLarge.Images.SetKeyName(54, "document_time.png");
			this.imageCollectionLarge.Images.SetKeyName(55, "download.png");
			this.imageCollectionLarge.Images.SetKeyName(56, "edit.png");
			this.imageCollectionLarge.Images.SetKeyName(57, "environment.png");
			this.imageCollectionLarge.Images.SetKeyName(58, "export1.png");
			this.imageCollectionLarge.Images.SetKeyName(59, "export2.png");
			this.imageCollectionLarge.Images.SetKeyName(60, "factory.png");
			this.imageCollectionLarge.Images.SetKeyName(61, "find.png");
			this.imageCollectionLarge.Images.SetKeyName(62, "find_text.png");
			this.imageCollectionLarge.Images.SetKeyName(63, "flash.png");
			this.imageCollectionLarge.Images.SetKeyName(64, "flower_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(65, "flower_red.png");
			this.imageCollectionLarge.Images.SetKeyName(66, "flower_white.png");
			this.imageCollectionLarge.Images.SetKeyName(67, "flower_yellow.png");
			this.imageCollectionLarge.Images.SetKeyName(68, "folder_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(69, "folder_closed.png");
			this.imageCollectionLarge.Images.SetKeyName(70, "folder_cubes.png");
			this.imageCollectionLarge.Images.SetKeyName(71, "folder_document.png");
			this.imageCollectionLarge.Images.SetKeyName(72, "folder_forbidden.png");
			this.imageCollectionLarge.Images.SetKeyName(73, "folder_gear.png");
			this.imageCollectionLarge.Images.SetKeyName(74, "folder_green.png");
			this.imageCollectionLarge.Images.SetKeyName(75, "folder_information.png");
			this.imageCollectionLarge.Images.SetKeyName(76, "folder_into.png");
			this.imageCollectionLarge.Images.SetKeyName(77, "folder_lock.png");
			this.imageCollectionLarge.Images.SetKeyName(78, "folder_movie.png");
			this.imageCollectionLarge.Images.SetKeyName(79, "folder_music.png");
			this.imageCollectionLarge.Images.SetKeyName(80, "folder_preferences.png");
			this.imageCollectionLarge.Images.SetKeyName(81, "folder_red.png");
			this.imageCollectionLarge.Images.SetKeyName(82, "folder_refresh.png");
			this.imageCollectionLarge.Images.SetKeyName(83, "folder_time.png");
			this.imageCollectionLarge.Images.SetKeyName(84, "folder_up.png");
			this.imageCollectionLarge.Images.SetKeyName(85, "folder_view.png");
			this.imageCollectionLarge.Images.SetKeyName(86, "folder_warning.png");
			this.imageCollectionLarge.Images.SetKeyName(87, "folder_window.png");
			this.imageCollectionLarge.Images.SetKeyName(88, "folder2_green.png");
			this.imageCollectionLarge.Images.SetKeyName(89, "folder2_red.png");
			this.imageCollectionLarge.Images.SetKeyName(90, "folder2_yellow.png");
			this.imageCollectionLarge.Images.SetKeyName(91, "font.png");
			this.imageCollectionLarge.Images.SetKeyName(92, "form_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(93, "form_green.png");
			this.imageCollectionLarge.Images.SetKeyName(94, "form_red.png");
			this.imageCollectionLarge.Images.SetKeyName(95, "form_yellow.png");
			this.imageCollectionLarge.Images.SetKeyName(96, "gantt-chart.png");
			this.imageCollectionLarge.Images.SetKeyName(97, "garbage.png");
			this.imageCollectionLarge.Images.SetKeyName(98, "garbage_information.png");
			this.imageCollectionLarge.Images.SetKeyName(99, "garbage_ok.png");
			this.imageCollectionLarge.Images.SetKeyName(100, "garbage_warning.png");
			this.imageCollectionLarge.Images.SetKeyName(101, "goldbar.png");
			this.imageCollectionLarge.Images.SetKeyName(102, "heart.png");
			this.imageCollectionLarge.Images.SetKeyName(103, "history2.png");
			this.imageCollectionLarge.Images.SetKeyName(104, "hourglass.png");
			this.imageCollectionLarge.Images.SetKeyName(105, "id_card.png");
			this.imageCollectionLarge.Images.SetKeyName(106, "index.png");
			this.imageCollectionLarge.Images.SetKeyName(107, "keys.png");
			this.imageCollectionLarge.Images.SetKeyName(108, "laptop.png");
			this.imageCollectionLarge.Images.SetKeyName(109, "mail.png");
			this.imageCollectionLarge.Images.SetKeyName(110, "mail_earth.png");
			this.imageCollectionLarge.Images.SetKeyName(111, "mail_forward.png");
			this.imageCollectionLarge.Images.SetKeyName(112, "mail_into.png");
			this.imageCollectionLarge.Images.SetKeyName(113, "money_envelope.png");
			this.imageCollectionLarge.Images.SetKeyName(114, "monitor.png");
			this.imageCollectionLarge.Images.SetKeyName(115, "news.png");
			this.imageCollectionLarge.Images.SetKeyName(116, "office-building.png");
			this.imageCollectionLarge.Images.SetKeyName(117, "paperclip.png");
			this.imageCollectionLarge.Images.SetKeyName(118, "pda.png");
			this.imageCollectionLarge.Images.SetKeyName(119, "phone_conference.png");
			this.imageCollectionLarge.Images.SetKeyName(120, "preferences.png");
			this.imageCollectionLarge.Images.SetKeyName(121, "presentation.png");
			this.imageCollectionLarge.Images.SetKeyName(122, "press.png");
			this.imageCollectionLarge.Images.SetKeyName(123, "printer.png");
			this.imageCollectionLarge.Images.SetKeyName(124, "printer2.png");
			this.imageCollectionLarge.Images.SetKeyName(125, "question_and_answer.png");
			this.imageCollectionLarge.Images.SetKeyName(126, "recycle.png");
			this.imageCollectionLarge.Images.SetKeyName(127, "scales.png");
			this.imageCollectionLarge.Images.SetKeyName(128, "shield.png");
			this.imageCollectionLarge.Images.SetKeyName(129, "shield_green.png");
			this.imageCollectionLarge.Images.SetKeyName(130, "star_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(131, "star_green.png");
			this.imageCollectionLarge.Images.SetKeyName(132, "star_grey.png");
			this.imageCollectionLarge.Images.SetKeyName(133, "star_red.png");
			this.imageCollectionLarge.Images.SetKeyName(134, "star_yellow.png");
			this.imageCollectionLarge.Images.SetKeyName(135, "surveillance_camera.png");
			this.imageCollectionLarge.Images.SetKeyName(136, "telephone.png");
			this.imageCollectionLarge.Images.SetKeyName(137, "text.png");
			this.imageCollectionLarge.Images.SetKeyName(138, "text_rich_colored.png");
			this.imageCollectionLarge.Images.SetKeyName(139, "text_tree.png");
			this.imageCollectionLarge.Images.SetKeyName(140, "truck_blue.png");
			this.imageCollectionLarge.Images.SetKeyName(141, "upload.png");
			this.imageCollectionLarge.Images.SetKeyName(142, "user_headset.png");
			this.imageCollectionLarge.Images.SetKeyName(143, "webcam.png");
			this.imageCollectionLarge.Images.SetKeyName(144, "wrench.png");
			// 
			// CategoryEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataLayoutControl1);
			this.Name = "CategoryEdit";
			this.Size = new System.Drawing.Size(935, 465);
			((System.ComponentModel.ISupportInitialize)(this.xpCollectionCategoryEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
			this.dataLayoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionSmall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xpCollectionProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyTypeListRepositoryItemLookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyTypeListRepositoryItemComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sortingIndexSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShowLargeIconInMenu.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CategoryImagePictureEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CommentMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.documentsListDateFilterEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForImageEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForImageLibrary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForPropertyEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForPropertyTemplates)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GroupForCategoryDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForSortingIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForUseLargeIconCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentListFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionLarge)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Display/value pair for the lookup editors, whose DisplayMember and ValueMember are
		/// RecordName and RecordValue.
		/// </summary>
		private class LookupRecord<T>
		{
			/// <summary>
			/// Text shown in the lookup's single "Name" column.
			/// </summary>
			public string RecordName { get; set; }
			/// <summary>
			/// Value written to the bound field. It is PropertyType for the grid's Type column and
			/// int for DocumentListFilter.
			/// </summary>
			public T RecordValue { get; set; }
		}
	}
}
