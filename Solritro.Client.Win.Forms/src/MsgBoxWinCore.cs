/*
 * Shows modal Windows Forms message boxes that all carry one shared caption, and writes errors and
 * warnings to CoreUI.MsgLog before showing them when the core UI services are present. The
 * constructor sets the caption, and UpdateCaption can replace it; every box shown afterwards uses
 * the current value. The question methods turn the dialog result into a bool that is true only
 * when the user picks Yes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;

namespace Solritro.Client.Win.Forms
{
    public class MsgBoxWinCore
    {
        /// <summary>
        /// Readable by subclasses but set only inside this class, through the constructor or
        /// UpdateCaption.
        /// </summary>
        protected string Caption { get; private set; }

        public MsgBoxWinCore(string caption)
        {
            Caption = caption;
        }

        /// <summary>
        /// Virtual so a subclass can extend it; the base version only changes the title of boxes
        /// shown later.
        /// </summary>
        public virtual void UpdateCaption(string newCaption)
        {
            Caption = newCaption;
        }

        /// <summary>
        /// Unlike the error and warning variants, information messages are never logged.
        /// </summary>
        public void ShowInfo(string text)
        {
            MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowError(Exception ex)
        {
            //just because in designer session CoreUI.Service==null & CoreUI.MsgLog==null
            if (CoreUI.Service != null && CoreUI.MsgLog != null)
            {
                // The exception is logged here, so the box alone shows its Message.
                CoreUI.MsgLog.Error(ex);    
            }

            MessageBox.Show(ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowError(string message)
        {
            //just because in designer session CoreUI.Service==null & CoreUI.MsgLog==null
            if (CoreUI.Service != null && CoreUI.MsgLog != null)
            {
                // Logging happens before the modal box, so the entry is written even while the
                // user has not yet dismissed the dialog.
                CoreUI.MsgLog.Error(message);
            }

            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowWarning(string message)
        {
            //just because in designer session CoreUI.Service==null & CoreUI.MsgLog==null
            if (CoreUI.Service != null && CoreUI.MsgLog != null)
            {
                CoreUI.MsgLog.Warn(message);
            }

            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public bool AskYesNo(string message, bool defaultButtonIsYES)
        {

            // In a YesNo box Button1 is Yes and Button2 is No, so the flag picks which one has
            // focus; any result other than Yes returns false.
            return (MessageBox.Show(message, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButtonIsYES ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes);
        }

        public bool AskYesNoWithWarning(string message, bool defaultButtonIsYES)
        {
            // Three buttons are shown but both No and Cancel return false; a false flag focuses No
            // (Button2), never Cancel.
            return (MessageBox.Show(message, Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, defaultButtonIsYES ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes);
        }

        public bool AskYesNoWithError(string message, bool defaultButtonIsYES)
        {
            return (MessageBox.Show(message, Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error, defaultButtonIsYES ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes);
        }

    }
}
