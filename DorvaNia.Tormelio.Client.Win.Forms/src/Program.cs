/*
 * Entry point; returns the exit code of TormelioApplication.Start as the process exit code.
 */
using System;

namespace DorvaNia.Tormelio.Client.Win.Forms {

   internal static class Program {
      [STAThread]
      private static int Main( string[] args ) {
         return TormelioApplication.Start( args );
      }
   }

}
