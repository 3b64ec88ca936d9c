/*
 * Builds the client's list, edit and view controls from a ControlEnum id. Each Get method first
 * checks the id's Type with the matching Is predicate and returns null for an id of another
 * category. It throws NotSupportedException for an id of the right category that has no case. The
 * filter or edit parameters go to the new control's constructor untouched, and the tag on a Help
 * request chooses which help page opens.
 */
using System;
using System.Collections.Generic;
using Solritro.Client.Core.Gui;
using Tormelio.Client.Core;
using Tormelio.Client.Win.Forms.Controls;

namespace Tormelio.Client.Win.Forms
{
    public class TormelioControls
    {
        /// <summary>
        /// Returns null rather than throwing when id is not a List id, so callers must check for
        /// null; a List id with no case here throws.
        /// </summary>
        public static IListControl GetListControl(ControlEnum id, Dictionary<string, object> filter)
        {
            IListControl c = null;
            if (IsListControl(id))
            {
                if (id == ControlEnum.DocumentList)
                    c = new DocumentList(filter);
                else if (id == ControlEnum.DocumentEventList)
                    c = new DocumentEventList(filter);
                else if (id == ControlEnum.UserList)
                    c = new UserList(filter);
                else if (id == ControlEnum.SideList)
                    c = new SideList(filter);
                else if (id == ControlEnum.CategoryList)
                    c = new CategoryList(filter);
                else
                    throw new NotSupportedException();
            }

            return c;
        }

        /// <summary>
        /// Follows the same rules as GetListControl; newRecord is passed to the control's
        /// constructor together with editParams.
        /// </summary>
        public static IEditControl GetEditControl(ControlEnum id, Dictionary<string, object> editParams, bool newRecord)
        {
            IEditControl c = null;
            if (IsEditControl(id))
            {
                if (id == ControlEnum.UserEdit)
                    c = new UserEdit(editParams, newRecord);
                else if (id == ControlEnum.DocumentEdit)
                    c = new DocumentEdit(editParams, newRecord);
                else if (id == ControlEnum.ConfigurationEdit)
                    c = new ConfigurationEdit(editParams, newRecord);
                else if (id == ControlEnum.SideEdit)
                    c = new SideEdit(editParams, newRecord);
                else if (id == ControlEnum.CategoryEdit)
                    c = new CategoryEdit(editParams, newRecord);
                else
                    throw new NotSupportedException();
            }

            return c;
        }

        /// <summary>
        /// Passes a null tag, so a Help id opens the HelpHome page.
        /// </summary>
        public static IGuiControl GetViewControl(ControlEnum id)
        {
            return GetViewControl(id, null);
        }

        public static IGuiControl GetViewControl(ControlEnum id, object tag)
        {
            IGuiControl c = null;
            if (IsViewControl(id))
            {
                if (id == ControlEnum.About)
                    c = new About();
                else if (id == ControlEnum.Help)
                {
                    // Stays HelpHome when tag is null or matches none of the four ids below; for
                    // example, a tag holding the value of UserList still opens HelpHome.
                    WebScreenControl.Urls url = WebScreenControl.Urls.HelpHome;
                    if (tag != null)
                    {
                        // Tag is unboxed to int before it is compared with the int value of each
                        // ControlEnum id, so a tag holding a value that cannot be unboxed to int
                        // throws InvalidCastException.
                        if ((int)tag == (int)ControlEnum.DocumentList)
                            url = WebScreenControl.Urls.HelpDocumentList;
                        else if ((int)tag == (int)ControlEnum.DocumentEdit)
                            url = WebScreenControl.Urls.HelpDocumentEdit;
                        else if ((int)tag == (int)ControlEnum.CategoryEdit)
                            url = WebScreenControl.Urls.HelpCategoryEdit;
                        else if ((int)tag == (int)ControlEnum.ConfigurationEdit)
                            url = WebScreenControl.Urls.ConfigurationEdit;
                    }
                    // The chosen page is passed to the WebScreenControl constructor.
                    c = new WebScreenControl(url);
                }
                else
                    throw new NotSupportedException();
            }

            return c;
        }

        /// <summary>
        /// These predicates compare only the id's Type category, and the Get methods use them as
        /// gates before choosing a concrete control.
        /// </summary>
        public static bool IsListControl(ControlEnum id)
        {
            return id.Type == ControlType.List;
        }

        public static bool IsEditControl(ControlEnum id)
        {
            return id.Type == ControlType.Edit;
        }

        public static bool IsPrintControl(ControlEnum id)
        {
            // Print ids pass none of the other three predicates, so GetListControl and
            // GetEditControl return null for them, and so does GetViewControl.
            return id.Type == ControlType.Print;
        }

        public static bool IsViewControl(ControlEnum id)
        {
            return id.Type == ControlType.View;
        }
    }
}
