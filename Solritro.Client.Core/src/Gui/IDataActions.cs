/*
 * Data operations and events each GUI control offers: load, reload, save, delete, add, and access
 * to the current object and its session.
 */
using System;

namespace Solritro.Client.Core.Gui
{
    public interface IDataActions
    {
        event EventHandler RecordChanged;
        event EventHandler RecordSaved;
        event EventHandler ControlDataLoaded;


        //properties
        bool SaveChangesPending { get; }        

        //methods           
        void InitializeData();
        void ReloadControlData();
        void SaveChanges();
        void DeleteCurrent();
        void AddNew();
        bool ApplyChangesBeforeClose();
        void ResetFocus();

        //properties
        object Session { get; }
        /// <summary>
        /// Session and Current are typed as object, so callers must cast them to concrete types.
        /// </summary>
        object Current { get; }
        int CurrentObjectId { get; }

    }
}
