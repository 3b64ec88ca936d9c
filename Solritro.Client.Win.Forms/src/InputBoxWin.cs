/*
 * Shows a modal input dialog and returns its text only when the user confirms with OK. Any other
 * result throws OperationCanceledException, so cancellation reaches callers as an exception rather
 * than as a null or empty string. The password variant masks input with asterisks.
 */
using System;
using System.Windows.Forms;

namespace Solritro.Client.Win.Forms
{
  public static class InputBoxWin
  {
    public static string GetString(string caption, string prompt)
    {
      using (DefaultInputBoxForm f = new DefaultInputBoxForm(caption, prompt))
      {
        if (f.ShowDialog() == DialogResult.OK)
        {
          return f.InputText;
        }
        throw new OperationCanceledException();
      }
    }

    public static string GetPassword(string caption, string prompt)
    {
      using (DefaultInputBoxForm f = new DefaultInputBoxForm(caption, prompt, '*'))
      {
        if (f.ShowDialog() == DialogResult.OK)
        {
          return f.InputText;
        }
        throw new OperationCanceledException(CoreUI.Strings.OperationCanceledError);
      }
    }

    public static string GetPassword()
    {
      return GetPassword(CoreUI.Strings.PasswordInputBoxCaption, CoreUI.Strings.PasswordInputBoxPrompt);
    }
  }
}
