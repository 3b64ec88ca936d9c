/*
 * Shows a fatal error in a read-only, scrollable, multiline box above a right-to-left row of
 * buttons. The caller sets the text with SetMessage and may add a fix button with AddFixButton
 * before showing the dialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solritro.Client.Win.Forms
{
    /// <summary>
    /// Modal fatal-error dialog. OK closes with Abort (MsgBoxWin: Quit); the optional fix button
    /// closes with OK (MsgBoxWin: Retry); the close box gives Cancel.
    /// </summary>
    public class FatalErrorUI : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBoxMessage;
        private FlowLayoutPanel panelButtons;
        private SimpleButton simpleButtonOk;

        public FatalErrorUI()
        {
            InitializeComponent();
            if (CoreUI.Strings != null)
            {
                // Without CoreUI.Strings the OK button keeps its designer placeholder caption.
                simpleButtonOk.Text = CoreUI.Strings.OKCaption;
            }
        }

        /// <summary>
        /// Example: "a\r\nb" becomes "a\nb" and then "a", NewLine, "b"; a lone "\n" is widened the
        /// same way, and null gives an empty box.
        /// </summary>
        public void SetMessage(string message)
        {
            // The box shows CR LF line breaks only.
            textBoxMessage.Text = (message ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        public void AddFixButton(string caption)
        {
            SimpleButton fix = new SimpleButton();
            fix.Name = "simpleButtonFix";
            fix.Text = caption;
            fix.AutoSize = true;
            fix.DialogResult = DialogResult.OK;
            // The panel flows right to left, so the fix button sits to the left of OK; each call
            // adds one more button.
            panelButtons.Controls.Add(fix);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxMessage = new TextBox();
            this.panelButtons = new FlowLayoutPanel();
            this.simpleButtonOk = new SimpleButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Dock = DockStyle.Fill;
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = ScrollBars.Vertical;
            this.textBoxMessage.TabIndex = 1;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.simpleButtonOk);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Height = 35;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.TabIndex = 0;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.DialogResult = DialogResult.Abort;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 0;
            this.simpleButtonOk.Text = "[ok]";
            // 
            // FatalErrorUI
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "FatalErrorUI";
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "[caption]";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
