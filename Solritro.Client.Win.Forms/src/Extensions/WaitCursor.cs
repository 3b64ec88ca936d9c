/*
 * Shows the wait cursor on the given form, or on the application-wide cursor when the form is
 * null, and restores the saved cursor on Dispose, so it suits a using block.
 */
using System.Windows.Forms;
using System;

namespace Solritro.Client.Win.Forms.Extensions 
{
  public class WaitCursor : IDisposable 
  {
    private Form F { get; set; }
    private Cursor PrevCursor { get; set; }

    public WaitCursor(Form form) 
    {
      F = form;
      if (F != null) 
      {
        PrevCursor = F.Cursor;
        F.Cursor = Cursors.WaitCursor;
      }
      else 
      {
        PrevCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
      }
    }

    public void Dispose() 
    {
      if (F != null && (PrevCursor != null))
        F.Cursor = PrevCursor;
      else if (PrevCursor != null)
        Cursor.Current = PrevCursor;
      // Clearing both makes a second Dispose do nothing.
      PrevCursor = null;
      F = null;
    }
  }
}
