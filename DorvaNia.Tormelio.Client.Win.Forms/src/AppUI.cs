/*
 * Gives static shortcuts to the core service and its message box, log and strings; each access
 * reads CoreService.Default anew.
 */
using Solritro.Client.Core;
using Tormelio.Client.Core;

namespace DorvaNia.Tormelio.Client.Win.Forms {

   internal class AppUI {
      /// <summary>
      /// The explicit cast throws InvalidCastException if the default service is another type.
      /// </summary>
      public static TormelioCoreService Service { get { return (TormelioCoreService)CoreService.Default; } }
      public static IMsgBox MsgBox { get { return Service.MsgBox; } }
      public static IMsgLog MsgLog { get { return Service.MsgLog; } }
      public static ITormelioStrings Strings { get { return Service.Strings; } }
   }

}
