/*
 * Base user control that shows a read-only report in a DevExpress PrintControl filling its whole
 * area. A subclass constructor passes edit parameters holding "Oid", calls RegisterControlData
 * with a non-loading XPCollection and its UnitOfWork (the collection is then filtered to that Oid
 * and loading is turned on), and calls InitializeReport to set export metadata, build the document
 * and limit the export and send commands. Outside design mode, OnLoad throws if ControlId was
 * never assigned by the caller or the data was never registered. When the control is disposed, the
 * unit of work and the collection are disposed too. Save, delete and add throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;
using Solritro.Data.Core;
using DevExpress.XtraPrinting;

namespace Solritro.Client.Win.Forms
{
    public class XtraReportControl : XtraUserControl, IPrintControl
	{
		/// <summary>
		/// Stays -1 unless editParams supplies "Oid"; the parameterised constructor rejects -1.
		/// </summary>
		private readonly int id = -1;

        public event EventHandler RecordChanged;
        public event EventHandler RecordSaved;
	    public event EventHandler ControlDataLoaded;

	    private System.ComponentModel.IContainer components;
        private DevExpress.XtraPrinting.Control.PrintControl printControl1;

        #region Construction/Disposing

        /// <summary>
        /// Starts with ControlId -1 and ControlDataRegistered false, so OnLoad can detect a
        /// subclass or caller that skipped setup.
        /// </summary>
        protected XtraReportControl()
		{
			InitializeComponent();

			ControlDataRegistered = false;
			ControlId = -1;

            //we need to clear dataset from binding only when control disposed
            //since XPCOllection loads full object, not just changed attributes.
            //so after save we need to:
            //1) reload XPCollection (need to apply some business criteria)
            //2) clear binding
            //3) bind dataset
            this.Disposed += new EventHandler(XtraReportControl_Disposed);
		}

        protected XtraReportControl(Dictionary<string, object> editParams)
			: this()
		{
			// A null dictionary or a missing key leaves id at -1 and the check below throws. The
			// hard (int) cast throws InvalidCastException when "Oid" is boxed as another type,
			// such as a long.
			if ((editParams != null) && (editParams.ContainsKey("Oid")))
				id = (int) editParams["Oid"];

            if (id == -1)
            {
                throw new NotSupportedException("ReportControl is missing Oid param");
            }
		}

		#endregion

		#region Current Object

        public object Current
        {
            get
            {
                // Follows the currency manager that the form's BindingContext keeps for ViewData,
                // so it tracks whatever position the bound views have moved to.
                return BindingContext[ViewData].Current;
            }
        }

		#endregion Current Object

		#region IGuiControl Implementation
        
        [ReadOnly(true), Browsable(false)]
		public int ControlId { get; set; }

        [Browsable(false)]
        public object GuiControl
		{
			get
			{
				return this;
			}
		}

		#endregion IGuiControl Implementation

		#region Protected Properties

        protected XPCollection ViewData
        {
			get; set; 
        }

        protected UnitOfWork Uow
        {
			get; set; 
		}

        protected bool ControlDataRegistered { get; private set; }

		/// <summary>
		/// The Oid taken from editParams; only values above 0 filter and load data in
		/// RegisterControlData.
		/// </summary>
		protected int ObjectID
		{
			get
			{
				return id;
			}
		}

        /// <summary>
        /// Creates the container on first use so subclasses can add components; Dispose disposes it
        /// with the control.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        protected IContainer Components
        {
            get
            {
                if (components == null)
                {
                    components = new Container();
                }
                return components;
            }
        }

		#endregion Protected Properties

		#region Overrides

		/// <summary>
		/// The ControlId check runs before base.OnLoad, so Load handlers never run without an ID.
		/// The data check runs after base.OnLoad, so Load handlers do run before a missing
		/// RegisterControlData call is reported.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if ((ControlId == -1) && (!DesignMode))
			{
                throw new Exception("Internal error occured. ControlId is not assigned to control.");
			}

			base.OnLoad(e);

            if ((!ControlDataRegistered) && (!DesignMode))
            {
                throw new Exception("Internal error occured. Data is not registered. Call RegisterControlData in control constructor.");
            }
		}

		#endregion Overrides

		#region DatasetManagment

		/// <summary>
		/// Must be called from the subclass constructor, before OnLoad. In design mode nothing is
		/// stored, and OnLoad skips its checks there too.
		/// </summary>
		protected void RegisterControlData(XPCollection  data, UnitOfWork uow)
		{
            if (DesignMode)
                return;

            ViewData = data;
            Uow = uow;
            ControlDataRegistered = true;

            // The collection must arrive not loading, so the Oid criteria is in place before the
            // first query and unfiltered rows are never fetched. The data and unit of work are
            // already stored at this point, so the Disposed handler still releases them if this
            // throws.
            if (data.LoadingEnabled)
            {
                throw new Exception("XPCollection.LoadingEnabled should be set to false in all DataEditControl's");
            }

			// For example, Oid 42 sets the criteria Oid = 42 and turns loading on. An Oid of 0 or
			// below (other than -1) leaves the collection empty and not loading.
			if (ObjectID > 0)
			{
                data.Criteria = new BinaryOperator(new OperandProperty("Oid"), new OperandValue(ObjectID), BinaryOperatorType.Equal);
                data.LoadingEnabled = true;
			}
		}

        /// <summary>
        /// Disposes the unit of work first, then the collection, and clears both references so
        /// Session returns null afterwards. Exceptions are swallowed so that disposing the control
        /// itself continues.
        /// </summary>
        private void XtraReportControl_Disposed(object sender, EventArgs e)
        {
            try
            {
                if (Uow != null)
                {
                    Uow.Dispose();
                    Uow = null;
                }

                if (ViewData != null)
                {
                    ViewData.Dispose();
                    ViewData = null;
                }
            }
            catch
            {
                //eat all exception on disposing
            }
        }

		#endregion DatasetManagment

        #region IDataActions Members

        /// <summary>
        /// ApplyChangesBeforeClose here always returns true, so the collection is always re-queried
        /// with its current Oid criteria; subclasses can override this.
        /// </summary>
        public virtual void ReloadControlData()
        {
            if (ApplyChangesBeforeClose())
            {
                ViewData.Reload();
            }
        }

        /// <summary>
        /// The report is read-only, so this and the delete and add actions always throw.
        /// </summary>
        public void SaveChanges()
        {          
            throw new NotSupportedException();
        }

        public void DeleteCurrent()
        {
            throw new NotSupportedException();
        }

        public void AddNew()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always true because nothing is ever edited, so callers never get blocked on close or
        /// reload.
        /// </summary>
        public bool ApplyChangesBeforeClose()
        {
            return true;
        }
        #endregion

        public void InitializeData()
        {

        }

        #region IDataActionsExtended Members

        [Browsable(false), ReadOnly(true)]
        public object PrintControl
        {
            // Returned as object so callers typed against the interface do not depend on the
            // DevExpress control type.
            get { return printControl1; }
        }

        public void ResetFocus()
        {
            printControl1.Focus();
        }
        #endregion
        #region Initialize Report

        /// <summary>
        /// Creates the target folder, sets document and export metadata, builds the document, then
        /// binds it to the preview. DisplayName keeps fileName as given, while the export file name
        /// is sanitised. For example, "Act #5: A/B" becomes "Act -5- A_B": "/" and "\" turn into
        /// "_", "#" and ":" turn into "-", and double quotes are removed.
        /// </summary>
        protected void InitializeReport(DevExpress.XtraReports.UI.XtraReport report, string application, string author, 
            string path, string name, string subject, string tags, string fileName, string hisCode)
        {
            //ЕСЛИ НУЖНО СОЗДАВАТЬ ПУТЬ, для хранения документа создается
            DirectoryInfo dir = new DirectoryInfo(path);
            // DirectoryInfo.Create also creates any missing parent folders of path.
            if (!dir.Exists)
                dir.Create();

            //МЕТА ДАННЫЕ ДЛЯ ДОКУМЕНТА
            //автор документа, с именем документа
            report.DisplayName = fileName;

            /*ИЗМЕНЯЕМЫЕ СВОЙСТВА ДЛЯ ОТЧЕТОВ (не надо менять в новых)*/

            //режим как сохраняется отчет
            report.ExportOptions.PrintPreview.SaveMode = SaveMode.UsingDefaultPath;
            //настоящий путь, куда будет сохраняться
            report.ExportOptions.PrintPreview.DefaultDirectory = path;

            //какое будет имя у файла
            report.ExportOptions.PrintPreview.DefaultFileName = fileName.Replace("/", "_").Replace("\\", "_").Replace("#", "-").Replace(":", "-").Replace("\"", "");
            
            //показывать ли окно при экспорте
            report.ExportOptions.PrintPreview.ShowOptionsBeforeExport = false;
            //что происходит после экспорта
            report.ExportOptions.PrintPreview.ActionAfterExport = ActionAfterExport.Open;
            //присвоить имя и тему документу
            report.ExportOptions.Email.Subject = subject;
            //режим сохранения в формате HTML
            report.ExportOptions.Html.ExportMode = HtmlExportMode.SingleFile;
            //заголовок в HTML
            report.ExportOptions.Html.Title = subject;
            //формат картинок
            report.ExportOptions.Image.Format = System.Drawing.Imaging.ImageFormat.Jpeg;
            //отобразить сетку
            report.ExportOptions.Xls.ShowGridLines = false;

            /*ИЗМЕНЯЕМЫЕ СВОЙСТВА В PDF */

            //показывать ли приложение, которое создало PDF документ   
            report.ExportOptions.Pdf.DocumentOptions.Author = author;
            // The PDF Title uses name, whereas the preview's display name and file name come from
            // fileName.
            report.ExportOptions.Pdf.DocumentOptions.Application = application;
            report.ExportOptions.Pdf.DocumentOptions.Subject = subject;
            report.ExportOptions.Pdf.DocumentOptions.Keywords = tags;
            report.ExportOptions.Pdf.DocumentOptions.Title = name;

            //КОНЕЦ МЕТА ДАННЫХ

            //создать документ
            report.CreateDocument();

            // This must follow CreateDocument so the preview shows the generated pages. The
            // visibility calls below act on this report's printing system, so they must come after
            // this assignment.
            printControl1.PrintingSystem = report.PrintingSystem;

            //доступные форматы экспорта
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportHtm, CommandVisibility.All);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportTxt, CommandVisibility.All);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportPdf, CommandVisibility.All);

            //убрать ненужные форматы экспорта
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportGraphic, CommandVisibility.None);
            // Of the export commands handled here, only HTML, text and PDF stay visible; commands
            // not listed keep the printing system's defaults.
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportXlsx, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportCsv, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportMht, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportRtf, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ExportXls, CommandVisibility.None);

            //доступные форматы отправки по почте
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendMht, CommandVisibility.All);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendPdf, CommandVisibility.All);

            //убрать ненужные форматы отправки
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendGraphic, CommandVisibility.None);
            // Of the send commands handled here, only MHT and PDF stay visible.
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendCsv, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendTxt, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendRtf, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendXls, CommandVisibility.None);
            printControl1.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendXlsx, CommandVisibility.None);
            
        }

        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the unit of work and collection are
            // released by the Disposed handler, which base.Dispose triggers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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


        #region IDataActionsExtended Members


        [Browsable(false)]
        public int CurrentObjectId
        {
            get
            {
                // Returns -1 when there is no current row. The hard cast throws
                // InvalidCastException if the bound item is not an IDomainObject.
                return (Current != null) ? ((IDomainObject)Current).Oid : -1;
            }
        }

        #endregion

        #region IDataActions Members

        public object Session
        {
            get
            {
                // Exposes the registered unit of work as object; it is null before
                // RegisterControlData and after disposal.
                return Uow;
            }
        }

        #endregion

        #region IDataActions Members


        [Browsable(false)]
        public IMsgBox MsgBox
        {
            // Delegates to the application-wide CoreUI.MsgBox rather than to a per-control
            // instance.
            get { return CoreUI.MsgBox; }
        }

        #endregion

        #region IDataActions Members

        [ReadOnly(true), Browsable(false)]
        public bool PopupModeEnabled { get; set; }

        #endregion

        public bool SaveChangesPending
        {
            get
            {
                // Always false, since this control never holds unsaved edits.
                return false;
            }
        }
    }
}
