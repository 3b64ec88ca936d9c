/*
 * Base for screens without records that still meet the IGuiControl contract, so a host can treat
 * them like data screens. The data actions are empty, throw NotSupportedException or report
 * nothing: no pending changes, no session, no current record and an id of -1. GuiControl returns
 * the control itself for a host to dock, and ControlDataLoaded is raised when the control loads.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;

namespace Tormelio.Client.Win.Forms.Controls.Base
{
    /// <summary>
    /// Base of the view-only screens (About, help). They hold no record, so the data actions do
    /// nothing or are refused.
    /// </summary>
    internal class TormelioEmptyControl : XtraUserControl, IGuiControl
    {
        public event EventHandler RecordChanged;
        public event EventHandler RecordSaved;
        public event EventHandler ControlDataLoaded;

        #region Properties

        /// <summary>
        /// -1 until a screen sets ControlId; the explicit IGuiControl.ControlId returns this raw
        /// key.
        /// </summary>
        private int controlId = -1;

        /// <summary>
        /// Stored as the key, as the data controls do; -1 until a screen sets it.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public ControlEnum ControlId
        {
            get { return ControlEnum.GetByKey(controlId); }
            set { controlId = value.Key; }
        }

        int IGuiControl.ControlId
        {
            get { return controlId; }
        }

        [Browsable(false)]
        public object GuiControl
        {
            // Returns the control itself, so a host can cast it to a Control and place it.
            get { return this; }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public bool PopupModeEnabled { get; set; }

        protected static IClientConfiguration Config { get { return TormelioUI.Configuration; } }

        protected static ITormelioStrings Strings { get { return TormelioUI.Strings; } }

        [Browsable(false)]
        public IMsgBox MsgBox
        {
            get { return TormelioUI.MsgBox; }
        }

        #endregion

        #region Ctor

        protected TormelioEmptyControl()
        {
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Raised after base.OnLoad, so handlers run once the control has loaded; there is no
            // data to wait for.
            if (ControlDataLoaded != null)
            {
                ControlDataLoaded(this, new EventArgs());
            }
        }

        #endregion

        #region IDataActions Members

        [Browsable(false)]
        public bool SaveChangesPending
        {
            get { return false; }
        }

        public virtual void InitializeData()
        {
        }

        public virtual void ReloadControlData()
        {
        }

        public void SaveChanges()
        {
            // Save, delete and add all throw, so a host that calls them on these screens gets
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public void DeleteCurrent()
        {
            throw new NotSupportedException();
        }

        public void AddNew()
        {
            throw new NotSupportedException();
        }

        public bool ApplyChangesBeforeClose()
        {
            // With nothing to save, closing is never blocked.
            return true;
        }

        public virtual void ResetFocus()
        {
            // Selects the first tab stop, searching forward through nested controls and wrapping
            // around.
            SelectNextControl(null, true, true, true, true);
        }

        [Browsable(false)]
        public object Session
        {
            get { return null; }
        }

        [Browsable(false)]
        public object Current
        {
            get { return null; }
        }

        [Browsable(false)]
        public int CurrentObjectId
        {
            // -1 because there is no record.
            get { return -1; }
        }

        #endregion
    }
}
