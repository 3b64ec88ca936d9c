/*
 * Tests the framework's own WinForms controls: the date range filter, the intellisense button that
 * widens on hover, the memo editor wrapper, the input box and the fatal error dialog. Controls
 * that need layout or window handles are put on a Form that is kept out of the taskbar, shown, and
 * disposed at the end of the test. Raise calls a control's protected On… handler through
 * reflection, so mouse and key input is simulated without a real pointer. Modal dialogs are driven
 * by a WinForms Timer whose Tick runs inside the dialog's message loop, so the helper must be
 * armed before the blocking call that shows the dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;
using Solritro.Client.Win.Forms;
using Solritro.Client.Win.Forms.Controls;
using Xunit;

namespace Tormelio.Tests
{
    public class FrameworkControlTests
    {
        public FrameworkControlTests()
        {
            // xUnit builds a new instance for each test, so this setup runs before every test.
            FormsTestHost.UseCore();
        }

        [Fact]
        public void DateFilterRangesCoverWholeDaysAroundToday()
        {
            var filter = new DateFilter();
            DateTime today = DateTime.Today;

            // A new filter starts with no range, so SelectedValue has no value.
            Assert.False(filter.SelectedValue.HasValue);

            filter.SelectValue(DateRangeFilterEnum.TodayPlusMinus3Days);
            Assert.Equal(today.AddDays(-3), filter.SelectedValue.FirstDate);
            // The range ends on the last tick of the third day ahead. For example, if today is the
            // 10th, the range runs from the 7th at 00:00 to AddDays(4) less one tick, which is the
            // 13th at 23:59:59.9999999.
            Assert.Equal(today.AddDays(4).AddTicks(-1), filter.SelectedValue.LastDate);

            filter.SelectValue(DateRangeFilterEnum.TodayPlusMinus1Month);
            Assert.Equal(today.AddMonths(-1), filter.SelectedValue.FirstDate);

            filter.SelectValue(DateRangeFilterEnum.CurrentAndLastYear);
            // For a year Y the range runs from 1 January of Y-1 to the last tick of 31 December of
            // Y.
            Assert.Equal(new DateTime(today.Year - 1, 1, 1), filter.SelectedValue.FirstDate);
            Assert.Equal(new DateTime(today.Year + 1, 1, 1).AddTicks(-1), filter.SelectedValue.LastDate);

            // AllRecords clears the range, so no bound is set.
            filter.SelectValue(DateRangeFilterEnum.AllRecords);
            Assert.False(filter.SelectedValue.HasValue);
            Assert.Null(filter.SelectedValue.FirstDate);
        }

        [Fact]
        public void DateFilterReportsTheUsersChoiceOnly()
        {
            var filter = new DateFilter();
            int changes = 0;
            filter.FilterChanged += (s, e) => changes++;

            // A selection made from code raises no FilterChanged event; only a change the user
            // makes through the radio buttons counts.
            filter.SelectValue(DateRangeFilterEnum.CurrentYear);
            Assert.Equal(0, changes);

            // The radio buttons are children of the filter's first child control, in the order of
            // the ranges; the button at index 4 is the current-year one, and its caption shows the
            // year.
            var buttons = filter.Controls[0].Controls.Cast<RadioButton>().ToList();
            Assert.Equal(string.Format("Current Year ({0})", DateTime.Today.Year), buttons[4].Text);
            // Checking a button the way a user does raises FilterChanged exactly once and selects
            // that button's range.
            buttons[0].Checked = true;
            Assert.Equal(1, changes);
            Assert.Equal(DateRangeFilterEnum.TodayPlusMinus3Days, filter.SelectedValue.Value);
        }

        [Fact]
        public void IntellisenseButtonWidensOnHoverAndReportsClicks()
        {
            var button = new IntellisenseButton();
            int clicks = 0;
            button.ButtonClick += (s, e) => clicks++;
            var form = new Form { ShowInTaskbar = false };
            form.Controls.Add(button);
            form.Show();
            // DoEvents lets the shown form lay the button out at its collapsed width of 22.
            Application.DoEvents();
            Assert.Equal(22, button.Width);

            // Child 0 is the narrow part and child 1 the wide part; entering the narrow part swaps
            // them and widens the control to 33.
            Control mini = button.Controls[0], full = button.Controls[1];
            Raise(mini, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(33, button.Width);
            Assert.True(full.Visible);
            Assert.False(mini.Visible);

            Raise(full, "OnClick", EventArgs.Empty);
            // Leaving the wide part collapses the button back to 22, and the one click on it has
            // been reported.
            Raise(full, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(22, button.Width);
            Assert.Equal(1, clicks);
            form.Dispose();
        }

        [Fact]
        public void CustomMemoEditReportsCaretMovesAndCharPositions()
        {
            var memo = new CustomMemoEdit { Size = new Size(200, 100) };
            var form = new Form { ShowInTaskbar = false };
            form.Controls.Add(memo);
            form.Show();
            memo.Text = "first line\r\nsecond";
            int moves = 0;
            // The handler is attached after Text is set, so that assignment is not counted as a
            // move.
            memo.SelectionStartChanged += (s, e) => moves++;
            var inner = (TextBox)memo.InnerControl;

            inner.SelectionStart = 4;
            Raise(inner, "OnKeyUp", new KeyEventArgs(Keys.Right));
            Raise(inner, "OnKeyUp", new KeyEventArgs(Keys.Shift));
            // The Right key-up counts as a caret move and the Shift key-up does not, so the count
            // is one.
            Assert.Equal(1, moves);

            // An index past the end (500) gives the position of the last character, and a negative
            // index gives Point.Empty.
            Assert.Equal(inner.GetPositionFromCharIndex(memo.Text.Length - 1), memo.GetPositionFromCharIndex(500));
            Assert.Equal(Point.Empty, memo.GetPositionFromCharIndex(-1));
            // "first line" is 10 characters, followed by \r\n at indexes 10 and 11, so index 13
            // falls on "second" and lies lower than index 1.
            Assert.True(memo.GetPositionFromCharIndex(13).Y > memo.GetPositionFromCharIndex(1).Y);
            form.Dispose();
        }

        [Fact]
        public void InputBoxReturnsTheTextAndCancelThrows()
        {
            CloseNextInputBox("secret", DialogResult.OK);
            // The closer was armed on the line before, because GetPassword blocks in the dialog
            // loop where the timer then fires.
            Assert.Equal("secret", InputBoxWin.GetPassword());

            CloseNextInputBox("ignored", DialogResult.Cancel);
            // Cancelling makes GetString throw instead of returning a value.
            Assert.Throws<OperationCanceledException>(() => InputBoxWin.GetString("Caption", "Prompt"));
        }

        [Fact]
        public void FatalErrorOkQuitsAndTheFixButtonRetries()
        {
            var msgBox = new MsgBoxWin("Tormelio");
            ClickInNextFatalError("Repair");
            // The button captioned with the fix text passed in ("Repair") yields Retry; OK yields
            // Quit, and null passes no fix text.
            Assert.Equal(FatalErrorResult.Retry, msgBox.ShowFatalError("Database is damaged", "Repair"));
            ClickInNextFatalError("OK");
            Assert.Equal(FatalErrorResult.Quit, msgBox.ShowFatalError("Database is damaged", null));
        }

        private static void ClickInNextFatalError(string caption)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The timer polls every 50 ms until the dialog is open; ticks before that return
                // without doing anything.
                var form = Application.OpenForms.OfType<FatalErrorUI>().FirstOrDefault();
                if (form == null)
                    return;
                // The timer is disposed before the click so it cannot fire again while the dialog
                // finishes.
                timer.Dispose();
                // The buttons are searched one level below the form's direct children; First
                // throws if no button has the caption.
                form.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).First(b => b.Text == caption).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Fills and closes the next input box once its dialog loop runs.
        /// </summary>
        private static void CloseNextInputBox(string text, DialogResult result)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<DefaultInputBoxForm>().FirstOrDefault();
                if (box == null)
                    return;
                timer.Dispose();
                box.InputText = text;
                ((IButtonControl)(result == DialogResult.OK ? box.AcceptButton : box.CancelButton)).PerformClick();
            };
            timer.Start();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The lookup requires a parameter of exactly the args' runtime type, so a KeyEventArgs
            // matches OnKeyUp(KeyEventArgs); a name or type that does not match yields null, and
            // the Invoke then throws.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }
    }
}
