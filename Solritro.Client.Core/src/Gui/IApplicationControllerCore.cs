/*
 * Sets out the controller that sits between the main form and the GUI controls. It runs record
 * actions on the current control, raises events when a list item asks to be edited or previewed,
 * and builds edit, report and list controls by control id. Register hands it the main form and the
 * notification provider that it works with.
 */
using System;
using Solritro.Data.Core;
using System.Collections.Generic;

namespace Solritro.Client.Core.Gui
{
    public interface IApplicationControllerCore
    {
        event EventHandler<EventArgs> ListItemEditClick;
        event EventHandler<EventArgs> ListItemPreviewClick;

        //main operations
        void SaveChanges();
        void EditCurrent();
        void PreviewCurrent();
        void OpenParentControl();
        void DeleteCurrent();
        void NewRecord();

        //other
        void Register(IMainForm mainForm, INotificationProvider notifications);

        List<IGuiControl> BreadcrumbList { get; }

        IGuiControl GetEditControl(int controlId, int oid);
        /// <summary>
        /// Takes a dictionary of edit parameters instead of one object id, and a flag for a new
        /// record.
        /// </summary>
        IGuiControl GetEditControl(int controlId, Dictionary<string, object> editParams, bool newRecord);
        IGuiControl GetReportControl(int controlId, int oid);
        /// <summary>
        /// Filters one field by filterValue; the overload below takes a dictionary of field names
        /// and values.
        /// </summary>
        IGuiControl GetListControl(int controlId, string field, object filterValue);
        IGuiControl GetListControl(int controlId, Dictionary<string, object> filter);

        void ShowNotification(string text);
        void ShowNotification(Exception ex);
    }
}
