using System.Windows.Forms;
using Tormelio.Client.Core;
using static Tormelio.Data.Types.User;
using DevExpress.XtraPrinting.Control;

namespace Tormelio.Client.Win.Forms.Controls.Base
{
    /// <summary>
    /// This is the base class of all Tormelio XtraReports
    /// </summary>
    internal class TormelioReportControl : Solritro.Client.Win.Forms.XtraReportControl
    {
        #region Properties

        /// <summary>
        /// Hidden from the designer property grid and read-only there, so the id is set in code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public new ControlEnum ControlId
        {
            // The base stores only the key, so reading maps it back through ControlEnum.GetByKey,
            // and writing stores the key again.
            get { return ControlEnum.GetByKey(base.ControlId); }
            set { base.ControlId = value.Key; }
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <value>The configuration.</value>
        protected static Tormelio.Client.Core.Configuration.IClientConfiguration Config { get { return TormelioUI.Configuration; } }

        /// <summary>
        /// Gets the strings.
        /// </summary>
        /// <value>The strings.</value>
        protected static ITormelioStrings Strings { get { return TormelioUI.Strings; } }

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="TormelioReportControl"/> class.
        /// </summary>
        protected TormelioReportControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TormelioReportControl"/> class.
        /// </summary>
        /// <param name="editParams">The edit params.</param>
        protected TormelioReportControl(System.Collections.Generic.Dictionary<string, object> editParams)
            : base(editParams)
        {
            // Both constructors run InitializeComponent, so the docked print control exists
            // whichever one a subclass uses.
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks the permissions.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns></returns>
        protected bool CheckPermissions(UserPermissions p)
        {
            // Delegates to the shared TormelioUI check, so every report applies the same permission
            // rules.
            return TormelioUI.CheckPermissions(p);
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            // The base call then releases the control itself.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Component initialization

        private System.ComponentModel.IContainer components = null;
        private PrintControl printControl1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
            this.SuspendLayout();
            //
            // printControl1
            // 
            this.printControl1.BackColor = System.Drawing.Color.Empty;
            this.printControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControl1.ForeColor = System.Drawing.Color.Empty;
            this.printControl1.IsMetric = true;
            this.printControl1.Location = new System.Drawing.Point(0, 0);
            this.printControl1.Name = "printControl1";
            this.printControl1.Size = new System.Drawing.Size(406, 281);
            this.printControl1.TabIndex = 0;
            this.printControl1.TooltipFont = new System.Drawing.Font("Tahoma", 8.25F);
            // 
            // ReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.printControl1);
            this.Name = "ReportControl";
            this.Size = new System.Drawing.Size(406, 281);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
