using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Solritro.Client.Win.Forms.Extensions
{
    /// <summary>
    /// Editor marking (colours of the edit screens' legend), read-only editors, editor buttons found
    /// by their Tag, and event-handler bodies that show their errors instead of throwing.
    /// </summary>
    public static class ControlHelper
    {
        private static readonly Color RequiredColor = Color.Orange;
        private static readonly Color RecommendedColor = Color.PaleGreen;

        public static void MarkControlAsRequired(this BaseEdit edit)
        {
            edit.Properties.Appearance.BackColor = RequiredColor;
        }

        public static void MarkControlAsRecommended(this BaseEdit edit)
        {
            edit.Properties.Appearance.BackColor = RecommendedColor;
        }

        /// <summary>
        /// The value can still be selected and copied, but not changed, and Tab skips the editor.
        /// </summary>
        public static void SetControlReadOnly(BaseEdit edit)
        {
            edit.Properties.ReadOnly = true;
            edit.TabStop = false;
        }

        public static bool EditValueIsNull(this BaseEdit edit)
        {
            return edit.EditValue == null || edit.EditValue == DBNull.Value;
        }

        /// <summary>
        /// Blank text (spaces only) counts as empty.
        /// </summary>
        public static bool EditValueIsNullOrEmptyString(this BaseEdit edit)
        {
            return EditValueIsNull(edit) || edit.EditValue.ToString().Trim().Length == 0;
        }

        /// <summary>
        /// Sets caption and tooltip of every button whose Tag is buttonTag.
        /// </summary>
        public static void UpdateButtonCaption(this ButtonEdit edit, string buttonTag, string caption)
        {
            foreach (EditorButton button in edit.Properties.Buttons)
            {
                if (buttonTag.Equals(button.Tag as string))
                {
                    button.Caption = caption;
                    button.ToolTip = caption;
                }
            }
        }

        public static void UpdateButtonState(this ButtonEdit edit, string buttonTag, bool visible, bool enabled)
        {
            foreach (EditorButton button in edit.Properties.Buttons)
            {
                if (buttonTag.Equals(button.Tag as string))
                {
                    button.Visible = visible;
                    button.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Runs an event-handler body; an exception is shown, not thrown.
        /// </summary>
        public static void SaveEventHandler(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                CoreUI.MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// Cancels the event unless allow() says yes. An exception from allow() is shown and
        /// cancels too.
        /// </summary>
        public static void SaveCancelEventHandler(Func<bool> allow, CancelEventArgs e)
        {
            try
            {
                e.Cancel = !allow();
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                CoreUI.MsgBox.ShowError(ex);
            }
        }
    }
}
