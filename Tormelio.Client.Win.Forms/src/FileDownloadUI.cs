using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Tormelio.Client.Core;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// Asks whether a stored attachment is opened or saved. ShowDialog returns Yes for open, OK for
    /// save as and Cancel for cancel, as TormelioActions.DownloadDocument reads them.
    /// </summary>
    public partial class FileDownloadUI : XtraForm
    {
        public FileDownloadUI()
        {
            InitializeComponent();
            InitializeCaptions();
        }

        private static ITormelioStrings Strings
        {
            get { return TormelioUI.Strings; }
        }

        private void InitializeCaptions()
        {
            // Without strings (designer) the placeholders remain.
            if (Strings != null)
            {
                labelControlQuestion.Text = Strings.DownloadFileQuestionText;
                labelControlFileNameCaption.Text = Strings.FileNameField;
                labelControlFileTypeCaption.Text = Strings.FileTypeField;
                labelControlFileSourceCaption.Text = Strings.FileSourceField;
                simpleButtonOpen.Text = Strings.OpenCaption;
                simpleButtonSave.Text = Strings.SaveCaption;
                simpleButtonCancel.Text = Strings.CancelCaption;
            }
        }

        /// <summary>
        /// Shows the file's name, type and source and waits for the user's choice.
        /// </summary>
        public DialogResult ShowDialog(string fileName, string dataSourcePath)
        {
            Text = fileName;
            labelControlFileName.Text = fileName;
            string ext = Path.GetExtension(fileName);
            labelControlFileType.Text = string.IsNullOrEmpty(ext) ? "-" : ext.TrimStart('.').ToUpperInvariant();
            labelControlFileSource.Text = dataSourcePath;
            return ShowDialog();
        }

        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
