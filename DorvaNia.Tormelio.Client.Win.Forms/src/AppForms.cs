/*
 * Exposes static factory methods for the main, about, wizard, backup and restore windows. Each one
 * passes its arguments unchanged to the matching TormelioForms method and returns the Form it
 * builds. No state is kept between calls, so each call gets whatever TormelioForms creates then.
 */
using Solritro.Client.Core.Tools;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Win.Forms;
using System.Windows.Forms;

namespace DorvaNia.Tormelio.Client.Win.Forms {

   public static class AppForms {
      public static Form MainForm( IAdminController a, ITormelioController c, IClientConfiguration config ) { return TormelioForms.MainForm( a, c, config ); }
      public static Form AboutForm( IAdminController a, IClientConfiguration config, string error ) { return TormelioForms.AboutForm( a, config, error ); }
      public static Form WizardForm( IAdminController a, ILocalConfiguration config, IPathHelper pathHelper ) { return TormelioForms.WizardForm( a, config, pathHelper ); }
      /// <summary>
      /// The manual flag is passed through as is; TormelioForms.BackupForm decides what it changes.
      /// </summary>
      public static Form BackupForm( IBackupConfiguration config, bool manual ) { return TormelioForms.BackupForm( config, manual ); }
      public static Form RestoreForm( IBackupConfiguration config, string restoreFromFilePath ) { return TormelioForms.RestoreForm( config, restoreFromFilePath ); }
   }

}
