using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;

namespace Tormelio.Client.Win.Forms.Localizers
{
    /// <summary>
    /// Installs the application's editor and grid localizers and refreshes the captions of the open
    /// windows after a language change.
    /// </summary>
    public static class TormelioLocalizers
    {
        /// <summary>
        /// Makes the two localizers the active ones; a second call changes nothing. They read
        /// TormelioUI.Strings on every request, so a language change needs no new install.
        /// </summary>
        public static void Install()
        {
            if (!(Localizer.Active is TormelioEditorsLocalizer))
                Localizer.Active = new TormelioEditorsLocalizer(Localizer.Active);
            if (!(GridLocalizer.Active is TormelioGridLocalizer))
                GridLocalizer.Active = new TormelioGridLocalizer(GridLocalizer.Active);
        }

        /// <summary>
        /// Sets the captions of the program's open windows from the current strings.
        /// </summary>
        public static void RefreshOpenForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is MainFormUI)
                    ((MainFormUI)form).InitializeCaptions();
                else if (form is LoginUI)
                    ((LoginUI)form).InitializeCaptions();
                else if (form is AboutUI)
                    ((AboutUI)form).InitializeCaptions();
            }
        }
    }
}
