/*
 * Implements the message-box interface with standard Windows dialogs titled with the caption
 * passed to the base class. Yes/no questions reduce to a bool, and the file picker returns a path
 * or throws OperationCanceledException on any non-OK result. The fatal-error dialog result is
 * mapped onto three outcomes.
 */
using System;
using System.Windows.Forms;
using Solritro.Client.Core;

namespace Solritro.Client.Win.Forms
{
  public class MsgBoxWin : MsgBoxWinCore, IMsgBox
  {
    #region Private

    /// <summary>
    /// Shortcut to the shared localized strings used for question texts.
    /// </summary>
    static ICoreStrings Strings
    {
      get { return CoreUI.Strings; }
    }

    #endregion

    #region Constructor

    public MsgBoxWin(string caption)
      : base(caption)
    {
    }

    #endregion

    #region IMsgBox Members
    public bool AskForSave(string record)
    {
      // The record text is formatted into the localized question, and only a Yes answer returns
      // true.
      return MessageBox.Show(string.Format(Strings.SaveRecordX0Question, record), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
        == DialogResult.Yes;
    }

    public bool AskForDelete(string record)
    {
      return MessageBox.Show(string.Format(Strings.DeleteRecordX0Question, record), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
        == DialogResult.Yes;
    }

    public string GetFileWithDialog(string caption, string filter)
    {
      string result = "";
      using (OpenFileDialog OpenFileDialog1 = new OpenFileDialog())
      {
        OpenFileDialog1.Title = caption;
        OpenFileDialog1.Filter = filter;
        if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
        {
          result = OpenFileDialog1.FileName;
        }
        else
        {
          throw new OperationCanceledException("Open file dialog operation canceled by user");
        }
      }
      return result;
    }

    public FatalErrorResult ShowFatalError(string message, string FixButtonCaption)
    {
      DialogResult dr;
      using (FatalErrorUI fe = new FatalErrorUI {Text = Caption })
      {
        fe.SetMessage(message);
        // A null or empty caption leaves the dialog without a fix button.
        if (!string.IsNullOrEmpty(FixButtonCaption))
        {
          fe.AddFixButton(FixButtonCaption);
        }
        dr = fe.ShowDialog();
        // Abort and Retry map to Quit, OK and Yes map to Retry, and any other result, such as
        // Cancel, maps to Cancel.
        switch (dr)
        {
          case DialogResult.Abort:
          case DialogResult.Retry:
            return FatalErrorResult.Quit;
          case DialogResult.OK:
          case DialogResult.Yes:
            return FatalErrorResult.Retry;
          default:
            return FatalErrorResult.Cancel;
        }
      }

    }

    #endregion

  }
}
