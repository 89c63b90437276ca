/*
 * A fixed-size dialog edits one date-time value: the constructor loads it into two up-down
 * pickers, one for the date and one for the time. Clicking OK merges the picked date and time into
 * the stored field, and the caller reads it with GetTimedsDat once the dialog closes. Both buttons
 * carry dialog results, so either one closes a ShowDialog call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8NS1
{
    public class TimeDSet : Form
    {
        private IContainer components;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Button timedsbutOK;
        private Button timedsbutCancel;
        private DateTime datim;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.timedsbutOK = new System.Windows.Forms.Button();
            this.timedsbutCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(15, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 19);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(146, 12);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(82, 19);
            this.dateTimePicker2.TabIndex = 2;
            // 
            // timedsbutOK
            // 
            this.timedsbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.timedsbutOK.Location = new System.Drawing.Point(50, 46);
            this.timedsbutOK.Name = "timedsbutOK";
            this.timedsbutOK.Size = new System.Drawing.Size(75, 23);
            this.timedsbutOK.TabIndex = 3;
            this.timedsbutOK.Text = "設定";
            this.timedsbutOK.UseVisualStyleBackColor = true;
            this.timedsbutOK.Click += new System.EventHandler(this.timedsbutOK_Click);
            // 
            // timedsbutCancel
            // 
            this.timedsbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.timedsbutCancel.Location = new System.Drawing.Point(153, 46);
            this.timedsbutCancel.Name = "timedsbutCancel";
            this.timedsbutCancel.Size = new System.Drawing.Size(75, 23);
            this.timedsbutCancel.TabIndex = 4;
            this.timedsbutCancel.Text = "キャンセル";
            this.timedsbutCancel.UseVisualStyleBackColor = true;
            // 
            // TimeDSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 77);
            this.Controls.Add(this.timedsbutCancel);
            this.Controls.Add(this.timedsbutOK);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TimeDSet";
            this.Text = " 日付と時刻の設定";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        public TimeDSet(DateTime dat)
        {
            InitializeComponent();
            // datim is returned unchanged by GetTimedsDat if the dialog is cancelled.
            datim = dat;
            // Only picker 2 is switched to time format; picker 1 keeps its default date format.
            this.dateTimePicker2.Format = DateTimePickerFormat.Time;
            this.dateTimePicker1.Value = datim;
            this.dateTimePicker2.Value = datim;
        }

        public DateTime GetTimedsDat()
        {
            return datim;
        }

        private void timedsbutOK_Click(object sender, EventArgs e)
        {
            datetset();
        }

        private void datetset()
        {
            // The date is taken from picker 1's value and the time of day from picker 2's, so the
            // culture's date and time text layouts do not matter.
            DateTime dval = this.dateTimePicker1.Value;
            DateTime tval = this.dateTimePicker2.Value;
            try
            {
                // Parts below a second are dropped, so a time picker value of 14:07:09.5 yields
                // 14:07:09 on picker 1's day.
                datim = new DateTime(dval.Year, dval.Month, dval.Day, tval.Hour, tval.Minute, tval.Second);
            }
            catch (Exception ex)
            {
                // The stored value keeps its earlier value here, yet the OK button's dialog result
                // still closes the form.
                System.Windows.Forms.MessageBox.Show("Er: " + ex.Message);
            }
        }
    }
}
