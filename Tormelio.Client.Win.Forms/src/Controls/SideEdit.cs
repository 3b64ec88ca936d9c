/*
 * Edits one Side record in a data-layout form whose editors are bound, through field paths such as
 * "Address.City", to an XPO collection that shares a unit of work with the form. The constructor
 * sets every editor read-only or not from the user's permission, and marks the name as required
 * and some fields as recommended. InitializeData hands the collection and unit of work to the base
 * class. When RequestPopupData fires, the type, country and city lists are refilled from stored
 * unique values and each "default" button is refreshed; a country change also refills the city
 * list. ValidateData rejects a record without a name by throwing.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static Solritro.Client.Win.Forms.SimpleDataControl;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Win.Forms.Controls.Base;
using Tormelio.Data.Types;
using Solritro.Client.Win.Forms.Extensions;
using System.Diagnostics;

namespace Tormelio.Client.Win.Forms.Controls
{
    internal partial class SideEdit : TormelioDataEditControl
    {
        /// <summary>
        /// Runs only InitializeComponent, so no control id, captions, handlers or permission-based
        /// read-only state are set up.
        /// </summary>
        private SideEdit()
        {
            InitializeComponent();
        }

        public SideEdit(Dictionary<string, object> editParams, bool newRecord)
            : base(editParams, newRecord)
        {
            ControlId = ControlEnum.SideEdit;
            InitializeComponent();

            // Must follow InitializeComponent because it writes to layout items created there.
            InitializeStrings();

            RequestPopupData += SideEdit_RequestPopupData;
            ValidateData += SideEdit_ValidateData;

            // The chained assignment gives all sixteen editors the same read-only flag; an editor
            // added to the layout stays editable unless it is added here too.
            bool readOnly = !CheckPermissions(User.UserPermissions.EditDocument);

            NameTextEdit.Properties.ReadOnly = TypeComboEdit.Properties.ReadOnly =
                RegistrationNumberTextEdit.Properties.ReadOnly = VatNumberTextEdit.Properties.ReadOnly =
                webUrlHyperLinkEdit.Properties.ReadOnly =
                ContactPersonTextEdit.Properties.ReadOnly = ContactPhoneTextEdit.Properties.ReadOnly =
                ContactEmailTextEdit.Properties.ReadOnly = ContactFaxTextEdit.Properties.ReadOnly =
                CountryComboBox.Properties.ReadOnly = CityComboBoxEdit.Properties.ReadOnly =
                AddressTextEdit.Properties.ReadOnly = PostCodeTextEdit.Properties.ReadOnly =
                CommentTextEdit.Properties.ReadOnly = EntryDateDateEdit.Properties.ReadOnly = EnabledCheckEdit.Properties.ReadOnly = readOnly;

            // Only the name is required, which matches the single check in SideEdit_ValidateData.
            NameTextEdit.MarkControlAsRequired();
            RegistrationNumberTextEdit.MarkControlAsRecommended();
            CountryComboBox.MarkControlAsRecommended();
            CityComboBoxEdit.MarkControlAsRecommended();
            AddressTextEdit.MarkControlAsRecommended();
        }

        private void InitializeStrings()
        {
            // With no Strings, every caption keeps the bracketed placeholder text set in the
            // designer.
            if (Strings != null)
            {
                SuspendLayout();

                ItemForName.Text = Strings.SideNameField;
                ItemForType.Text = Strings.SideRegistrationTypeField;
                ItemForRegistrationNumber.Text = Strings.SideRegistrationNumberField;
                ItemForVatNumber.Text = Strings.SideVatNumberField;

                ItemForCountry.Text = Strings.AddressCountryField;
                ItemForCity.Text = Strings.AddressCityField;
                ItemForPostCode.Text = Strings.AddressPostCodeField;
                ItemForAddress.Text = Strings.AddressLineField;

                ItemForComment.Text = Strings.SideCommentField;

                ItemForEntryDate.Text = Strings.EntryDateField;

                ItemForWebUrl.Text = Strings.SideWebUrlField;

                ItemForContactPerson.Text = Strings.ContactPersonNameField;
                ItemForContactPhone.Text = Strings.ContactPhoneField;
                ItemForContactEmail.Text = Strings.ContactEmailField;
                ItemForContactFax.Text = Strings.ContactFaxField;

                // "default" matches the Tag of the glyph button built in InitializeComponent; only
                // that button's caption changes.
                TypeComboEdit.UpdateButtonCaption("default", Strings.UseSelectedValueAsDefault);
                CountryComboBox.UpdateButtonCaption("default", Strings.UseSelectedValueAsDefault);
                CityComboBoxEdit.UpdateButtonCaption("default", Strings.UseSelectedValueAsDefault);

                GroupForSideInfo.Text = Strings.SideDetailsGroupCaption;
                // The comment group and the comment item share one string; the item's caption is
                // hidden in the layout, so the group title is what shows.
                GroupForComment.Text = Strings.SideCommentField;
                GroupForPrimaryContactInfo.Text = Strings.SidePrimaryContactGroupCaption;
                GroupForAddress.Text = Strings.AddressDetailsGroupCaption;
                GroupForRecordInfo.Text = Strings.SideRecordInfoGroupCaption;

                EnabledCheckEdit.Text = Strings.EnabledStateCaption;

                ResumeLayout();
            }
        }

        public override void InitializeData()
        {
            // Registers the bound collection and its unit of work with the base class, then lets
            // the base class continue its own setup.
            RegisterControlData(xpCollectionSideEdit, unitOfWork1);
            base.InitializeData();
        }

        void SideEdit_ValidateData(object sender, EventArgs e)
        {
            // Failure is reported by throwing; the message is FieldX0ValueIsMissing formatted with
            // the name field's caption.
            if (NameTextEdit.EditValueIsNullOrEmptyString())
            {
                throw new Exception(String.Format(Strings.FieldX0ValueIsMissing, Strings.SideNameField));
            }
        }

        void SideEdit_RequestPopupData(object sender, EventArgs e)
        {
            // Countries are filled before cities, but FillCityList reads the country editor's
            // current text, not the refreshed list.
            FillSideTypeList();
            FillCountryList();
            FillCityList();

            UpdateTypeComboButtonState();
            UpdateCountryComboButtonState();
            UpdateCityComboButtonState();
        }

        void TypeComboEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (EventsEnabled)
                {
                    UpdateTypeComboButtonState();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        void CountryComboBox_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (EventsEnabled)
                {
                    // Rebuilds the city choices for the newly chosen country; the city value
                    // already in the editor is left as it is.
                    FillCityList();

                    UpdateCountryComboButtonState();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        void CityComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (EventsEnabled)
                {
                    UpdateCityComboButtonState();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        void TypeComboEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The dropdown button is created without a tag, so its Tag is null and only the
                // glyph button tagged "default" reaches UseCurrentTypeAsDefault.
                if (EventsEnabled && e.Button.Tag != null && e.Button.Tag.ToString() == "default")
                {
                    UseCurrentTypeAsDefault();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        void CountryComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (EventsEnabled && e.Button.Tag != null && e.Button.Tag.ToString() == "default")
                {
                    UseCurrentCountryAsDefault();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        void CityComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (EventsEnabled && e.Button.Tag != null && e.Button.Tag.ToString() == "default")
                {
                    UseCurrentCityAsDefault();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        void hyperLinkEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                string url = (webUrlHyperLinkEdit.Text ?? String.Empty).Trim();

                if (!String.IsNullOrEmpty(url))
                {
                    Uri uri;
                    if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                    {
                        Uri.TryCreate("http://" + url, UriKind.Absolute, out uri);
                    }

                    if (uri != null && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(uri.AbsoluteUri);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }


        private void FillCountryList()
        {
            string[] src = Address.GetUniqueCountryList();
            CountryComboBox.Properties.Items.Clear();
            CountryComboBox.Properties.Items.AddRange(src);
        }

        private void FillCityList()
        {
            // Uses the editor's display text, so a country typed by hand but not in the list still
            // selects cities.
            string country = CountryComboBox.Text;

            if (!String.IsNullOrEmpty(country))
            {
                string[] src = Address.GetUniqueCityList(country);
                CityComboBoxEdit.Properties.Items.Clear();
                CityComboBoxEdit.Properties.Items.AddRange(src);
            }
            else
            {
                // An empty country clears the city choices instead of listing every city.
                CityComboBoxEdit.Properties.Items.Clear();
            }
        }

        private void FillSideTypeList()
        {
            string[] src = Side.GetUniqueRegistrationTypeList();
            TypeComboEdit.Properties.Items.Clear();
            TypeComboEdit.Properties.Items.AddRange(src);
        }


        private void UpdateTypeComboButtonState()
        {
            // The third argument is true only when the text differs from the stored default, and
            // the comparison is case-sensitive. Example: text "Ltd" with default "Ltd" gives
            // false; text " Ltd" gives true, because the text here is not trimmed while the saved
            // default is. A null stored default always gives true.
            TypeComboEdit.UpdateButtonState("default", true, !(TypeComboEdit.Text.Equals(DefaultValues.DefaultSideType)));
        }

        private void UpdateCountryComboButtonState()
        {
            CountryComboBox.UpdateButtonState("default", true, !(CountryComboBox.Text.Equals(DefaultValues.DefaultSideCountry)));
        }

        private void UpdateCityComboButtonState()
        {
            CityComboBoxEdit.UpdateButtonState("default", true, !(CityComboBoxEdit.Text.Equals(DefaultValues.DefaultSideCity)));
        }


        private void UseCurrentTypeAsDefault()
        {
            // The trimmed text is written in two places: the static Side.DefaultType and the
            // persisted DefaultValues. An empty editor therefore stores an empty string as the
            // default.
            IDefaultValues defaults = DefaultValues;
            string type = TypeComboEdit.Text.Trim();

            Side.DefaultType = type;
            defaults.DefaultSideType = type;

            // Recomputed at once so the button reflects the newly saved default without waiting
            // for the next edit.
            UpdateTypeComboButtonState();
        }

        private void UseCurrentCountryAsDefault()
        {
            IDefaultValues defaults = DefaultValues;
            string country = CountryComboBox.Text.Trim();

            // The country default goes to Address rather than Side, and the matching DefaultValues
            // entry uses the Side-specific name.
            Address.DefaultCountryName = country;
            defaults.DefaultSideCountry = country;

            UpdateCountryComboButtonState();
        }

        private void UseCurrentCityAsDefault()
        {
            IDefaultValues defaults = DefaultValues;
            string city = CityComboBoxEdit.Text.Trim();

            // Saving a city default does not touch the country default.
            Address.DefaultCityName = city;
            defaults.DefaultSideCity = city;

            UpdateCityComboButtonState();
        }
    }
}
