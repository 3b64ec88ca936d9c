using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace Solritro.Client.Core.Gui
{
    public abstract class ControllerBase : IApplicationControllerCore
    {
        public event EventHandler<EventArgs> ListItemEditClick;

        public event EventHandler<EventArgs> ListItemPreviewClick;

        /// <summary>
        /// Saves changes of the active control
        /// </summary>
        public abstract void SaveChanges();

        /// <summary>
        /// Edits current record
        /// </summary>
        public abstract void EditCurrent();

        /// <summary>
        /// Previews current record
        /// </summary>
        public abstract void PreviewCurrent();

        /// <summary>
        /// Deletes current record
        /// </summary>
        public abstract void DeleteCurrent();

        /// <summary>
        /// Creates new record
        /// </summary>
        public abstract void NewRecord();

        /// <summary>
        /// Refreshes application layout
        /// </summary>
        protected abstract void RefreshLayout();

        /// <summary>
        /// Get object edit control
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <param name="editParams">Edit parameters</param>
        /// <param name="newRecord">If a new record is created</param>
        /// <returns>Control object</returns>
        public abstract IGuiControl GetEditControl(int controlId, Dictionary<string, object> editParams, bool newRecord);

        /// <summary>
        /// Get report control
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <param name="filter">Filter values</param>
        /// <returns>Control object</returns>
        public abstract IGuiControl GetReportControl(int controlId, Dictionary<string, object> filter);

        /// <summary>
        /// Get list control
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <param name="filter">Filter values</param>
        /// <returns>Control object</returns>
        public abstract IGuiControl GetListControl(int controlId, Dictionary<string, object> filter);

        /// <summary>
        /// Get view control
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <returns>Control object</returns>
        public abstract IGuiControl GetViewControl(int controlId);

        /// <summary>
        /// Get view control
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <param name="tag">Additional data</param>
        /// <returns>Control object</returns>
        public abstract IGuiControl GetViewControl(int controlId, object tag);

        /// <summary>
        /// Main application form
        /// </summary>
        protected IMainForm MainForm { get; private set; }

        /// <summary>
        /// Notification object
        /// </summary>
        protected INotificationProvider Notifications { get; private set; }

        /// <summary>
        /// The message box.
        /// </summary>
        protected static IMsgBox MsgBox
        {
            get { return CoreUI.MsgBox; }
        }

        /// <summary>
        /// The message log.
        /// </summary>
        protected static IMsgLog MsgLog
        {
            get { return CoreUI.MsgLog; }
        }

        /// <summary>
        /// Breadcrumbs
        /// </summary>
        public List<IGuiControl> BreadcrumbList { get; private set; }

        /// <summary>
        /// Temporary list of controls to dispose
        /// </summary>
        protected List<IGuiControl> ControlsToDispose { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ControllerBase()
        {
            BreadcrumbList = new List<IGuiControl>();
            ControlsToDispose = new List<IGuiControl>();
        }

        public virtual void Register(IMainForm mainForm, INotificationProvider notifications)
        {
            MainForm = mainForm;
            Notifications = notifications;

            MainForm.AfterLoad += MainForm_ControlLoaded;
        }

        /// <summary>
        /// Get object edit control
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <param name="oid">Object ID to edit</param>
        /// <returns>Control object</returns>
        public IGuiControl GetEditControl(int controlId, int oid)
        {
            Dictionary<string, object> editParams = new Dictionary<string, object>();
            editParams.Add("Oid", oid);

            return GetEditControl(controlId, editParams, false);
        }

        /// <summary>
        /// Get object report control
        /// </summary>
        /// <param name="controlId">Control ID</param>
        /// <param name="oid">Object ID to edit</param>
        /// <returns>Control object</returns>
        public IGuiControl GetReportControl(int controlId, int oid)
        {
            Dictionary<string, object> editParams = new Dictionary<string, object>();
            editParams.Add("Oid", oid);

            return GetReportControl(controlId, editParams);
        }

        public IGuiControl GetListControl(int controlId, string field, object filterValue)
        {
            Dictionary<string, object> filters = new Dictionary<string, object>();
            filters.Add(field, filterValue);

            return GetListControl(controlId, filters);
        }

        /// <summary>
        /// Shows notification into tray
        /// </summary>
        /// <param name="text">Notification text</param>
        public void ShowNotification(string text)
        {
            if (Notifications != null)
                Notifications.ShowNotification(text);
        }

        /// <summary>
        /// Shows notification into tray
        /// </summary>
        /// <param name="ex">Error data</param>
        public void ShowNotification(Exception ex)
        {
            if (Notifications != null)
                Notifications.ShowNotification(ex);
        }

        /// <summary>
        /// Do events after main control is loaded
        /// </summary>
        /// <remarks>
        /// Called by main control AfterLoad event
        /// </remarks>
        protected virtual void DoEventsAfterMainControlLoaded()
        {
        }

        /// <summary>
        /// Says if controller allows to close active form
        /// </summary>
        protected virtual bool AllowControlChange
        {
            get
            {
                try
                {
                    if (ActiveControl != null)
                        return ActiveControl.ApplyChangesBeforeClose();
                    else
                        return true;
                }
                catch (Exception ex)
                {
                    MsgBox.ShowError(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens control in a new breadcrumb
        /// </summary>
        /// <param name="ctl">Control to add</param>
        protected void OpenControl(IGuiControl ctl)
        {
            OpenControl(ctl, true);
        }

        /// <summary>
        /// Opens control
        /// </summary>
        /// <param name="ctl">Control to open</param>
        /// <param name="newBreadcrumb">If it's a new breadcrumb or a child to active one</param>
        protected virtual void OpenControl(IGuiControl ctl, bool newBreadcrumb)
        {
            try
            {
                MainForm.ShowWaitForm();

                if (AllowControlChange)
                {
                    FinalizeControl(ctl);
                    ctl.InitializeData();

                    IGuiControl oldCtl = MainForm.ControlInContainer;

                    // Delete controls, which are already not needed
                    foreach (IGuiControl ctlToDispose in ControlsToDispose)
                        ctlToDispose.Dispose();
                    ControlsToDispose.Clear();

                    if (oldCtl != null)
                        if (newBreadcrumb)
                        {
                            ControlsToDispose.Add(oldCtl);
                            foreach (IGuiControl breadcrumb in BreadcrumbList)
                                breadcrumb.Dispose();

                            BreadcrumbList.Clear();
                        }
                        else
                            BreadcrumbList.Add(oldCtl);

                    MainForm.ReplaceControl(ctl);
                }
            }
            finally
            {
                MainForm.HideWaitForm();
                RefreshLayout();
            }
        }

        /// <summary>
        /// Closes current control and shows parent level if exists
        /// </summary>
        public void OpenParentControl()
        {
            if (AllowControlChange)
            {
                if (BreadcrumbList.Count > 0)
                {
                    IGuiControl ctl = BreadcrumbList.Last();
                    BreadcrumbList.Remove(ctl);
                    IGuiControl oldCtl = MainForm.ControlInContainer;

                    if (oldCtl != null)
                        ControlsToDispose.Add(oldCtl);

                    ctl.ReloadControlData();
                    MainForm.ReplaceControl(ctl);
                }
            }

            RefreshLayout();
        }

        /// <summary>
        /// Finalizes setting up control
        /// </summary>
        /// <param name="control">Control to finalize</param>
        protected virtual void FinalizeControl(IGuiControl control)
        {
            object ctl = control.GuiControl;

            if (typeof(IListControl).IsAssignableFrom(ctl.GetType()))
            {
                // Register item click events
                ((IListControl)ctl).ItemEditClick += control_ItemEditClick;
                ((IListControl)ctl).ItemPrintClick += control_ItemPrintClick;
            }

            if (MainForm.PrintPreviewController != null)
            {
                // Register print control
                if (typeof(IPrintControl).IsAssignableFrom(ctl.GetType()))
                    MainForm.PrintControl = ((IPrintControl)ctl).PrintControl;
                else
                    MainForm.PrintControl = null;
            }

            control.ControlDataLoaded += control_ControlDataLoaded;
            control.RecordChanged += control_RecordChanged;
            control.RecordSaved += control_RecordSaved;
        }

        /// <summary>
        /// Handle status changes on the data control
        /// </summary>
        private void OnRecordStatusChanged()
        {
            if (MainForm != null && ActiveControl != null)
            {
                var status = DisabledActions;

                status.SaveActionIsEnabled = ActiveControl.SaveChangesPending;

                MainForm.UpdateActionsStatus(status);
            }
        }

        /// <summary>
        /// Record saved handler
        /// </summary>
        void control_RecordSaved(object sender, EventArgs e)
        {
            OnRecordStatusChanged();
        }

        /// <summary>
        /// Record changed handler
        /// </summary>
        void control_RecordChanged(object sender, EventArgs e)
        {
            OnRecordStatusChanged();
        }

        /// <summary>
        /// Control data loaded handler
        /// </summary>
        void control_ControlDataLoaded(object sender, EventArgs e)
        {
            OnRecordStatusChanged();
        }

        /// <summary>
        /// List item print click handler
        /// </summary>
        void control_ItemPrintClick(object sender, EventArgs e)
        {
            OnListItemPreviewClick();
        }

        /// <summary>
        /// List item click edit handler
        /// </summary>
        void control_ItemEditClick(object sender, EventArgs e)
        {
            OnListItemEditClick();
        }

        /// <summary>
        /// Main control after load handler
        /// </summary>
        void MainForm_ControlLoaded(object sender, EventArgs e)
        {
            DoEventsAfterMainControlLoaded();
        }

        /// <summary>
        /// Safely invokes list item edit click event
        /// </summary>
        protected void OnListItemEditClick()
        {
            if (ListItemEditClick != null)
                ListItemEditClick(this, new EventArgs());
        }

        /// <summary>
        /// Safely invokes list item preview click event
        /// </summary>
        protected void OnListItemPreviewClick()
        {
            if (ListItemPreviewClick != null)
                ListItemPreviewClick(this, new EventArgs());
        }

        /// <summary>
        /// Prepares empty action set
        /// </summary>
        /// <returns>All actions disabled</returns>
        protected static ActionsStatus DisabledActions
        {
            get
            {
                var status = new ActionsStatus();

                status.SaveActionIsEnabled = false;
                status.PrintPreviewActionIsEnabled = false;
                status.PrintPreviewActions = null;

                return status;
            }
        }

        /// <summary>
        /// List actions visibility settings
        /// </summary>
        protected static ActionsVisibility ListActions
        {
            get
            {
                ActionsVisibility result = new ActionsVisibility();

                result.AddActionIsVisible = true;
                result.DeleteActionIsVisible = true;
                result.EditActionIsVisible = true;
                result.DiscardActionIsVisible = false;
                result.SaveActionIsVisible = false;
                result.PrintActionIsVisible = false;

                return result;
            }
        }

        /// <summary>
        /// Read/write list actions visibility settings
        /// </summary>
        protected static ActionsVisibility EditableListActions
        {
            get
            {
                ActionsVisibility result = ListActions;

                result.EditActionIsVisible = false;
                result.SaveActionIsVisible = true;

                return result;
            }
        }

        /// <summary>
        /// Edit actions visibility settings
        /// </summary>
        protected static ActionsVisibility EditActions
        {
            get
            {
                ActionsVisibility result = new ActionsVisibility();

                result.AddActionIsVisible = false;
                result.DeleteActionIsVisible = false;
                result.EditActionIsVisible = false;
                result.DiscardActionIsVisible = false;
                result.SaveActionIsVisible = true;
                result.PrintActionIsVisible = false;

                return result;
            }
        }

        /// <summary>
        /// Printable edit actions visibility settings
        /// </summary>
        protected static ActionsVisibility PrintableEditActions
        {
            get
            {
                ActionsVisibility result = new ActionsVisibility();

                result.AddActionIsVisible = false;
                result.DeleteActionIsVisible = false;
                result.EditActionIsVisible = false;
                result.DiscardActionIsVisible = false;
                result.SaveActionIsVisible = true;
                result.PrintActionIsVisible = true;

                return result;
            }
        }

        /// <summary>
        /// Disable all actions
        /// </summary>
        protected static ActionsVisibility EmptyActions
        {
            get
            {
                ActionsVisibility result = new ActionsVisibility();

                result.AddActionIsVisible = false;
                result.DeleteActionIsVisible = false;
                result.EditActionIsVisible = false;
                result.DiscardActionIsVisible = false;
                result.SaveActionIsVisible = false;
                result.PrintActionIsVisible = false;

                return result;
            }
        }

        protected IGuiControl ActiveControl
        {
            get { return MainForm.ControlInContainer; }
        }

        protected int? ActiveControlID
        {
            get
            {
                IGuiControl ctl = ActiveControl;

                if (ctl != null)
                    return ctl.ControlId;
                else
                    return null;
            }
        }
    }

    public class ActionsVisibility
    {
        public bool EditActionIsVisible { get; set; }

        public bool AddActionIsVisible { get; set; }

        public bool DeleteActionIsVisible { get; set; }

        public bool SaveActionIsVisible { get; set; }

        public bool DiscardActionIsVisible { get; set; }

        public bool PrintActionIsVisible { get; set; }
    }
}
