/*
 * Data source of a control: loads records into a collection for binding, filters them, adds new
 * ones and exposes its session.
 */
using System;
using System.Collections.Generic;
using Solritro.Data.Core;
using System.Collections;

namespace Solritro.Client.Core.Gui
{
    public interface IControlSource: IDisposable
    {
        IControlSession Session { get; }
        ICollection BindingSource { get; }        
        bool Ready { get; }
        
        int Load();
        /// <summary>
        /// Overload that loads by a single object id.
        /// </summary>
        int Load(int oid);
        
        void Refresh();
        void AddNew();
        
        void ApplyFilter(string criteria);
        void ResetFilter();
    }
}
