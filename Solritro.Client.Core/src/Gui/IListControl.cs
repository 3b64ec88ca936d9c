/*
 * A list control that exposes its field filter, raises edit and print clicks for items and exports
 * to PDF or Excel.
 */
using System;
using System.Collections.Generic;

namespace Solritro.Client.Core.Gui
{
    public interface IListControl : IGuiControl
    {
        Dictionary<string, object> FieldFilter { get;}

        // events
        event EventHandler<EventArgs> ItemEditClick;
        event EventHandler<EventArgs> ItemPrintClick;

        void ExportToPdf();
        void ExportToXls();
    }
}
