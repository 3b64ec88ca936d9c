/*
 * Collects one line of text in a modal dialog, optionally masked with a password character. The
 * constructor builds the controls, then replaces the designer placeholder texts with the caller's
 * caption and prompt and with the shared OK and Cancel captions from CoreUI.Strings. Both buttons
 * carry a DialogResult, so clicking either closes the modal form with that result. A caller can
 * prefill InputText, show the form, check the result and then read InputText.
 */
using System;
using DevExpress.XtraEditors;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;

namespace Solritro.Client.Win.Forms
{
    /// <summary>
    /// Modal single-line input dialog. Enter confirms with OK and Esc closes with Cancel, through
    /// AcceptButton and CancelButton.
    /// </summary>
    public class DefaultInputBoxForm : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private SimpleButton simpleButtonOk;
        private SimpleButton simpleButtonCancel;
        private TextEdit textEditText;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultInputBoxForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditText = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "[promt]";
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Location = new System.Drawing.Point(159, 64);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 1;
            this.simpleButtonOk.Text = "[ok]";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(240, 64);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "[cancel]";
            // 
            // textEditText
            // 
            this.textEditText.Location = new System.Drawing.Point(12, 35);
            this.textEditText.Name = "textEditText";
            this.textEditText.Size = new System.Drawing.Size(303, 20);
            this.textEditText.TabIndex = 3;
            // 
            // DefaultInputBoxForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(327, 96);
            this.Controls.Add(this.textEditText);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DefaultInputBoxForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "[caption]";
            ((System.ComponentModel.ISupportInitialize)(this.textEditText.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DefaultInputBoxForm(string caption, string prompt)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the bracketed designer placeholders are always
            // replaced.
            this.Text = caption;
            labelControl1.Text = prompt;

            simpleButtonOk.Text = CoreUI.Strings.OKCaption;
            simpleButtonCancel.Text = CoreUI.Strings.CancelCaption;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so textEditText already exists when the
        /// mask is set.
        /// </summary>
        public DefaultInputBoxForm(string caption, string prompt, char passwordChar) : this(caption, prompt)
        {
            textEditText.Properties.PasswordChar = passwordChar;            
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The form is visible by now, so the text box can take focus.
            textEditText.Focus();
        }

        /// <summary>
        /// Can be set before showing to prefill the box.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string InputText
        {
            get
            {
                // Returns the box text whatever button closed the form, so callers check the
                // DialogResult before using it.
                return textEditText.Text;
            }
            set
            {
                textEditText.Text = value;
            }
        }

    }
}
