/*
 * Lets the Windows client open, download, add and upload document attachments through one static
 * helper class. Opening starts from a packed name list, an attachment ID, a file reference or a
 * hyperlink. Each path that finds a stored attachment raises its open counter, saves it, logs a
 * download event on its document and then runs the download dialog. Adding takes files from a
 * multi-select dialog, uploads each one under a wait form, and attaches it to the document with an
 * upload event. Transfers go through TormelioUI.Controller, and a shared static flag stops a
 * second download from starting while one is running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DevExpress.Xpo;
using Tormelio.Client.Core;
using Tormelio.Data.Types;
using Solritro.Client.Core;
using Tormelio.Client.Core.Configuration;
using Solritro.Client.Core.Tools;

namespace Tormelio.Client.Win.Forms
{
    public static class TormelioActions
    {
        #region [ Properties ]

        /// <summary>
        /// These properties read TormelioUI on every access, so they return whatever it holds at
        /// call time.
        /// </summary>
        private static Solritro.Client.Core.IMsgBox MsgBox
        {
            get { return TormelioUI.MsgBox; }
        }

        private static Solritro.Client.Core.IMsgLog MsgLog
        {
            get { return TormelioUI.MsgLog; }
        }
        
        private static ITormelioStrings Strings
        {
            get { return TormelioUI.Strings; }
        }

        private static IClientConfiguration Config
        {
            get { return TormelioUI.Configuration; }
        }
        #endregion

        #region [ Open attachment ]
        /// <summary>
        /// Splits names on '/' into entries, takes the entry at index and expects it to be
        /// "id:name". For example, "{id1}:a.pdf/{id2}:b.pdf" with index 1 gives "{id2}:b.pdf", and
        /// the GUID comes from its first part. The method returns false for an empty string, an
        /// index past the last entry, or an entry that does not split into exactly two parts.
        /// </summary>
        public static bool OpenAttachment(Session session, String names, Int32 index)
        {
            if (names.Length > 0)
            {
                var files = names.Split('/');
                if (files.Length > index)
                {
                    var fileInfo = files[index].Split(':');
                    if (fileInfo.Length == 2)
                        return OpenAttachment(session, new Guid(fileInfo[0]));
                }
            }
            return false;
        }

        /// <summary>
        /// The counter is incremented and saved before the download dialog opens, so cancelling the
        /// download still counts as an open. Any exception, including one from the lookup, is shown
        /// in a message box and turned into false.
        /// </summary>
        public static bool OpenAttachment(Session session, Guid attachmentID)
        {
            try
            {
                var attachment = DocumentAttachment.GetAttachment(session, attachmentID);

                if (attachment != null)
                {
                    attachment.OpenTimesCount += 1;
                    session.Save(attachment);

                    if (attachment.Document != null)
                        attachment.Document.AddFileDownloadEvent(attachment);

                    return DownloadDocument(attachment);
                }

                return false;
            }
            catch (Exception e)
            {
                MsgBox.ShowError(e);
                return false;
            }
        }

        /// <summary>
        /// The lookup uses the file reference. When no attachment record matches, the file is still
        /// downloaded directly by reference and name, and the event is logged on the document that
        /// was passed in.
        /// </summary>
        public static bool OpenAttachment(Session session, Document document, string fileReference, String fileName)
        {
            try
            {
                var attachment = DocumentAttachment.GetAttachment(session, fileReference);

                if (attachment != null)
                {
                    attachment.OpenTimesCount += 1;
                    session.Save(attachment);

                    if (attachment.Document != null)
                        attachment.Document.AddFileDownloadEvent(attachment);


                    return DownloadDocument(attachment);
                }

                // The document may be null here, and the event is only recorded when one is given.
                if (document != null)
                    document.AddFileDownloadEvent(fileReference, fileName);

                return DownloadDocument(fileReference, fileName);
            }
            catch (Exception e)
            {
                MsgBox.ShowError(e);
                return false;
            }
        }
        #endregion

        #region [ Add attachment ]
        /// <summary>
        /// The main form stays disabled and a single wait form stays up for the whole batch. The
        /// finally block re-enables the form even when an upload throws, and that exception still
        /// reaches the caller because nothing here catches it.
        /// </summary>
        public static void AddAttachment(Session session, Document document, String[] files)
        {
            try
            {
                MainFormUI.Default.Enabled = false;

                TormelioForms.ShowWait(Strings.UploadDocumentCaption, string.Empty);

                foreach (var file in files)
                {
                    var fi = new FileInfo(file);
                    // Directories in the list are skipped silently.
                    if ((fi.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                        AddAttachment(session, document, file);
                }
            }
            finally
            {
                TormelioForms.CloseWait();
                MainFormUI.Default.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true only after the whole batch finishes without throwing. It returns false when
        /// the user cancels the dialog.
        /// </summary>
        public static bool AddAttachment(Session session, Document document)
        {
            using (var dlg = new System.Windows.Forms.OpenFileDialog()
            {
                CheckFileExists = true,
                Title = Strings.OpenFileForAttachmentTitle,
                Multiselect = true
            })
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AddAttachment(session, document, dlg.FileNames);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Base names longer than 50 characters are cut to their first 50 before the extension is
        /// put back. A 60-character base with ".pdf" therefore becomes a 54-character name. Shorter
        /// names are kept whole.
        /// </summary>
        public static bool AddAttachment(Session session, Document document, String file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            Int64 size = new FileInfo(file).Length;

            if (name.Length > 50)
                name = Path.GetFileNameWithoutExtension(file).Substring(0, 50) + Path.GetExtension(file);
            else
                name = name + Path.GetExtension(file);

            // The attachment is created before the upload so that its FileReference can key the
            // stored file.
            var attachment = new DocumentAttachment(session, true)
            {
                Name = name,
                Size = size
            };

            try
            {
                UploadFile(file, attachment.FileReference, attachment.Name);
            }
            catch (Exception e)
            {
                // If the upload fails, the new record is deleted and the document is never
                // changed. The error is rethrown with the file name, and the original exception is
                // kept as its inner exception.
                attachment.Delete();
                attachment = null;

                throw new Exception(string.Format(Strings.CouldNotSaveFileX0IntoDataStore, name), e);
            }

            document.AddAttachment(attachment);

            document.AddFileUploadEvent(attachment);
 
            return attachment != null;
        }
        #endregion

        #region [ Download & Open Attachment ]
        private static bool DownloadDocument(DocumentAttachment attachment)
        {
            return DownloadDocument(attachment.FileReference, attachment.Name);
        }

        /// <summary>
        /// Shows FileDownloadUI with the file name and the resolved data source path. Cancel
        /// returns false. OK asks where to save the file. Any other result downloads with no target
        /// and opens the returned path with the shell's default handler.
        /// </summary>
        private static bool DownloadDocument(string fileReference, String fileName)
        {
            using (var fd = new FileDownloadUI())
            {
                var ret = fd.ShowDialog(fileName, Config.ApplyPathParams(Config.DataSource, false));
                if (ret == System.Windows.Forms.DialogResult.Cancel)
                    return false;

                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    var ext = Path.GetExtension(fileName);

                    // For ".pdf" this gives "*.pdf|*.pdf|All files (*.*)|*.*". A file without an
                    // extension yields "*|*|All files (*.*)|*.*".
                    string filter = string.Format("*{0}|*{0}|All files (*.*)|*.*", ext);

                    using (var d = new SaveFileDialog()
                    {
                        InitialDirectory = Config.DefaultValues.LastSavePath,
                        AddExtension = true,
                        FileName = fileName,
                        Filter = filter,
                        DefaultExt = ext
                    })
                    {
                        if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string targetFile = d.FileName;
                            // The chosen folder is remembered as the starting directory for the
                            // next save dialog.
                            Config.DefaultValues.LastSavePath = Path.GetDirectoryName(targetFile);

                            var tmp = DownloadFile(fileReference, fileName, targetFile);
                            // Success requires the controller to return a non-empty path that
                            // exists on disk.
                            return !string.IsNullOrEmpty(tmp) && File.Exists(tmp);
                        }
                        return false;
                    }
                }
                else
                {
                    var tmp = DownloadFile(fileReference, fileName);
                    if (!string.IsNullOrEmpty(tmp) && File.Exists(tmp))
                    {
                        System.Diagnostics.Process.Start(tmp);
                        return true;
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Both progress callbacks are passed to the controller. They rewrite the wait form caption
        /// with the file name and the percent done.
        /// </summary>
        private static void DownloadProgress(string name, int pct)
        {
            TormelioForms.UpdateWaitFormCaption(string.Format(TormelioUI.Strings.DownloadingFileX0, name), 
                                              string.Format(TormelioUI.Strings.OperationCompletedX0PercentCaption, pct));
        }
        private static void UploadProgress(string name, int pct)
        {
            TormelioForms.UpdateWaitFormCaption(string.Format(TormelioUI.Strings.UploadingFileX0, name),
                                              string.Format(TormelioUI.Strings.OperationCompletedX0PercentCaption, pct));
        }

        /// <summary>
        /// Acts as a busy flag for downloads only; uploads do not check it.
        /// </summary>
        private static bool EventsEnabled = true;

        private static string DownloadFile(string fileReference, String fileName)
        {
            return DownloadFile(fileReference, fileName, null);
        }

        private static string DownloadFile(string fileReference, String fileName, String targetFile)
        {
            // A download requested while another is running throws instead of starting. The
            // finally block resets the flag, so a failed download does not leave it set.
            if (!EventsEnabled)
                throw new Exception(TormelioUI.Strings.DownloadManagerIsBusyError);

            EventsEnabled = false;
            try
            {
                TormelioForms.ShowWait(TormelioUI.Strings.PleaseWaitText, string.Format(TormelioUI.Strings.DownloadingFileX0, fileName));
                return TormelioUI.Controller.DownloadFile(fileReference, fileName, targetFile, DownloadProgress);
            }
            finally
            {
                EventsEnabled = true;
                TormelioForms.CloseWait();
            }
        }

        /// <summary>
        /// The wait form closes even if the upload throws. The exception then reaches
        /// AddAttachment, which deletes the new record.
        /// </summary>
        private static void UploadFile(string source, string fileReference, String attachmentName)
        {
            try
            {
                TormelioForms.ShowWait(TormelioUI.Strings.PleaseWaitText, string.Format(TormelioUI.Strings.UploadingFileX0, attachmentName));
                TormelioUI.Controller.UploadFile(source, fileReference, attachmentName, UploadProgress);
            }
            finally
            {
                TormelioForms.CloseWait();
            }
        }
        #endregion

        internal static void OpenDocumentHyperLink(Session session, Document document, string url)
        {
            var linkInfo = new LinkInfo(url);
            // Only links with protocol "tormelio" whose general link starts with "files/" are
            // handled; other links are ignored.
            if (linkInfo.Protocol == "tormelio" && linkInfo.GeneralLink.StartsWith("files/"))
            {
                // Remove(0, 6) strips the "files/" prefix, so "files/abc" leaves "abc" as the
                // reference. The "saveas" parameter supplies the file name.
                string fileReference = linkInfo.GeneralLink.Remove(0, 6);
                string fileName = linkInfo.Params["saveas"];

                OpenAttachment(session, document, fileReference, fileName);
            }
        }
    }

}
