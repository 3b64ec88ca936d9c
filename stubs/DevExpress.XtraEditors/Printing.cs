// Stand-in for DevExpress XtraPrinting / XtraReports (plain: no report exists in the project) and XtraSplashScreen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand
    {
        None, ExportHtm, ExportTxt, ExportPdf, ExportGraphic, ExportXlsx, ExportCsv, ExportMht, ExportRtf, ExportXls, ExportFile,
        SendMht, SendPdf, SendGraphic, SendCsv, SendTxt, SendRtf, SendXls, SendXlsx, SendFile, Print, PrintDirect, PageSetup
    }
    public enum CommandVisibility { None, Toolbar, Menu, All }
    public enum SaveMode { UsingDefaultPath, UsingSaveFileDialog }
    public enum ActionAfterExport { None, Open, AskUser }
    public enum HtmlExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }

    public class PrintingSystemBase : Component
    {
        readonly Dictionary<PrintingSystemCommand, CommandVisibility> visibility = new Dictionary<PrintingSystemCommand, CommandVisibility>();
        public event EventHandler DocumentChanged;
        public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility value) { visibility[command] = value; }
        public void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility value) { foreach (var c in commands) visibility[c] = value; }
        public CommandVisibility GetCommandVisibility(PrintingSystemCommand command)
        {
            CommandVisibility v;
            return visibility.TryGetValue(command, out v) ? v : CommandVisibility.All;
        }
        public int PageCount { get; internal set; }
        internal void OnDocumentChanged() { if (DocumentChanged != null) DocumentChanged(this, EventArgs.Empty); }
    }

    public class PrintingSystem : PrintingSystemBase
    {
    }

    public class PrintPreviewExportOptions
    {
        public SaveMode SaveMode { get; set; }
        public string DefaultDirectory { get; set; }
        public string DefaultFileName { get; set; }
        public bool ShowOptionsBeforeExport { get; set; } = true;
        public ActionAfterExport ActionAfterExport { get; set; } = ActionAfterExport.AskUser;
    }

    public class EmailOptions { public string Subject { get; set; } public string Body { get; set; } public string RecipientAddress { get; set; } }
    public class HtmlExportOptions { public HtmlExportMode ExportMode { get; set; } public string Title { get; set; } }
    public class ImageExportOptions { public ImageFormat Format { get; set; } = ImageFormat.Png; }
    public class XlsExportOptions { public bool ShowGridLines { get; set; } }
    public class PdfDocumentOptions
    {
        public string Author { get; set; }
        public string Application { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
        public string Title { get; set; }
    }
    public class PdfExportOptions { public PdfExportOptions() { DocumentOptions = new PdfDocumentOptions(); } public PdfDocumentOptions DocumentOptions { get; private set; } }

    public class ExportOptions
    {
        public ExportOptions()
        {
            PrintPreview = new PrintPreviewExportOptions(); Email = new EmailOptions(); Html = new HtmlExportOptions();
            Image = new ImageExportOptions(); Xls = new XlsExportOptions(); Pdf = new PdfExportOptions();
        }
        public PrintPreviewExportOptions PrintPreview { get; private set; }
        public EmailOptions Email { get; private set; }
        public HtmlExportOptions Html { get; private set; }
        public ImageExportOptions Image { get; private set; }
        public XlsExportOptions Xls { get; private set; }
        public PdfExportOptions Pdf { get; private set; }
    }
}

namespace DevExpress.XtraPrinting.Control
{
    // Preview area: shows the title of the document currently assigned through PrintingSystem.
    public class PrintControl : System.Windows.Forms.Control
    {
        PrintingSystemBase printingSystem;
        public PrintControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.ControlDark;
        }
        public PrintingSystemBase PrintingSystem
        {
            get { return printingSystem; }
            set { printingSystem = value; Invalidate(); }
        }
        public bool IsMetric { get; set; }
        public Font TooltipFont { get; set; }

        /// <summary>
        /// In this stub OnPaint fills one white page and writes the printing system's text on it,
        /// which for a report is its DisplayName or else its Name. The DevExpress PrintControl
        /// instead renders the pages of the created document.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var text = printingSystem == null ? string.Empty : printingSystem.ToString();
            var page = new Rectangle(20, 20, Math.Max(0, Width - 40), Math.Max(0, Height - 40));
            if (printingSystem == null || page.Width == 0 || page.Height == 0) return;
            e.Graphics.FillRectangle(Brushes.White, page);
            TextRenderer.DrawText(e.Graphics, text, Font, page, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraPrinting;

    public class XtraReport : Component
    {
        readonly ReportPrintingSystem printingSystem;
        public XtraReport()
        {
            printingSystem = new ReportPrintingSystem(this);
            ExportOptions = new ExportOptions();
        }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public object DataSource { get; set; }
        public ExportOptions ExportOptions { get; private set; }
        public PrintingSystemBase PrintingSystem { get { return printingSystem; } }
        public bool DocumentCreated { get; private set; }

        /// <summary>
        /// In this stub CreateDocument only marks the document as created, fixes PageCount at 1 and
        /// raises DocumentChanged. DevExpress lays out the report's bands against its data source,
        /// so there the page count depends on the content.
        /// </summary>
        public void CreateDocument()
        {
            DocumentCreated = true;
            printingSystem.PageCount = 1;
            printingSystem.OnDocumentChanged();
        }

        class ReportPrintingSystem : PrintingSystem
        {
            readonly XtraReport report;
            public ReportPrintingSystem(XtraReport report) { this.report = report; }
            public override string ToString() { return report.DisplayName ?? report.Name ?? base.ToString(); }
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    // Shows one splash or wait form at a time (on the calling UI thread, repainted on every update).
    public class SplashScreenManager
    {
        static SplashScreenManager current;
        readonly Form form;

        SplashScreenManager(Form form) { this.form = form; }

        public static SplashScreenManager Default { get { return current; } }
        public Form ActiveForm { get { return form; } }
        public bool IsSplashFormVisible { get { return form != null && !form.IsDisposed && form.Visible; } }

        public static void ShowForm(Type type) { ShowForm(null, type, false, false); }
        public static void ShowForm(Form parentForm, Type type) { ShowForm(parentForm, type, false, false); }
        /// <summary>
        /// In this stub useFadeIn and useFadeOut are accepted but never read, so the form appears
        /// and closes at once. DevExpress animates the form in and out when these flags are set.
        /// </summary>
        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (!typeof(Form).IsAssignableFrom(type)) throw new ArgumentException("Not a form type: " + type.FullName, "type");
            if (current != null) throw new InvalidOperationException("Splash Form has already been shown. Only one Splash Form can be opened at a time.");
            var form = (Form)Activator.CreateInstance(type, true);
            form.ShowInTaskbar = false;
            form.TopMost = parentForm == null;
            if (parentForm != null && parentForm.Visible)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(parentForm.Left + (parentForm.Width - form.Width) / 2, parentForm.Top + (parentForm.Height - form.Height) / 2);
                form.Show(parentForm);
            }
            else form.Show();
            current = new SplashScreenManager(form);
            Refresh(form);
        }

        public static void CloseForm() { CloseForm(false); }
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            var m = current;
            current = null;
            if (m == null)
            {
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash Form is not shown.");
                return;
            }
            if (!m.form.IsDisposed) { m.form.Close(); m.form.Dispose(); }
        }

        public void SetWaitFormCaption(string caption)
        {
            var w = form as WaitForm;
            if (w != null) w.SetCaption(caption); else form.Text = caption;
            Refresh(form);
        }

        public void SetWaitFormDescription(string description)
        {
            var w = form as WaitForm;
            if (w != null) w.SetDescription(description);
            Refresh(form);
        }

        public void SendCommand(Enum cmd, object arg)
        {
            var w = form as WaitForm;
            if (w != null) w.ProcessCommand(cmd, arg);
            var s = form as SplashScreen;
            if (s != null) s.ProcessCommand(cmd, arg);
            Refresh(form);
        }

        static void Refresh(Form f)
        {
            if (f == null || f.IsDisposed) return;
            f.Refresh();
            Application.DoEvents();
        }
    }
}
