/*
 * Sets up attachment icons in a grid column so that clicking one opens that attachment through the
 * given session and shows any error in a message box; a static flag ignores clicks while an
 * attachment is still opening.
 */
using System;
using Tormelio.Client.Core;
using Tormelio.Data.Types;
using Solritro.Client.Win.Forms;
using Solritro.Client.Win.Forms.Extensions;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace Tormelio.Client.Win.Forms.Controls
{
    internal static class GridHelper
    {
        /// <summary>
        /// Static, so it is shared by every grid set up here: while one attachment opens, clicks in
        /// any grid are ignored.
        /// </summary>
        private static bool EventsEnabled = true;

        public static void AddAttachmentView(Session session, GridView gridView, GridColumn gridColumn, int maxIconsCount)
        {
            var attachmentView = new GridButtonFileAttachmentsHelper(gridView, gridColumn, maxIconsCount);

            attachmentView.AttachmentClick += (s, e) =>
            {
                if (!EventsEnabled)
                    return;

                try
                {
                    // Cleared before opening so that clicks raised meanwhile return early; the
                    // finally block sets it back even when opening throws.
                    EventsEnabled = false;
                    TormelioActions.OpenAttachment(session, e.Attachment.Id);
                }
                catch (Exception ex)
                {
                    TormelioUI.MsgBox.ShowError(ex);
                }
                finally
                {
                    EventsEnabled = true;
                }
            };

        }
    }
}
