/*
 * Lets the user pick one of seven fixed date ranges with radio buttons and turns the choice into
 * inclusive start and end dates. The constructor makes one button per entry of Ranges and keys it
 * in a dictionary. A user's choice raises FilterChanged, while SelectValue sets a choice with the
 * event held back by the selecting flag. SelectedValue builds a DateFilterItem from the checked
 * button and today's date, and DateFilterItem works out the bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solritro.Client.Core.Gui;

namespace Solritro.Client.Win.Forms.Controls
{
    /// <summary>
    /// A strip of radio buttons, one per date range. The user's choice raises FilterChanged;
    /// SelectValue chooses silently, as it is used while a screen is being set up.
    /// </summary>
    public class DateFilter : XtraUserControl
    {
        public event EventHandler FilterChanged;

        /// <summary>
        /// The order here is the button order from left to right. A duplicate entry would make
        /// buttons.Add throw in the constructor.
        /// </summary>
        private static readonly DateRangeFilterEnum[] Ranges =
        {
            DateRangeFilterEnum.TodayPlusMinus3Days,
            DateRangeFilterEnum.TodayPlusMinus1Month,
            DateRangeFilterEnum.TodayPlusMinus3Months,
            DateRangeFilterEnum.TodayPlusMinus6Months,
            DateRangeFilterEnum.CurrentYear,
            DateRangeFilterEnum.CurrentAndLastYear,
            DateRangeFilterEnum.AllRecords
        };

        private readonly Dictionary<DateRangeFilterEnum, RadioButton> buttons = new Dictionary<DateRangeFilterEnum, RadioButton>();
        private FlowLayoutPanel panelRanges;
        /// <summary>
        /// True only while SelectValue runs, so the CheckedChanged it causes raises no
        /// FilterChanged.
        /// </summary>
        private bool selecting;

        public DateFilter()
        {
            InitializeComponent();
            // The year is read once, so the year captions stay as built even if the year changes
            // while the control is open.
            int year = DateTime.Today.Year;
            foreach (DateRangeFilterEnum range in Ranges)
            {
                RadioButton button = new RadioButton();
                button.AutoSize = true;
                // Captions such as "Current & Last Year" show the ampersand.
                button.UseMnemonic = false;
                button.Tag = range;
                button.Text = GetCaption(range, year);
                button.CheckedChanged += new EventHandler(button_CheckedChanged);
                buttons.Add(range, button);
                panelRanges.Controls.Add(button);
            }
            // Starts on All records. No one can have subscribed to FilterChanged inside the
            // constructor, so nothing is raised.
            buttons[DateRangeFilterEnum.AllRecords].Checked = true;
        }

        private static string GetCaption(DateRangeFilterEnum range, int year)
        {
            var strings = CoreUI.Strings;
            // In the designer there are no strings.
            if (strings == null)
                return range.ToString();
            switch (range)
            {
                case DateRangeFilterEnum.TodayPlusMinus3Days:
                    return strings.DateFilterTodayPlusMinus3Days;
                case DateRangeFilterEnum.TodayPlusMinus1Month:
                    return strings.DateFilterTodayPlusMinus1Month;
                case DateRangeFilterEnum.TodayPlusMinus3Months:
                    return strings.DateFilterTodayPlusMinus3Months;
                case DateRangeFilterEnum.TodayPlusMinus6Months:
                    return strings.DateFilterTodayPlusMinus6Months;
                case DateRangeFilterEnum.CurrentYear:
                    return string.Format(strings.DateFilterThisYearX0, year);
                case DateRangeFilterEnum.CurrentAndLastYear:
                    return string.Format(strings.DateFilterLastTwoYearsX0X1, year - 1, year);
                default:
                    return strings.DateFilterAllRecords;
            }
        }

        /// <summary>
        /// Setting one radio button unchecks its siblings in the panel, so a single choice fires
        /// CheckedChanged twice, once on the old button and once on the new one.
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that became checked reports, so one choice raises one event.
            if (!selecting && ((RadioButton)sender).Checked && FilterChanged != null)
            {
                FilterChanged(this, new EventArgs());
            }
        }

        public void SelectValue(DateRangeFilterEnum value)
        {
            selecting = true;
            try
            {
                // A value with no button throws KeyNotFoundException from the dictionary; the
                // finally block still clears selecting.
                buttons[value].Checked = true;
            }
            finally
            {
                selecting = false;
            }
        }

        /// <summary>
        /// The chosen range with its dates, counted from today at the time of reading.
        /// </summary>
        [Browsable(false)]
        public DateFilterItem SelectedValue
        {
            get
            {
                // Sibling radio buttons uncheck each other, so at most one is checked. The
                // fallback below covers the case where none is checked.
                foreach (KeyValuePair<DateRangeFilterEnum, RadioButton> pair in buttons)
                {
                    if (pair.Value.Checked)
                        return new DateFilterItem(pair.Key, DateTime.Today);
                }
                return new DateFilterItem(DateRangeFilterEnum.AllRecords, DateTime.Today);
            }
        }

        private void InitializeComponent()
        {
            this.panelRanges = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelRanges
            // 
            this.panelRanges.Dock = DockStyle.Fill;
            this.panelRanges.Name = "panelRanges";
            this.panelRanges.WrapContents = false;
            // 
            // DateFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelRanges);
            this.Name = "DateFilter";
            this.Size = new System.Drawing.Size(700, 24);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A date range of DateFilter. Both dates are inclusive: FirstDate is the start of the first
    /// day, LastDate the last moment of the last day. "All records" has no dates.
    /// </summary>
    public class DateFilterItem
    {
        /// <summary>
        /// A value without a case, AllRecords included, leaves both dates null, so HasValue is
        /// false.
        /// </summary>
        public DateFilterItem(DateRangeFilterEnum value, DateTime today)
        {
            Value = value;
            // Dropping the time of day makes FirstDate start at midnight, whatever time the caller
            // passed.
            today = today.Date;
            switch (value)
            {
                case DateRangeFilterEnum.TodayPlusMinus3Days:
                    SetRange(today.AddDays(-3), today.AddDays(3));
                    break;
                case DateRangeFilterEnum.TodayPlusMinus1Month:
                    // AddMonths clamps to the month's last day: from March 31 it gives the last
                    // day of February before and April 30 after.
                    SetRange(today.AddMonths(-1), today.AddMonths(1));
                    break;
                case DateRangeFilterEnum.TodayPlusMinus3Months:
                    SetRange(today.AddMonths(-3), today.AddMonths(3));
                    break;
                case DateRangeFilterEnum.TodayPlusMinus6Months:
                    SetRange(today.AddMonths(-6), today.AddMonths(6));
                    break;
                case DateRangeFilterEnum.CurrentYear:
                    SetRange(new DateTime(today.Year, 1, 1), new DateTime(today.Year, 12, 31));
                    break;
                case DateRangeFilterEnum.CurrentAndLastYear:
                    SetRange(new DateTime(today.Year - 1, 1, 1), new DateTime(today.Year, 12, 31));
                    break;
            }
        }

        private void SetRange(DateTime firstDay, DateTime lastDay)
        {
            FirstDate = firstDay;
            // One tick before the next midnight: for a last day of the 10th, LastDate is the 10th
            // at 23:59:59.9999999, so a query can compare with <= on either bound.
            LastDate = lastDay.AddDays(1).AddTicks(-1);
        }

        public DateRangeFilterEnum Value { get; private set; }

        public bool HasValue
        {
            get { return FirstDate.HasValue || LastDate.HasValue; }
        }

        public DateTime? FirstDate { get; private set; }

        public DateTime? LastDate { get; private set; }
    }
}
