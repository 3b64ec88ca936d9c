namespace Tormelio.Client.Win.Forms
{
    partial class LoginUI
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlLoginName = new DevExpress.XtraEditors.LabelControl();
            this.textEditLoginName = new DevExpress.XtraEditors.TextEdit();
            this.labelControlPassword = new DevExpress.XtraEditors.LabelControl();
            this.textEditPassword = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonLogin = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSetPassword = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControlLoginName
            // 
            this.labelControlLoginName.Location = new System.Drawing.Point(16, 19);
            this.labelControlLoginName.Name = "labelControlLoginName";
            this.labelControlLoginName.TabIndex = 0;
            this.labelControlLoginName.Text = "[login name]";
            // 
            // textEditLoginName
            // 
            this.textEditLoginName.Location = new System.Drawing.Point(120, 16);
            this.textEditLoginName.Name = "textEditLoginName";
            this.textEditLoginName.Size = new System.Drawing.Size(200, 20);
            this.textEditLoginName.TabIndex = 1;
            // 
            // labelControlPassword
            // 
            this.labelControlPassword.Location = new System.Drawing.Point(16, 47);
            this.labelControlPassword.Name = "labelControlPassword";
            this.labelControlPassword.TabIndex = 2;
            this.labelControlPassword.Text = "[password]";
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(120, 44);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditPassword.Size = new System.Drawing.Size(200, 20);
            this.textEditPassword.TabIndex = 3;
            // 
            // simpleButtonLogin
            // 
            this.simpleButtonLogin.Location = new System.Drawing.Point(120, 80);
            this.simpleButtonLogin.Name = "simpleButtonLogin";
            this.simpleButtonLogin.Size = new System.Drawing.Size(96, 23);
            this.simpleButtonLogin.TabIndex = 4;
            this.simpleButtonLogin.Text = "[login]";
            this.simpleButtonLogin.Click += new System.EventHandler(this.simpleButtonLogin_Click);
            // 
            // simpleButtonSetPassword
            // 
            this.simpleButtonSetPassword.Location = new System.Drawing.Point(224, 80);
            this.simpleButtonSetPassword.Name = "simpleButtonSetPassword";
            this.simpleButtonSetPassword.Size = new System.Drawing.Size(96, 23);
            this.simpleButtonSetPassword.TabIndex = 5;
            this.simpleButtonSetPassword.Text = "[set password]";
            this.simpleButtonSetPassword.Click += new System.EventHandler(this.simpleButtonSetPassword_Click);
            // 
            // LoginUI
            // 
            this.AcceptButton = this.simpleButtonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 118);
            this.Controls.Add(this.simpleButtonSetPassword);
            this.Controls.Add(this.simpleButtonLogin);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.labelControlPassword);
            this.Controls.Add(this.textEditLoginName);
            this.Controls.Add(this.labelControlLoginName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LoginUI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlLoginName;
        private DevExpress.XtraEditors.TextEdit textEditLoginName;
        private DevExpress.XtraEditors.LabelControl labelControlPassword;
        private DevExpress.XtraEditors.TextEdit textEditPassword;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLogin;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSetPassword;
    }
}
