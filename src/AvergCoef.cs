/*
 * Edits the eight per-channel coefficients behind the average temperature and writes them to the
 * registry. The owner fills the boxes with SetavgcoStr, limits input with AvgCoSet, shows the
 * dialog, then reads the result flag. The ＯＫ handler sets that flag to 0 only after every box
 * parsed as a number and all eight values were stored.
 */
namespace LT_8NS1
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    // ============================================================
    //	クラス名：平均温度の係数 クラス
    //	適　　要：平均温度（Average）を求める各温度チャンネルの係数
    //	　　　　　（レジストリ Averag8S の AveragT0～AveragT7）
    // ============================================================
    public class AvergCoef : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label[] labelch = new Label[8];
        private TextBox[] avgcotexB = new TextBox[8];
        private Button avgcobutOK;
        private Button avgcobutCancel;

        private LT_8NS1Parent mainWind;
        /// <summary>
        /// It is -1 from construction and again at the start of each ＯＫ press, so the flag, not the
        /// dialog result, tells the caller whether anything was saved.
        /// </summary>
        private int iavgc_nflg;         // 0:OK

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            string[] sch = { "１ｃｈ", "２ｃｈ", "３ｃｈ", "４ｃｈ", "５ｃｈ", "６ｃｈ", "７ｃｈ", "８ｃｈ" };
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.avgcobutOK = new System.Windows.Forms.Button();
            this.avgcobutCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelch, avgcotexB（チャンネルごと）
            // 
            for (int i = 0; i < 8; i++) {
                this.labelch[i] = new System.Windows.Forms.Label();
                this.labelch[i].AutoSize = true;
                this.labelch[i].Location = new System.Drawing.Point(27, 27 + i * 23);
                this.labelch[i].Size = new System.Drawing.Size(27, 12);
                this.labelch[i].Text = sch[i];
                this.avgcotexB[i] = new System.Windows.Forms.TextBox();
                this.avgcotexB[i].Location = new System.Drawing.Point(70, 22 + i * 23);
                this.avgcotexB[i].Name = "avgcotexB" + (i + 1);
                this.avgcotexB[i].Size = new System.Drawing.Size(80, 19);
                this.avgcotexB[i].TabIndex = i;
                this.avgcotexB[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.groupBox1.Controls.Add(this.labelch[i]);
                this.groupBox1.Controls.Add(this.avgcotexB[i]);
            }
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(176, 211);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 各温度チャンネルの係数";
            // 
            // avgcobutOK
            // 
            this.avgcobutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.avgcobutOK.Location = new System.Drawing.Point(12, 232);
            this.avgcobutOK.Name = "avgcobutOK";
            this.avgcobutOK.Size = new System.Drawing.Size(75, 23);
            this.avgcobutOK.TabIndex = 8;
            this.avgcobutOK.Text = "ＯＫ";
            this.avgcobutOK.UseVisualStyleBackColor = true;
            this.avgcobutOK.Click += new System.EventHandler(this.avgcobutOK_Click);
            // 
            // avgcobutCancel
            // 
            this.avgcobutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.avgcobutCancel.Location = new System.Drawing.Point(113, 232);
            this.avgcobutCancel.Name = "avgcobutCancel";
            this.avgcobutCancel.Size = new System.Drawing.Size(75, 23);
            this.avgcobutCancel.TabIndex = 9;
            this.avgcobutCancel.Text = "キャンセル";
            this.avgcobutCancel.UseVisualStyleBackColor = true;
            // 
            // AvergCoef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 264);
            this.Controls.Add(this.avgcobutCancel);
            this.Controls.Add(this.avgcobutOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AvergCoef";
            this.Text = "　平均温度の係数";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        public AvergCoef(LT_8NS1Parent mainWin)
        {
            this.InitializeComponent();
            mainWind = mainWin;
            iavgc_nflg = -1;
        }

        // 係数の文字列 indx 0～7:チャンネル
        public void SetavgcoStr(int indx, string stt)
        {
            avgcotexB[indx].Text = stt;
        }

        // 温度チャンネルだけ入力可
        public void AvgCoSet()
        {
            // Index i is the row at y = 22 + i·23, so index 0 is １ｃｈ. A box stays enabled only
            // when mainWind.GetTempVolt returns 1 for that index.
            for (int i = 0; i < 8; i++)
                avgcotexB[i].Enabled = mainWind.GetTempVolt(i) == 1;
        }

        // -1:0ならOK
        public int GetavgcoDat(int indx)
        {
            return iavgc_nflg;
        }

        private void avgcobutOK_Click(object sender, System.EventArgs e)
        {
            iavgc_nflg = -1;
            // All eight boxes are checked before any is written, so one entry such as "abc" or an
            // empty box saves nothing. Disabled boxes are checked and saved as well.
            try {
                for (int i = 0; i < 8; i++)
                    Convert.ToDouble(avgcotexB[i].Text);
            } catch {
                MessageBox.Show("係数は数値にして下さい。");
                return;
            }
            for (int i = 0; i < 8; i++)
                RegistryCon.SetRegData("Averag8S", "AveragT" + i, avgcotexB[i].Text);
            iavgc_nflg = 0;
        }
    }
}
