/*
 * Exposes static factory methods that pass each argument unchanged to the matching
 * TormelioControls method and return its result, so callers get list, edit and view controls
 * through this one class without keeping any state of their own.
 */
using Solritro.Client.Core.Gui;
using Tormelio.Client.Core;
using Tormelio.Client.Win.Forms;
using System.Collections.Generic;

namespace DorvaNia.Tormelio.Client.Win.Forms {
   public static class AppControls {
      public static IListControl GetListControl( ControlEnum id, Dictionary<string, object> filter ) { return TormelioControls.GetListControl( id, filter ); }
      public static IEditControl GetEditControl( ControlEnum id, Dictionary<string, object> editParams, bool newRecord ) { return TormelioControls.GetEditControl( id, editParams, newRecord ); }
      public static IGuiControl GetViewControl( ControlEnum id ) { return TormelioControls.GetViewControl( id ); }
      /// <summary>
      /// Same as the overload above, but also hands the tag on to TormelioControls.
      /// </summary>
      public static IGuiControl GetViewControl( ControlEnum id, object tag ) { return TormelioControls.GetViewControl( id, tag ); }
   }

}
