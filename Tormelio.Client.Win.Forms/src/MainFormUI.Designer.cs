namespace Tormelio.Client.Win.Forms
{
    partial class MainFormUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (Default == this)
            {
                Default = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlPages = new System.Windows.Forms.TabControl();
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.toolStripDatabase = new System.Windows.Forms.ToolStrip();
            this.tabPageRegisters = new System.Windows.Forms.TabPage();
            this.toolStripRegisters = new System.Windows.Forms.ToolStrip();
            this.tabPageEdit = new System.Windows.Forms.TabPage();
            this.toolStripEdit = new System.Windows.Forms.ToolStrip();
            this.labelControlBreadcrumbs = new DevExpress.XtraEditors.LabelControl();
            this.panelControlContainer = new DevExpress.XtraEditors.PanelControl();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelNotification = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.tabControlPages.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            this.tabPageRegisters.SuspendLayout();
            this.tabPageEdit.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPages
            // 
            this.tabControlPages.Controls.Add(this.tabPageDatabase);
            this.tabControlPages.Controls.Add(this.tabPageRegisters);
            this.tabControlPages.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlPages.Location = new System.Drawing.Point(0, 0);
            this.tabControlPages.Name = "tabControlPages";
            this.tabControlPages.SelectedIndex = 0;
            this.tabControlPages.Size = new System.Drawing.Size(1000, 104);
            this.tabControlPages.TabIndex = 0;
            this.tabControlPages.DoubleClick += new System.EventHandler(this.tabControlPages_DoubleClick);
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.toolStripDatabase);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.TabIndex = 0;
            this.tabPageDatabase.Text = "[database]";
            // 
            // toolStripDatabase
            // 
            this.toolStripDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripDatabase.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripDatabase.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDatabase.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripDatabase.Name = "toolStripDatabase";
            this.toolStripDatabase.TabIndex = 0;
            // 
            // tabPageRegisters
            // 
            this.tabPageRegisters.Controls.Add(this.toolStripRegisters);
            this.tabPageRegisters.Name = "tabPageRegisters";
            this.tabPageRegisters.TabIndex = 1;
            this.tabPageRegisters.Text = "[registers]";
            // 
            // toolStripRegisters
            // 
            this.toolStripRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripRegisters.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripRegisters.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRegisters.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripRegisters.Name = "toolStripRegisters";
            this.toolStripRegisters.TabIndex = 0;
            // 
            // tabPageEdit
            // 
            this.tabPageEdit.Controls.Add(this.toolStripEdit);
            this.tabPageEdit.Name = "tabPageEdit";
            this.tabPageEdit.TabIndex = 2;
            this.tabPageEdit.Text = "[edit]";
            // 
            // toolStripEdit
            // 
            this.toolStripEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripEdit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolStripEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEdit.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripEdit.Name = "toolStripEdit";
            this.toolStripEdit.TabIndex = 0;
            // 
            // labelControlBreadcrumbs
            // 
            this.labelControlBreadcrumbs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBreadcrumbs.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlBreadcrumbs.Name = "labelControlBreadcrumbs";
            this.labelControlBreadcrumbs.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.labelControlBreadcrumbs.Size = new System.Drawing.Size(1000, 22);
            this.labelControlBreadcrumbs.TabIndex = 1;
            // 
            // panelControlContainer
            // 
            this.panelControlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlContainer.Name = "panelControlContainer";
            this.panelControlContainer.TabIndex = 2;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUser,
            this.toolStripStatusLabelNotification});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.TabIndex = 3;
            // 
            // toolStripStatusLabelUser
            // 
            this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
            // 
            // toolStripStatusLabelNotification
            // 
            this.toolStripStatusLabelNotification.Name = "toolStripStatusLabelNotification";
            this.toolStripStatusLabelNotification.Spring = true;
            this.toolStripStatusLabelNotification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Visible = false;
            // 
            // MainFormUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.panelControlContainer);
            this.Controls.Add(this.labelControlBreadcrumbs);
            this.Controls.Add(this.tabControlPages);
            this.Controls.Add(this.statusStrip);
            this.Name = "MainFormUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainFormUI";
            this.tabControlPages.ResumeLayout(false);
            this.tabPageDatabase.ResumeLayout(false);
            this.tabPageDatabase.PerformLayout();
            this.tabPageRegisters.ResumeLayout(false);
            this.tabPageRegisters.PerformLayout();
            this.tabPageEdit.ResumeLayout(false);
            this.tabPageEdit.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControlPages;
        private System.Windows.Forms.TabPage tabPageDatabase;
        private System.Windows.Forms.ToolStrip toolStripDatabase;
        private System.Windows.Forms.TabPage tabPageRegisters;
        private System.Windows.Forms.ToolStrip toolStripRegisters;
        private System.Windows.Forms.TabPage tabPageEdit;
        private System.Windows.Forms.ToolStrip toolStripEdit;
        private DevExpress.XtraEditors.LabelControl labelControlBreadcrumbs;
        private DevExpress.XtraEditors.PanelControl panelControlContainer;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUser;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelNotification;
        private System.Windows.Forms.NotifyIcon notifyIcon;
    }
}
