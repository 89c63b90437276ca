/*
 * Shows a read-only summary of a measurement in a fixed tool window: twelve text boxes that
 * callers fill by index through SetdismdcStr, plus an OK button whose DialogResult closes a modal
 * dialog with OK. Indices 0 to 7 fill the eight per-channel rows in the left group box, and
 * indices 8 to 11 fill the four rows in the right group box.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace LT_8NS1
{
    public class DisMDataCon : System.Windows.Forms.Form
    {
        #region ---  Windows フォーム デザイナで生成されたコード  ---

        //このフォームは、Windows Form デザイナで編集するために必要です。
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Index 0 of SetdismdcStr; boxes 2 to 8 follow as indices 1 to 7, and boxes 9 to 12 as
        /// indices 8 to 11.
        /// </summary>
        private System.Windows.Forms.TextBox dismdctextB1;
        /// <summary>
        /// Has DialogResult.OK, so when the form is shown with ShowDialog a click closes it and
        /// returns OK.
        /// </summary>
        private System.Windows.Forms.Button dismdcbutOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox dismdctextB12;
        private System.Windows.Forms.TextBox dismdctextB11;
        private System.Windows.Forms.TextBox dismdctextB10;
        private System.Windows.Forms.TextBox dismdctextB9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox dismdctextB8;
        private System.Windows.Forms.TextBox dismdctextB7;
        private System.Windows.Forms.TextBox dismdctextB6;
        private System.Windows.Forms.TextBox dismdctextB5;
        private System.Windows.Forms.TextBox dismdctextB4;
        private System.Windows.Forms.TextBox dismdctextB3;
        private System.Windows.Forms.TextBox dismdctextB2;

        public DisMDataCon()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each check is independent, so an index outside 0 to 11 changes no box; the boxes are
        /// read-only, so their text comes from calls like this.
        /// </summary>
        public void SetdismdcStr(int indx, string stt)
        {
            // A null string becomes empty, so the box is cleared rather than given null.
            if (stt == null) stt = "";
            if (indx == 0) this.dismdctextB1.Text = stt;
            if (indx == 1) this.dismdctextB2.Text = stt;
            if (indx == 2) this.dismdctextB3.Text = stt;
            if (indx == 3) this.dismdctextB4.Text = stt;
            if (indx == 4) this.dismdctextB5.Text = stt;
            if (indx == 5) this.dismdctextB6.Text = stt;
            if (indx == 6) this.dismdctextB7.Text = stt;
            if (indx == 7) this.dismdctextB8.Text = stt;
            if (indx == 8) this.dismdctextB9.Text = stt;
            if (indx == 9) this.dismdctextB10.Text = stt;
            if (indx == 10) this.dismdctextB11.Text = stt;
            if (indx == 11) this.dismdctextB12.Text = stt;

        }
        public void SetdismdcInt(int indx, int idat)
        {
        }
        public void DisMDacSet()
        {
        }
        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //メモ : 以下のプロシージャは Windows Form デザイナで必要です。
        //Windows Form デザイナを使って変更できます。
        //コード エディタを使って変更しないでください。
        private void InitializeComponent()
        {
            this.dismdctextB1 = new System.Windows.Forms.TextBox();
            this.dismdcbutOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dismdctextB9 = new System.Windows.Forms.TextBox();
            this.dismdctextB10 = new System.Windows.Forms.TextBox();
            this.dismdctextB11 = new System.Windows.Forms.TextBox();
            this.dismdctextB12 = new System.Windows.Forms.TextBox();
            this.dismdctextB2 = new System.Windows.Forms.TextBox();
            this.dismdctextB3 = new System.Windows.Forms.TextBox();
            this.dismdctextB4 = new System.Windows.Forms.TextBox();
            this.dismdctextB5 = new System.Windows.Forms.TextBox();
            this.dismdctextB6 = new System.Windows.Forms.TextBox();
            this.dismdctextB7 = new System.Windows.Forms.TextBox();
            this.dismdctextB8 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            this.dismdctextB1.Location = new System.Drawing.Point(60, 22);
            this.dismdctextB1.Name = "dismdctextB1";
            this.dismdctextB1.ReadOnly = true;
            this.dismdctextB1.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB1.TabIndex = 0;

            this.dismdcbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.dismdcbutOK.Location = new System.Drawing.Point(432, 229);
            this.dismdcbutOK.Name = "dismdcbutOK";
            this.dismdcbutOK.Size = new System.Drawing.Size(75, 23);
            this.dismdcbutOK.TabIndex = 85;
            this.dismdcbutOK.Text = "ＯＫ";
            this.dismdcbutOK.Click += new System.EventHandler(this.dismdcbutOK_Click);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "１ｃｈ";

            this.groupBox1.Controls.Add(this.dismdctextB8);
            this.groupBox1.Controls.Add(this.dismdctextB7);
            this.groupBox1.Controls.Add(this.dismdctextB6);
            this.groupBox1.Controls.Add(this.dismdctextB5);
            this.groupBox1.Controls.Add(this.dismdctextB4);
            this.groupBox1.Controls.Add(this.dismdctextB3);
            this.groupBox1.Controls.Add(this.dismdctextB2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dismdctextB1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 211);
            this.groupBox1.TabIndex = 87;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 各チャンネルの　最大値　　　最小値";

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 12);
            this.label2.TabIndex = 87;
            this.label2.Text = "２ｃｈ";

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "３ｃｈ";

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 12);
            this.label4.TabIndex = 89;
            this.label4.Text = "４ｃｈ";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 12);
            this.label5.TabIndex = 90;
            this.label5.Text = "５ｃｈ";

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 12);
            this.label6.TabIndex = 91;
            this.label6.Text = "６ｃｈ";

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 12);
            this.label7.TabIndex = 92;
            this.label7.Text = "７ｃｈ";

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 186);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 12);
            this.label8.TabIndex = 93;
            this.label8.Text = "８ｃｈ";

            this.groupBox2.Controls.Add(this.dismdctextB12);
            this.groupBox2.Controls.Add(this.dismdctextB11);
            this.groupBox2.Controls.Add(this.dismdctextB10);
            this.groupBox2.Controls.Add(this.dismdctextB9);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(254, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(253, 211);
            this.groupBox2.TabIndex = 88;
            this.groupBox2.TabStop = false;

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(29, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "計測周期";

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "開始年月日";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "記録データ数";

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(29, 163);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "機器番号";

            this.dismdctextB9.Location = new System.Drawing.Point(88, 22);
            this.dismdctextB9.Name = "dismdctextB9";
            this.dismdctextB9.ReadOnly = true;
            this.dismdctextB9.Size = new System.Drawing.Size(150, 19);
            this.dismdctextB9.TabIndex = 4;

            this.dismdctextB10.Location = new System.Drawing.Point(88, 68);
            this.dismdctextB10.Name = "dismdctextB10";
            this.dismdctextB10.ReadOnly = true;
            this.dismdctextB10.Size = new System.Drawing.Size(150, 19);
            this.dismdctextB10.TabIndex = 5;

            this.dismdctextB11.Location = new System.Drawing.Point(88, 114);
            this.dismdctextB11.Name = "dismdctextB11";
            this.dismdctextB11.ReadOnly = true;
            this.dismdctextB11.Size = new System.Drawing.Size(150, 19);
            this.dismdctextB11.TabIndex = 6;

            this.dismdctextB12.Location = new System.Drawing.Point(88, 160);
            this.dismdctextB12.Name = "dismdctextB12";
            this.dismdctextB12.ReadOnly = true;
            this.dismdctextB12.Size = new System.Drawing.Size(150, 19);
            this.dismdctextB12.TabIndex = 7;

            this.dismdctextB2.Location = new System.Drawing.Point(60, 45);
            this.dismdctextB2.Name = "dismdctextB2";
            this.dismdctextB2.ReadOnly = true;
            this.dismdctextB2.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB2.TabIndex = 94;

            this.dismdctextB3.Location = new System.Drawing.Point(60, 68);
            this.dismdctextB3.Name = "dismdctextB3";
            this.dismdctextB3.ReadOnly = true;
            this.dismdctextB3.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB3.TabIndex = 95;

            this.dismdctextB4.Location = new System.Drawing.Point(60, 91);
            this.dismdctextB4.Name = "dismdctextB4";
            this.dismdctextB4.ReadOnly = true;
            this.dismdctextB4.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB4.TabIndex = 96;

            this.dismdctextB5.Location = new System.Drawing.Point(60, 114);
            this.dismdctextB5.Name = "dismdctextB5";
            this.dismdctextB5.ReadOnly = true;
            this.dismdctextB5.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB5.TabIndex = 97;

            this.dismdctextB6.Location = new System.Drawing.Point(60, 137);
            this.dismdctextB6.Name = "dismdctextB6";
            this.dismdctextB6.ReadOnly = true;
            this.dismdctextB6.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB6.TabIndex = 98;

            this.dismdctextB7.Location = new System.Drawing.Point(60, 160);
            this.dismdctextB7.Name = "dismdctextB7";
            this.dismdctextB7.ReadOnly = true;
            this.dismdctextB7.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB7.TabIndex = 99;

            this.dismdctextB8.Location = new System.Drawing.Point(60, 183);
            this.dismdctextB8.Name = "dismdctextB8";
            this.dismdctextB8.ReadOnly = true;
            this.dismdctextB8.Size = new System.Drawing.Size(160, 19);
            this.dismdctextB8.TabIndex = 100;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 257);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dismdcbutOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DisMDataCon";
            this.Text = "　計測データの概要";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void dismdcbutOK_Click(object sender, System.EventArgs e)
        {
        }
    }
}
