/*
 * Hosts a screen that implements IGuiControl. The constructor switches the screen to popup mode
 * and calls InitializeData, then docks the screen above the button row. OnShown hands the focus to
 * the screen, and the OK handler saves through it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solritro.Client.Core.Gui;

namespace Solritro.Client.Win.Forms
{
    /// <summary>
    /// Modal dialog around an edit screen. OK saves through the screen and closes with OK; a
    /// refused save shows the error and keeps the dialog open. Cancel leaves the changes unsaved.
    /// The screen is disposed with the dialog.
    /// </summary>
    public class UserControlPopupForm : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel panelButtons;
        private SimpleButton simpleButtonOk;
        private SimpleButton simpleButtonCancel;

        private IGuiControl EditControl { get; set; }

        public UserControlPopupForm(IGuiControl control, string title)
        {
            InitializeComponent();
            EditControl = control;
            Text = title;
            if (CoreUI.Strings != null)
            {
                simpleButtonOk.Text = CoreUI.Strings.OKCaption;
                simpleButtonCancel.Text = CoreUI.Strings.CancelCaption;
            }

            control.PopupModeEnabled = true;
            control.InitializeData();

            Control screen = (Control)control.GuiControl;
            // The width is at least 300 and the height leaves room for the buttons: a 250 x 400
            // screen gives a 300 x 435 client area.
            ClientSize = new Size(Math.Max(screen.Width, 300), screen.Height + panelButtons.Height);
            screen.Dock = DockStyle.Fill;
            Controls.Add(screen);
            // Fill docking is laid out after the bottom panel only when the screen is frontmost in
            // z-order, so it takes the space left above the buttons.
            screen.BringToFront();
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                EditControl.SaveChanges();
                // The OK button has no DialogResult of its own, so the dialog closes only when
                // SaveChanges returns without throwing.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CoreUI.MsgBox.ShowError(ex);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            EditControl.ResetFocus();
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
            this.panelButtons = new FlowLayoutPanel();
            this.simpleButtonOk = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.simpleButtonCancel);
            this.panelButtons.Controls.Add(this.simpleButtonOk);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Height = 35;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.TabIndex = 1;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new Size(75, 23);
            this.simpleButtonOk.TabIndex = 1;
            this.simpleButtonOk.Text = "[ok]";
            this.simpleButtonOk.Click += new EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "[cancel]";
            // 
            // UserControlPopupForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.Name = "UserControlPopupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
