/*
 * Holds a caption and icon for a print-preview command; Execute raises OnExecute with this object
 * as sender and does nothing when there are no subscribers.
 */
using System;
using System.Drawing;

namespace Solritro.Client.Core.Gui
{
    public class PrintPreviewAction
    {
        #region Properties

        public string Caption { get; set; }
        public Image Icon { get; set; }
        public event EventHandler OnExecute;

        #endregion

        public void Execute()
        {
            if (OnExecute != null)
            {
                OnExecute(this, new EventArgs());
            }
        }
    }
}
