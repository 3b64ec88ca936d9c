/*
 * Declares a public class with no members, so it carries no state or behavior.
 */
namespace DorvaNia.Tormelio.Client.Win.Forms {
   public class AppActions {

   }

}
