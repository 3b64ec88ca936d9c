/*
 * Raises a SelectionStartChanged event whenever a click or key release inside the memo editor's
 * inner text box leaves the caret at a new start position. It also maps a character index to a
 * client point through that inner box, clamping any index past the end to the last character.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solritro.Client.Win.Forms.Controls 
{
  public class CustomMemoEdit : MemoEdit {
    /// <summary>
    /// Caret start at the last raised change; it starts at 0, so no event fires until the caret
    /// first leaves position 0.
    /// </summary>
    private int prevCaretPos;
    public CustomMemoEdit() {
      InnerControl.MouseClick += new MouseEventHandler(InnerControl_MouseClick);
      InnerControl.KeyUp += new KeyEventHandler(InnerControl_KeyUp);
    }
    private void InnerControl_KeyUp(object sender, KeyEventArgs e) {
      DoEventsAfterMouseClickOrKeyUp();
    }
    private void InnerControl_MouseClick(object sender, MouseEventArgs e) {
      DoEventsAfterMouseClickOrKeyUp();
    }
    private void DoEventsAfterMouseClickOrKeyUp() {
      if (prevCaretPos != SelectionStart) {
        prevCaretPos = SelectionStart;
        OnSelectionStartChanged();
      }
    }
    public event EventHandler<EventArgs> SelectionStartChanged = delegate { };
    public Point GetPositionFromCharIndex(int charIndex) {
      if (charIndex >= (Text.Length)) {
        return ((TextBoxMaskBox)InnerControl).GetPositionFromCharIndex(Text.Length - 1);
      } else if (charIndex >= 0) {
        return ((TextBoxMaskBox)InnerControl).GetPositionFromCharIndex(charIndex);
      }
      return new Point(0, 0);
    }
    protected void OnSelectionStartChanged() {
      SelectionStartChanged(this, new EventArgs());
    }
  }
}
