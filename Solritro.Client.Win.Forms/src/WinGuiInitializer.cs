/*
 * Turns on visual styles and GDI text rendering for Windows Forms, which must happen before any
 * window is created. The application name is not used.
 */
using System.Windows.Forms;
using Solritro.Client.Core.Gui;

namespace Solritro.Client.Win.Forms
{
  public class WinGuiInitializer : IGuiInitializer
  {
    #region IGuiInitializer Members

    public virtual void Initialize(string appName)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
    }

    #endregion
  }
}
