/*
 * Dialog for the text and CSV output settings used when recording. The owner loads two packed
 * integers with SetcosvtxtInt, calls CosvTxtSet to fill the text boxes and turn on the change
 * handlers, shows the form, then reads the packed values back with GetcosvtxtDat. Index 0 packs
 * the check boxes and the combo selection, and index 1 packs the temperature and voltage
 * decimal-place counts. The OK handler checks the counts, writes both packed values to the
 * registry and records the outcome in icstx_nflg. The Default button stores or removes a
 * default-settings file through the parent window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;

namespace LT_8NS1
{
    /// <summary>
    /// 記録時テキストファイル作成の設定のためのフォーム
    /// </summary>
    public class ConSavTxet : System.Windows.Forms.Form
    {
        private LT_8NS1Parent mainWind;

        /// <summary>
        /// Stays 0 until CosvTxtSet finishes, so the TextChanged and Validated handlers ignore text
        /// set while the form is being filled.
        /// </summary>
        private int icstx_inif = 0;      // 初期化完了フラグ
        /// <summary>
        /// Set to -1 when the OK handler rejects input or fails, and to 0 once both values are
        /// written to the registry; GetcosvtxtDat(-1) returns it.
        /// </summary>
        private int icstx_nflg;         // 出力フラグ
        private int icstx_dpke;	   // 温度の小数点
        private int icstx_dpvk;	   // 電圧の小数点
        private int icstx_idef;    // -1=未定義、0=標準　
        /// <summary>
        /// Value from mainWind.GetKisHlong(0). A value of 10 hides the voltage row here, and
        /// CosvTxtSet disables fields for 1, 3, 4 and 10.
        /// </summary>
        private int  icstx_kisu;

        private GroupBox groupBox4;
        private CheckBox cosvtxtchek2;
        private TextBox cosvtxttexB6;
        private Label label1;
        private TextBox cosvtxttexB4;
        private Label label8;
        private CheckBox cosvtxtchek1;
        private ComboBox cosvtxtcomB5;
        private Label label16;
        private Button cosvtxtdefbut;
        private Button cosvtxtbutCancel;
        private Button cosvtxtbutOK;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConSavTxet(LT_8NS1Parent mainWin)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainWind = mainWin;
            icstx_kisu = mainWind.GetKisHlong(0);
            if (icstx_kisu == 10) {
                label1.Visible = false;
                cosvtxttexB6.Visible = false;
            }
        }

        /// <summary>
        /// Unpacks one stored setting word. For index 0, bit 0x10 sets the CSV box, bits 8 to 11
        /// pick the combo item (above 8 falls back to item 0) and bit 0x1000 sets the
        /// data-information box. For index 1, the low byte gives the temperature decimals, capped
        /// at 3, and the second byte the voltage decimals, where anything above 10 becomes 3, so
        /// 0x0C05 gives 3 and 3.
        /// </summary>
        public void SetcosvtxtInt(int indx, int idat)
        {
            int ifld;

            if (indx == 0) {
                cosvtxtchek2.Checked = false;
                if ((idat & 0x10) == 0x10)
                    cosvtxtchek2.Checked = true;
                ifld = (idat & 0x0f00) >> 8;
                cosvtxtcomB5.SelectedIndex = (ifld > 8) ? 0 : ifld;
                cosvtxtchek1.Checked = false;
                if ((idat & 0x1000) != 0)
                    cosvtxtchek1.Checked = true;
            }
            if (indx == 1) {
                ifld = idat & 0xff;
                this.icstx_dpke = (ifld > 3) ? 3 : ifld;
                ifld = (idat & 0xff00) >> 8;
                this.icstx_dpvk = (ifld > 10) ? 3 : ifld;
            }
        }
        /// <summary>
        /// Needs SetcosvtxtInt(1, ...) first, because it copies the decimal counts into the text
        /// boxes; idef only picks the Default button colour and is kept in icstx_idef.
        /// </summary>
        public void CosvTxtSet(int idef) {
            try {
                icstx_idef = idef;
                if (idef == 0)
                    cosvtxtdefbut.BackColor = Color.LawnGreen;
                else
                    cosvtxtdefbut.BackColor = SystemColors.Control;
                cosvtxttexB4.Text = this.icstx_dpke.ToString();
                cosvtxttexB6.Text = this.icstx_dpvk.ToString();

                // A disabled box is also skipped by the OK handler's range check.
                if (icstx_kisu == 1 || icstx_kisu == 4 || icstx_kisu == 10) {
                    cosvtxttexB6.Enabled = false;
                }
                if (icstx_kisu == 3) {
                    cosvtxttexB4.Enabled = false;
                }

                // Set last, so the text assignments above do not go through the change handlers.
                icstx_inif = 1;
            }
            catch(Exception e){
                MessageBox.Show("Error7301: " + e.Message );
            }
        }

        /// <summary>
        /// Rebuilds the layouts SetcosvtxtInt reads. For index 0, CSV checked, combo item 7 and
        /// data information checked give 0x10 + 0x700 | 0x1000 = 0x1710. For index 1, 2 temperature
        /// and 3 voltage decimals give 0x0302. Other indexes return 0.
        /// </summary>
        public int GetcosvtxtDat(int indx)
        {
            if (indx == -1)
                return icstx_nflg;

            int dat;
            int iret=0;
            if (indx == 0) {
                if (cosvtxtchek2.Checked)	// 0x10
                    iret = 0x10;
                iret += (cosvtxtcomB5.SelectedIndex << 8);
                if (cosvtxtchek1.Checked)
                    iret |= 0x1000;
                return iret;
            }
            else if (indx == 1) {
                dat = icstx_dpke;
                dat += (icstx_dpvk << 8);
                return dat;
            } 
            else
                return 0;
        }

        private void cosvtxtbutOK_Click(object sender, System.EventArgs e)
        {
            // Marked as failed first, so every early return or exception leaves -1.
            icstx_nflg = -1;
            try {
                if (cosvtxttexB4.Enabled) {
                    if (this.icstx_dpke < 0 || this.icstx_dpke > 3) {
                        MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
                        return;
                    }
                }
                if (cosvtxttexB6.Enabled) {
                    if (this.icstx_dpvk < 0 || this.icstx_dpvk > 10) {
                        MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
                        return;
                    }
                }
                RegistryCon.SetRegData("CosvTL8S","CalVBase",GetcosvtxtDat(0));
                RegistryCon.SetRegData("CosvTL8S","Decimpoi",GetcosvtxtDat(1));
                icstx_nflg = 0;
            }
            catch( System.Exception ex){
                MessageBox.Show("指定した値が正しくありません。"+ ex.Message);
                return;
            }
        }

        private void cosvtxtdefbut_Click(object sender, System.EventArgs e)
        {
            DialogResult dr;

            // Yes and No both delete the existing default file, and No also clears the marker. A
            // failed delete is ignored, but for No it also skips clearing the marker. Cancel
            // changes nothing.
            dr = MessageBox.Show("デフォルトの条件を記録しますか？","",MessageBoxButtons.YesNoCancel);
            if (dr == DialogResult.No || dr == DialogResult.Yes) {
                try {
                    File.Delete(mainWind.MaiGetFilDef(13));
                    if (dr == DialogResult.No) {
                        cosvtxtdefbut.BackColor = SystemColors.Control;
                        icstx_idef = -1;
                    }
                }catch{}
            }
            if (dr == DialogResult.Yes) {
                // The packed values go to the parent in slots 0 and 1 before MaidispWritDef(13)
                // writes them out.
                mainWind.main_SetDefint(0, GetcosvtxtDat(0));
                mainWind.main_SetDefint(1, GetcosvtxtDat(1));
                mainWind.MaidispWritDef(13);
                cosvtxtdefbut.BackColor = Color.LawnGreen;
                icstx_idef = 0;
            }
        }

        /// <summary>
        /// Takes the typed value only when it parses and lies in 0 to 3; otherwise icstx_dpke keeps
        /// the last accepted value, which OK then checks. The voltage handler does the same with 0
        /// to 10.
        /// </summary>
        private void cosvtxttexB4_TextChanged(object sender, System.EventArgs e)
        {
            if (icstx_inif == 1) {
                try {
                    int ivx = Convert.ToInt32(cosvtxttexB4.Text);
                    if (icstx_dpke != ivx && ivx >= 0 && ivx <= 3)
                        icstx_dpke = ivx;
                }
                catch {
                }
            }
        }

        /// <summary>
        /// An out-of-range number is reported and replaced by the last accepted value. Text that
        /// does not parse is left in place with no message.
        /// </summary>
        private void cosvtxttexB4_Validated(object sender, System.EventArgs e)
        {
            if (icstx_inif == 1) {
                try {
                    int ivx = Convert.ToInt32(cosvtxttexB4.Text);
                    if (ivx < 0 || ivx > 3) {
                        MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
                        cosvtxttexB4.Text = this.icstx_dpke.ToString();
                    }
                }
                catch {
                }
            }
        }

        private void cosvtxttexB6_TextChanged(object sender, System.EventArgs e)
        {
            if (icstx_inif == 1) {
                try {
                    int ivx = Convert.ToInt32(cosvtxttexB6.Text);
                    if (icstx_dpvk != ivx && ivx >= 0 && ivx <= 10)
                        icstx_dpvk = ivx;
                }
                catch {
                }
            }
        }

        private void cosvtxttexB6_Validated(object sender, System.EventArgs e)
        {
            if (icstx_inif == 1) {
                try {
                    int ivx = Convert.ToInt32(cosvtxttexB6.Text);
                    if (ivx < 0 || ivx > 10) {
                        MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
                        cosvtxttexB6.Text = this.icstx_dpvk.ToString();
                    }
                }
                catch {
                }
            }
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cosvtxtchek2 = new System.Windows.Forms.CheckBox();
            this.cosvtxttexB6 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cosvtxttexB4 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cosvtxtchek1 = new System.Windows.Forms.CheckBox();
            this.cosvtxtcomB5 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cosvtxtdefbut = new System.Windows.Forms.Button();
            this.cosvtxtbutCancel = new System.Windows.Forms.Button();
            this.cosvtxtbutOK = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cosvtxtchek2);
            this.groupBox4.Controls.Add(this.cosvtxttexB6);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.cosvtxttexB4);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cosvtxtchek1);
            this.groupBox4.Controls.Add(this.cosvtxtcomB5);
            this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(287, 148);
            this.groupBox4.TabIndex = 88;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " 出力方法 ";
            // 
            // cosvtxtchek2
            // 
            this.cosvtxtchek2.Location = new System.Drawing.Point(20, 18);
            this.cosvtxtchek2.Name = "cosvtxtchek2";
            this.cosvtxtchek2.Size = new System.Drawing.Size(127, 16);
            this.cosvtxtchek2.TabIndex = 73;
            this.cosvtxtchek2.Text = "ＣＳＶファイルを作成";
            // 
            // cosvtxttexB6
            // 
            this.cosvtxttexB6.Location = new System.Drawing.Point(159, 117);
            this.cosvtxttexB6.Name = "cosvtxttexB6";
            this.cosvtxttexB6.Size = new System.Drawing.Size(48, 19);
            this.cosvtxttexB6.TabIndex = 72;
            this.cosvtxttexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cosvtxttexB6.TextChanged += new System.EventHandler(this.cosvtxttexB6_TextChanged);
            this.cosvtxttexB6.Validated += new System.EventHandler(this.cosvtxttexB6_Validated);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(21, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "電圧の小数点以下の桁数";
            // 
            // cosvtxttexB4
            // 
            this.cosvtxttexB4.Location = new System.Drawing.Point(159, 94);
            this.cosvtxttexB4.Name = "cosvtxttexB4";
            this.cosvtxttexB4.Size = new System.Drawing.Size(48, 19);
            this.cosvtxttexB4.TabIndex = 70;
            this.cosvtxttexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cosvtxttexB4.TextChanged += new System.EventHandler(this.cosvtxttexB4_TextChanged);
            this.cosvtxttexB4.Validated += new System.EventHandler(this.cosvtxttexB4_Validated);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(21, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(137, 12);
            this.label8.TabIndex = 69;
            this.label8.Text = "温度の小数点以下の桁数";
            // 
            // cosvtxtchek1
            // 
            this.cosvtxtchek1.Location = new System.Drawing.Point(20, 41);
            this.cosvtxtchek1.Name = "cosvtxtchek1";
            this.cosvtxtchek1.Size = new System.Drawing.Size(116, 16);
            this.cosvtxtchek1.TabIndex = 68;
            this.cosvtxtchek1.Text = "データ情報を付加";
            // 
            // cosvtxtcomB5
            // 
            this.cosvtxtcomB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cosvtxtcomB5.DropDownWidth = 136;
            this.cosvtxtcomB5.Items.AddRange(new object[] {
            " 付加なし",
            " 変換数",
            " データ数",
            " 　秒数",
            " 　分数",
            " 時間数",
            " 　日数",
            " 計測時刻",
            "変換数＋時刻"});
            this.cosvtxtcomB5.Location = new System.Drawing.Point(129, 63);
            this.cosvtxtcomB5.MaxDropDownItems = 20;
            this.cosvtxtcomB5.Name = "cosvtxtcomB5";
            this.cosvtxtcomB5.Size = new System.Drawing.Size(136, 20);
            this.cosvtxtcomB5.TabIndex = 60;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(20, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 12);
            this.label16.TabIndex = 59;
            this.label16.Text = "テキストの付加情報";
            // 
            // cosvtxtdefbut
            // 
            this.cosvtxtdefbut.Location = new System.Drawing.Point(12, 166);
            this.cosvtxtdefbut.Name = "cosvtxtdefbut";
            this.cosvtxtdefbut.Size = new System.Drawing.Size(60, 23);
            this.cosvtxtdefbut.TabIndex = 91;
            this.cosvtxtdefbut.Text = "Default";
            this.cosvtxtdefbut.Click += new System.EventHandler(this.cosvtxtdefbut_Click);
            // 
            // cosvtxtbutCancel
            // 
            this.cosvtxtbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cosvtxtbutCancel.Location = new System.Drawing.Point(224, 166);
            this.cosvtxtbutCancel.Name = "cosvtxtbutCancel";
            this.cosvtxtbutCancel.Size = new System.Drawing.Size(75, 23);
            this.cosvtxtbutCancel.TabIndex = 90;
            this.cosvtxtbutCancel.Text = "キャンセル";
            // 
            // cosvtxtbutOK
            // 
            this.cosvtxtbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cosvtxtbutOK.Location = new System.Drawing.Point(128, 166);
            this.cosvtxtbutOK.Name = "cosvtxtbutOK";
            this.cosvtxtbutOK.Size = new System.Drawing.Size(75, 23);
            this.cosvtxtbutOK.TabIndex = 89;
            this.cosvtxtbutOK.Text = "ＯＫ";
            this.cosvtxtbutOK.Click += new System.EventHandler(this.cosvtxtbutOK_Click);
            // 
            // ConSavTxet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 197);
            this.Controls.Add(this.cosvtxtdefbut);
            this.Controls.Add(this.cosvtxtbutCancel);
            this.Controls.Add(this.cosvtxtbutOK);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConSavTxet";
            this.Text = " 記録時テキストファイルを作成";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
