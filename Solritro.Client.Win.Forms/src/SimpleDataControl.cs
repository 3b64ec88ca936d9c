using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;
using Solritro.Data.Core;

namespace Solritro.Client.Win.Forms
{
    /// <summary>
    /// Data-bound base of list and edit screens. A derived control registers its XPCollection and
    /// UnitOfWork with RegisterControlData; this base then loads, saves, deletes and reloads through
    /// ViewData and reports the record state through the IDataActions events.
    /// </summary>
    public class SimpleDataControl : XtraUserControl, IGuiControl, IEventSupport
    {
        public event EventHandler RecordChanged;
        public event EventHandler RecordSaved;
        public event EventHandler ControlDataLoaded;

        /// <summary>
        /// Raised by SaveChanges before anything is committed. A handler refuses the save by
        /// throwing; the exception reaches the caller of SaveChanges.
        /// </summary>
        public event EventHandler<EventArgs> ValidateData;

        #region Construction/Disposing

        protected SimpleDataControl()
        {
            ControlId = -1;
            EventsEnabled = true;
            // The source owns the unit of work and the collection, so both go with this control.
            Disposed += new EventHandler(SimpleDataControl_Disposed);
        }

        private void SimpleDataControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (ViewData != null)
                {
                    ViewData.Dispose();
                    ViewData = null;
                    Uow = null;
                }
            }
            catch
            {
                //eat all exception on disposing
            }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Null until RegisterControlData.
        /// </summary>
        protected IControlSource ViewData { get; private set; }

        private UnitOfWork Uow { get; set; }

        protected bool ControlDataRegistered
        {
            get { return ViewData != null; }
        }

        /// <summary>
        /// Set by ControlValuesChanged for editor values that are not bound to the unit of work.
        /// </summary>
        private bool ValuesChanged { get; set; }

        public static IMsgBox MsgBox
        {
            get { return CoreUI.MsgBox; }
        }

        /// <summary>
        /// The text the save and delete questions name the record by: its RecordInfo property when
        /// it has one, else a placeholder.
        /// </summary>
        private string CurrentRecordInfo
        {
            get
            {
                object current = Current;
                PropertyDescriptor info = current == null ? null : TypeDescriptor.GetProperties(current).Find("RecordInfo", false);
                object text = info == null ? null : info.GetValue(current);
                if (text == null || text.ToString().Length == 0)
                {
                    return CoreUI.Strings.InvalidOrIncompleteRecordInfo;
                }
                return text.ToString();
            }
        }

        #endregion

        #region DatasetManagment

        /// <summary>
        /// The collection must arrive with LoadingEnabled false, so nothing is fetched before
        /// ViewData knows what to load. Registering the same collection again changes nothing.
        /// </summary>
        protected void RegisterControlData(XPCollection data, UnitOfWork uow)
        {
            if (DesignMode)
                return;

            if (ViewData != null)
            {
                if (ViewData.BindingSource == data)
                    return;
                throw new InvalidOperationException("Internal error occured. Control data is already registered.");
            }

            if (data.LoadingEnabled)
            {
                throw new Exception("XPCollection.LoadingEnabled should be set to false in all SimpleDataControl's");
            }

            ViewData = new XPOControlSource(data, uow);
            Uow = uow;
            data.ListChanged += new ListChangedEventHandler(Data_ListChanged);
            ForEachBinding(this, binding => binding.Parse += new ConvertEventHandler(Binding_Parse));
            ViewData.Session.ObjectChanged += new EventHandler(Session_ObjectChanged);
        }

        /// <summary>
        /// An empty editor writes null into the record, as on .NET; Mono passes DBNull on, which
        /// no record member takes.
        /// </summary>
        private static void Binding_Parse(object sender, ConvertEventArgs e)
        {
            if (e.Value == DBNull.Value)
            {
                e.Value = null;
            }
        }

        /// <summary>
        /// The editors bind to the first records loaded while the load still runs with events
        /// switched off, so the loaded values are not taken for the user's edits.
        /// </summary>
        private void Data_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!EventsEnabled && ((IList)sender).Count > 0)
            {
                BindingManagerBase manager = BindingContext[sender];
            }
        }

        private void Session_ObjectChanged(object sender, EventArgs e)
        {
            // Changes made while loading (events switched off) are not the user's edits.
            if (EventsEnabled)
            {
                OnRecordChanged();
            }
        }

        /// <summary>
        /// Marks changes of editors that are not bound to the unit of work as pending. Ignored while
        /// events are switched off, so values written while loading do not count.
        /// </summary>
        protected void ControlValuesChanged()
        {
            if (EventsEnabled)
            {
                ValuesChanged = true;
                OnRecordChanged();
            }
        }

        /// <summary>
        /// Commits the unit of work. Override to write unbound values first.
        /// </summary>
        protected virtual bool DataSourceCommitChanges()
        {
            ViewData.Session.SaveChanges();
            return true;
        }

        /// <summary>
        /// Marks the record deleted in the unit of work and takes it out of the list; nothing is
        /// committed here.
        /// </summary>
        protected virtual void DataSourceDeleteRecord(IDomainObject record)
        {
            ViewData.Session.Delete(record);
            IList list = ViewData.BindingSource as IList;
            if (list != null && list.Contains(record))
            {
                list.Remove(record);
            }
        }

        /// <summary>
        /// Pending edits go back to the stored values: the unit of work drops them and the records
        /// are read again.
        /// </summary>
        private void DiscardChanges()
        {
            Uow.DropChanges();
            using (new EventsUpdater(this, false))
            {
                ViewData.Refresh();
            }
            ValuesChanged = false;
        }

        /// <summary>
        /// Writes what the bound editors show into the record, also for an editor that has not been
        /// validated yet (focus still in it while a toolbar button saves).
        /// </summary>
        private void EndCurrentEdit()
        {
            if (ViewData.BindingSource.Count > 0)
            {
                ForEachBinding(this, binding =>
                {
                    if (binding.IsBinding)
                    {
                        binding.WriteValue();
                    }
                });
                BindingContext[ViewData.BindingSource].EndCurrentEdit();
            }
        }

        /// <summary>
        /// Runs the action on every binding of this control's editors to the registered collection.
        /// </summary>
        private void ForEachBinding(Control parent, Action<Binding> action)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.DataSource == ViewData.BindingSource)
                    {
                        action(binding);
                    }
                }
                ForEachBinding(control, action);
            }
        }

        #endregion

        #region Events

        protected virtual void OnRecordChanged()
        {
            if (RecordChanged != null)
            {
                RecordChanged(this, new EventArgs());
            }
        }

        protected virtual void OnRecordSaved()
        {
            if (RecordSaved != null)
            {
                RecordSaved(this, new EventArgs());
            }
        }

        protected virtual void OnControlDataLoaded()
        {
            if (ControlDataLoaded != null)
            {
                ControlDataLoaded(this, new EventArgs());
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The controller loads the data before the control is shown.
            if (ControlDataRegistered)
            {
                OnControlDataLoaded();
            }
        }

        #endregion

        #region IEventSupport Members

        [ReadOnly(true), Browsable(false)]
        public bool EventsEnabled { get; set; }

        #endregion

        #region IGuiControl Implementation

        [ReadOnly(true), Browsable(false)]
        public int ControlId { get; set; }

        [Browsable(false)]
        public object GuiControl
        {
            get { return this; }
        }

        [ReadOnly(true), Browsable(false)]
        public bool PopupModeEnabled { get; set; }

        #endregion

        #region IDataActions Members

        [Browsable(false)]
        public bool SaveChangesPending
        {
            get { return ControlDataRegistered && (ValuesChanged || ViewData.Session.ChangesPending); }
        }

        /// <summary>
        /// The base only checks that data is registered; derived controls register and then load.
        /// </summary>
        public virtual void InitializeData()
        {
            if (!ControlDataRegistered && !DesignMode)
            {
                throw new Exception("Internal error occured. Data is not registered. Call RegisterControlData before InitializeData.");
            }
        }

        /// <summary>
        /// Asks about pending changes first, then reads the records again.
        /// </summary>
        public virtual void ReloadControlData()
        {
            if (ApplyChangesBeforeClose())
            {
                using (new EventsUpdater(this, false))
                {
                    ViewData.Refresh();
                }
                ValuesChanged = false;
                OnControlDataLoaded();
            }
        }

        /// <summary>
        /// Validates, commits and raises RecordSaved. A refusal or a failed commit throws and
        /// leaves the changes pending.
        /// </summary>
        public void SaveChanges()
        {
            EndCurrentEdit();
            if (ValidateData != null)
            {
                ValidateData(this, new EventArgs());
            }
            DataSourceCommitChanges();
            ValuesChanged = false;
            OnRecordSaved();
        }

        public virtual void DeleteCurrent()
        {
            IDomainObject record = Current as IDomainObject;
            if (record != null && MsgBox.AskForDelete(CurrentRecordInfo))
            {
                DataSourceDeleteRecord(record);
                OnRecordChanged();
            }
        }

        public void AddNew()
        {
            ViewData.AddNew();
            OnRecordChanged();
        }

        /// <summary>
        /// Nothing pending: true. Otherwise the user is asked: No drops the changes, Yes saves them.
        /// When that save fails the user chooses between dropping the changes (true) and staying
        /// (false).
        /// </summary>
        public bool ApplyChangesBeforeClose()
        {
            if (!SaveChangesPending)
            {
                return true;
            }
            if (!MsgBox.AskForSave(CurrentRecordInfo))
            {
                DiscardChanges();
                return true;
            }
            try
            {
                SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (MsgBox.AskYesNoWithError(string.Format(CoreUI.Strings.ErrorX0OccurredWhileSavingRecordInDataForm, ex.Message), false))
                {
                    DiscardChanges();
                    return true;
                }
                return false;
            }
        }

        public virtual void ResetFocus()
        {
            SelectNextControl(null, true, true, true, true);
        }

        /// <summary>
        /// The registered UnitOfWork (an XPO Session), as XtraReportControl gives it.
        /// </summary>
        [Browsable(false)]
        public object Session
        {
            get { return Uow; }
        }

        /// <summary>
        /// The record at the position the bound controls use; null when there is none.
        /// </summary>
        [Browsable(false)]
        public virtual object Current
        {
            get
            {
                if (!ControlDataRegistered || ViewData.BindingSource.Count == 0)
                {
                    return null;
                }
                BindingManagerBase bm = BindingContext[ViewData.BindingSource];
                return bm.Position >= 0 ? bm.Current : null;
            }
        }

        [Browsable(false)]
        public int CurrentObjectId
        {
            get
            {
                IDomainObject current = Current as IDomainObject;
                return current != null ? current.Oid : -1;
            }
        }

        #endregion
    }
}
