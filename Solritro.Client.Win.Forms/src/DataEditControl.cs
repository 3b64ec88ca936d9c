/*
 * Provides an edit-form base that either loads one existing record by its id or adds a new record
 * and fills it with default values. The constructor picks the mode: a new record takes the
 * parameter dictionary as its defaults, while an existing one requires an "Oid" entry.
 * InitializeData then loads or adds the record. OnLoad raises RequestPopupData and applies the
 * defaults once. After a new record's first save, the control switches to editing the saved id and
 * reloads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Exceptions;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using Solritro.Data.Core;

namespace Solritro.Client.Win.Forms
{
    public class DataEditControl : SimpleDataControl, IEditControl
    {
        public event EventHandler RequestPopupData;

        /// <summary>
        /// When the caller passes a dictionary, that dictionary itself is stored, so
        /// AddDefaultValue writes into the caller's instance.
        /// </summary>
        private Dictionary<string, Object> Defaults { get; set; }
        /// <summary>
        /// True only from construction of a new-record control until OnLoad has applied the
        /// defaults; it gates AddDefaultValue.
        /// </summary>
        private bool AllowAddDefaults { get; set; }

        protected DataEditControl()
            : base()
        {
            InitializeComponent();
            ObjectID = -1;
            IsAddingNew = false;
            AllowAddDefaults = false;
        }


        /// <summary>
        /// For example, newRecord false with {"Oid": 5} gives ObjectID 5, and newRecord false
        /// without "Oid" leaves -1 and throws. With newRecord true, any "Oid" entry is ignored.
        /// </summary>
        public DataEditControl(Dictionary<string, object> editControlParams, bool newRecord) : base()
        {
            InitializeComponent();
            ObjectID = -1;
            IsAddingNew = false;
            AllowAddDefaults = false;
            if (newRecord)
            {
                IsAddingNew = newRecord;
                if (editControlParams != null)
                {
                    Defaults = editControlParams;
                }
                else
                {
                    Defaults = new Dictionary<string, Object>();
                }
                AllowAddDefaults = true;
            }
            else if ((editControlParams != null) && (editControlParams.ContainsKey("Oid")))
            {
                // This unboxing cast throws InvalidCastException unless the stored value is a
                // boxed int.
                ObjectID = (int)(editControlParams["Oid"]);
            }
            if ((ObjectID == -1) && !(IsAddingNew))
            {
                throw new NotSupportedException("Edit control is missing oid parameter");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers run before the defaults are applied, so the defaults are set after anything
            // the handlers do.
            if (RequestPopupData != null)
            {
                RequestPopupData.Invoke(this, new EventArgs());
            }
            if (Defaults != null && IsAddingNew)
            {
                foreach (KeyValuePair<string, Object> kvp in Defaults)
                {
                    ApplyDefaultValue(kvp.Key, kvp.Value);
                }
                // Once the defaults are applied, any later AddDefaultValue call on a new record
                // throws.
                AllowAddDefaults = false;
            }
        }

        protected override void OnRecordSaved()
        {
            base.OnRecordSaved();
            // The saved object's id becomes ObjectID, so later saves edit that record instead of
            // adding another.
            if (IsAddingNew)
            {
                ObjectID = CurrentObjectId;
                IsAddingNew = false;
                ReloadEditControlViewData();
            }
        }

        protected int ObjectID { get; private set; }
        protected bool IsAddingNew { get; private set; }

        public override void InitializeData()
        {            
            base.InitializeData();
            // Ids of 0 or below are never loaded, so the initial -1 of a new record falls through
            // to AddNew.
            if(ObjectID > 0)
            { 
                ReloadEditControlViewData();
            }
            else if(IsAddingNew)
            {
                ViewData.AddNew();
            }
         }

        private void ReloadEditControlViewData()
        {
            // Events stay disabled while the record loads, and the using block disposes the
            // updater afterwards, so handlers do not fire for values set by loading.
            EventsUpdater updater = new EventsUpdater(this);
            updater.EventsEnabled = false;
            using (updater)
            {
                ViewData.Load(ObjectID);
            }
        }

        protected void AddDefaultValue(string name, Object value)
        {
            // When the control is not adding a new record, the call silently does nothing; it
            // throws only for a new record after OnLoad.
            if (Defaults != null && IsAddingNew)
            {
                if(AllowAddDefaults == false)
                {
                    throw new InvalidOperationException ("System error - AddDefaultValue not allowed in current context");
                }
                Defaults.Add(name, value);
            }
        }

        /// <summary>
        /// Subclasses can override this to set values differently. The base cast throws if Current
        /// does not implement IDomainObject.
        /// </summary>
        protected virtual void ApplyDefaultValue(string name, object value)
        {
            ((IDomainObject)Current).SetMemberValue(name, value);
        }

       
 
        #region Code generated by designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();


            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }
        #endregion

        #endregion
    }
}
