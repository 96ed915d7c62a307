/*
 * Shows a date picker and an up-down time picker and moves one timestamp between them and a
 * RecordBase. The static helpers split a timestamp into a date-only value for one picker and a
 * full value for the other. Going back, they join the date of one picker with the time of the
 * other. The instance methods pass this panel's two pickers to those helpers.
 */
using System;
using System.Windows.Forms;

namespace Support
{
	public class DateRangePanel : UserControl, IDateStamp
	{
		private System.ComponentModel.IContainer components;
		private Label labelDateTimeRange;
		internal DateTimePicker timePicker;
		internal DateTimePicker datePicker;

		public DateRangePanel()
		{
			this.InitializeComponent();
		}

		public bool IsExpired()
		{
            bool b = true;
            return b;
        }

		/// <summary>
		/// Builds the result from the calendar date of datePicker and the hour, minute and second
		/// of timePicker. Any time held by datePicker and any date held by timePicker are ignored,
		/// and milliseconds come out as zero.
		/// </summary>
		public DateTime Timestamp()
        {
            DateTime dateTime = datePicker.Value;
            int year = dateTime.Year;
            
            DateTime dateTime2 = datePicker.Value;
            int month = dateTime2.Month;
            
            DateTime dateTime3 = datePicker.Value;
            int day = dateTime3.Day;
            
            return new DateTime(year, month, day, timePicker.Value.Hour, timePicker.Value.Minute, timePicker.Value.Second);
		}

        public void Timestamp(DateTime date)
        {
            // A value whose year equals the default timestamp's year is treated as unset and
            // leaves both pickers unchanged; only the year is compared.
            if (date.Year == ComboPanel.DefaultTimestamp.Year)
            {
                return;
            }
            this.datePicker.Value = date;
            // Both pickers get the full value, but timePicker shows only the time part because of
            // its Time format.
            this.timePicker.Value = date;
        }

		public static void ApplyDateToPickers(RecordBase options, DateTimePicker date, DateTimePicker time)
		{
			DateTime value = options.Timestamp;
			// The date picker gets midnight of that day, while the time picker gets the full value
			// cut to whole seconds.
			date.Value = new DateTime(value.Year, value.Month, value.Day);
			time.Value = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
		}

		public static void ReadDateFromPickers(RecordBase options, DateTimePicker date, DateTimePicker time)
        {
            // Joins the pickers into one value: a date picker at 14:00 on some day and a time
            // picker at 09:30:15.4 give that day at 09:30:15.
            options.Timestamp = new DateTime(date.Value.Year, date.Value.Month, date.Value.Day, time.Value.Hour, time.Value.Minute, time.Value.Second);
		}

		public void PushToPickers(RecordBase options)
		{
			DateRangePanel.ApplyDateToPickers(options, this.datePicker, this.timePicker);
		}

        // Merge the selected time in the updown box with the date selected in the DateTimePicker and store it in the options.
		public void PullFromPickers(RecordBase options)
		{
			DateRangePanel.ReadDateFromPickers(options, this.datePicker, this.timePicker);
		}

		// UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
            // The child component list is disposed only on an explicit Dispose call, not on the
            // finalizer path.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.labelDateTimeRange = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timePicker
            // 
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker.Location = new System.Drawing.Point(158, 6);
            this.timePicker.Name = "timeFrom";
            this.timePicker.ShowUpDown = true;
            this.timePicker.Size = new System.Drawing.Size(95, 20);
            this.timePicker.TabIndex = 5;
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(57, 6);
            this.datePicker.Name = "dateFrom";
            this.datePicker.Size = new System.Drawing.Size(95, 20);
            this.datePicker.TabIndex = 4;
            // 
            // labelDateTimeRange
            // 
            this.labelDateTimeRange.AutoSize = true;
            this.labelDateTimeRange.Location = new System.Drawing.Point(10, 10);
            this.labelDateTimeRange.Name = "labelDateTimeRange";
            this.labelDateTimeRange.Size = new System.Drawing.Size(32, 13);
            this.labelDateTimeRange.TabIndex = 3;
            this.labelDateTimeRange.Text = "labelDateTimeRange";
            // 
            // DateRangePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timePicker);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.labelDateTimeRange);
            this.Name = "DateRangePanel";
            this.Size = new System.Drawing.Size(523, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		internal static string i<T0>(T0 thread, int key1, char key2) where T0 : class
		{
			return ((System.Threading.Thread)(object)thread).ThreadState.ToString();
		}

		internal static void SetStreamPosition<T0>(T0 stream, long position, int key1, int key2) where T0 : System.IO.Stream
		{
			stream.Position = position;
		}

		internal sealed class DateRangeControls
		{
			internal Label titleLabel;
			internal DateRangePanel owner;
			internal CheckBox autoRestart;
			internal CheckBox enableLogging;
			internal CheckBox skipDuplicates;
			internal CheckBox verbose;

			internal DateRangeControls()
			{
			}
		}
	}
}
