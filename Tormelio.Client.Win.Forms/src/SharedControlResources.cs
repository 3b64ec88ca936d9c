/*
 * Gives access to bitmaps stored in the SharedControlResources resources of this assembly. The
 * first access to ResourceManager creates the manager. Each image property then looks up its
 * object by name and casts it to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// Images shared by several forms, read from SharedControlResources.resx.
    /// </summary>
    internal class SharedControlResources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Tormelio.Client.Win.Forms.SharedControlResources", typeof(SharedControlResources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static Bitmap flag_germany_16
        {
            // GetObject returns null when no resource has this name, and the cast then yields
            // null.
            get { return (Bitmap)ResourceManager.GetObject("flag_germany_16"); }
        }

        internal static Bitmap flag_usa_uk_16
        {
            get { return (Bitmap)ResourceManager.GetObject("flag_usa_uk_16"); }
        }
    }
}
