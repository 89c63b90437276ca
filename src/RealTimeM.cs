using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LT_8NS1
{
	/// <summary>
	/// Settings dialog for the real-time monitor. Values go in and out as packed integers chosen by
	/// index, and OK stores them under the registry key RealTi8S.
	/// </summary>
	public class RealTimeM : Form
	{
		private LT_8NS1Parent mainWind;
		private int ireat_kisu;
		private int ireat_nflg;
		private int ireat_Nket;
		private int ireat_NVke;
		private int ireat_inif;
		private int ireat_chch;
		private int ireat_cifg;
		private int ireat_sclb;
		private int[] m_intcol = new int[10];

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		private GroupBox groupBox4;

		private ComboBox realtimcomB1;

		private Button realtimbutCancel;

		private Button realtimbutOK;

		private Button realtimdefbut;

		private TextBox realtimtexB4;

		private TextBox realtimtexB3;

		private TextBox realtimtexB2;

		private TextBox realtimtexB1;

		private Label label5;

		private TextBox realtimtexB6;

		private Label label6;

		private Label label9;

		private Label label18;

		private TextBox realtimtexB5;

		private Label label16;

		private Label label8;

		private TextBox realtimtexB7;

		private Label label10;

		private Label label1;

		private Button realtimbut1;

		private GroupBox groupBox1;

		private CheckBox realtimchkch9;

		private CheckBox realtimchkch4;

		private CheckBox realtimchkch8;

		private CheckBox realtimchkch6;

		private CheckBox realtimchkch5;

		private CheckBox realtimchkch7;

		private CheckBox realtimchkch3;

		private CheckBox realtimchkch2;

		private CheckBox realtimchkch1;

		private CheckBox realtimchek1;

		private Label label4;

		private CheckBox realtimchek2;

		private TextBox realtimtexB8;

		private Label label2;

		private ComboBox realtimcomB2;

		private Label label3;

		private Label label11;

		private CheckBox[] chebox = new CheckBox[9];

		public RealTimeM(LT_8NS1Parent mainWin, int iksu, int iifg)
		{
			string[] intv_str = new string[12]
			{
				"　　１秒", "　　２秒", "　　３秒", "　　５秒", "　１０秒", "　２０秒", "　３０秒", "　　１分", "　　２分", "　　３分",
				"　　５分", ""
			};
			// Stays zero until RealTimSet finishes, so the TextChanged and Validated handlers
			// ignore the text filled in during setup.
			ireat_inif = 0;
			InitializeComponent();
			mainWind = mainWin;
			ireat_kisu = iksu;
			ireat_cifg = iifg;
			// iifg 1 disables the default button, and any positive iifg also makes OK return
			// without saving. iifg -1 also locks the measuring interval.
			if (ireat_cifg == 1)
			{
				realtimdefbut.Enabled = false;
			}
			if (ireat_cifg == -1)
			{
				realtimcomB1.Enabled = false;
				realtimdefbut.Enabled = false;
			}
			chebox[0] = realtimchkch1;
			chebox[1] = realtimchkch2;
			chebox[2] = realtimchkch3;
			chebox[3] = realtimchkch4;
			chebox[4] = realtimchkch5;
			chebox[5] = realtimchkch6;
			chebox[6] = realtimchkch7;
			chebox[7] = realtimchkch8;
			chebox[8] = realtimchkch9;
			// Model 10 has two channels and no 0.2 s or 0.5 s interval. The list is rebuilt with
			// 11 entries starting at 1 s, and channels 3 to 8 are disabled.
			if (ireat_kisu == 10)
			{
				label1.Text = "計測周期　１秒 ～ ５分";
				realtimcomB1.Items.Clear();
				for (int i = 0; i < 11; i++)
				{
					realtimcomB1.Items.Add(intv_str[i]);
				}
				for (int j = 2; j < 8; j++)
				{
					chebox[j].Enabled = false;
				}
			}
		}

		/// <summary>
		/// An empty or null string falls back to 250, 50, 0, 1000 and 0 for indices 0 to 4.
		/// </summary>
		public void SetrealtiStr(int indx, string stt)
		{
			if (indx == 0)
			{
				if (stt == null || stt.Length < 1)
				{
					realtimtexB7.Text = "250";
				}
				else
				{
					realtimtexB7.Text = stt;
				}
			}
			if (indx == 1)
			{
				if (stt == null || stt.Length < 1)
				{
					realtimtexB1.Text = "50";
				}
				else
				{
					realtimtexB1.Text = stt;
				}
			}
			if (indx == 2)
			{
				if (stt == null || stt.Length < 1)
				{
					realtimtexB2.Text = "0";
				}
				else
				{
					realtimtexB2.Text = stt;
				}
			}
			if (indx == 3)
			{
				if (stt == null || stt.Length < 1)
				{
					realtimtexB3.Text = "1000";
				}
				else
				{
					realtimtexB3.Text = stt;
				}
			}
			if (indx == 4)
			{
				if (stt == null || stt.Length < 1)
				{
					realtimtexB4.Text = "0";
				}
				else
				{
					realtimtexB4.Text = stt;
				}
			}
		}

		public void SetrealtiInt(int indx, int idat)
		{
			int ival;
			if (indx == 0)
			{
				// The low byte is the interval code. Model 10 subtracts 3 (code 3, 1 s → index 0),
				// and other models subtract 1 (code 13 → index 12). A code beyond the list falls
				// back to 2 s, which is index 1 or 3 respectively.
				ival = idat & 0xFF;
				if (ireat_kisu == 10)
				{
					if (ival > 2)
					{
						ival -= 3;
					}
					ival = ((ival <= 10) ? ival : 1);
				}
				else
				{
					if (ival > 0)
					{
						ival--;
					}
					ival = ((ival <= 12) ? ival : 3);
				}
				realtimcomB1.SelectedIndex = ival;
				// Bits 8 to 11 select the time unit and must be 0 to 5, one per unit entry.
				ival = (idat & 0xF00) >> 8;
				realtimcomB2.SelectedIndex = ival;
			}
			if (indx == 1)
			{
				realtimchek1.Checked = false;
				realtimchek2.Checked = false;
				// Bit 0x100 shows each channel separately and 0x200 widens the numeric area.
				// GetrealtiDat(1) packs them the same way.
				if ((idat & 0x100) != 0)
				{
					realtimchek1.Checked = true;
				}
				if ((idat & 0x200) != 0)
				{
					realtimchek2.Checked = true;
				}
			}
			if (indx == 2)
			{
				// The low byte holds the temperature decimals, and above 3 becomes 3. The second
				// byte holds the voltage decimals, and above 10 falls back to 3, not 10.
				ival = idat & 0xFF;
				ireat_Nket = ((ival <= 3) ? ival : 3);
				ival = (idat & 0xFF00) >> 8;
				ireat_NVke = ((ival <= 10) ? ival : 3);
			}
			if (indx == 3)
			{
				// Channel mask: bit n is channel n+1 and 0x100 is the average. Model 10 keeps only
				// channels 1, 2 and the average.
				ireat_chch = idat;
				if (ireat_kisu == 10)
				{
					ireat_chch &= 0x103;
				}
			}
			if (indx == 4)
			{
				// The scroll amount is clamped to 10 to 90 %.
				idat = ((idat < 10) ? 10 : idat);
				ireat_sclb = ((idat <= 90) ? idat : 90);
			}
			if (indx >= 17 && indx <= 25)
			{
				// Indices 17 to 25 carry the graph colour of checkbox 0 to 8 and repaint it at
				// once.
				m_intcol[indx - 17] = idat;
				realtimcolset(indx - 17);
			}
		}

		public void RealTimSet(int idef)
		{
			int ichn = 8;
			int ibit = 1;
			if (ireat_kisu == 10)
			{
				ichn = 2;
			}
			// idef 0 marks the current conditions as the stored defaults by showing the default
			// button green.
			if (idef == 0)
			{
				realtimdefbut.BackColor = Color.LawnGreen;
			}
			else
			{
				realtimdefbut.BackColor = SystemColors.Control;
			}
			realtimtexB5.Text = ireat_Nket.ToString();
			realtimtexB6.Text = ireat_NVke.ToString();
			realtimtexB8.Text = ireat_sclb.ToString();
			// Models 1, 4 and 10 get no voltage range and model 3 no temperature range. OK skips
			// the checks of disabled fields.
			if (ireat_kisu == 1 || ireat_kisu == 4 || ireat_kisu == 10)
			{
				realtimtexB3.Enabled = false;
				realtimtexB4.Enabled = false;
				realtimtexB6.Enabled = false;
			}
			if (ireat_kisu == 3)
			{
				realtimtexB1.Enabled = false;
				realtimtexB2.Enabled = false;
				realtimtexB5.Enabled = false;
			}
			for (int i = 0; i < 8; i++)
			{
				chebox[i].Checked = false;
				// Mask bits above the model's channel count are shown unchecked.
				if ((ireat_chch & ibit) != 0 && i < ichn)
				{
					chebox[i].Checked = true;
				}
				ibit <<= 1;
			}
			realtimchkch9.Checked = false;
			if (mainWind.GetTempVolt(8) == 1)
			{
				realtimchkch9.Enabled = true;
				if ((ireat_chch & 0x100) != 0)
				{
					realtimchkch9.Checked = true;
				}
			}
			else
			{
				realtimchkch9.Enabled = false;
				// Without a temperature average (GetTempVolt(8) != 1) the average bit is cleared.
				ireat_chch &= 0xEFF;
			}
			// Set last, so only user edits from here on reach the handlers.
			ireat_inif = 1;
		}

		public string GetrealtiStr(int indx)
		{
			if (indx == 0)
			{
				return realtimtexB7.Text;
			}
			if (indx == 1)
			{
				return realtimtexB1.Text;
			}
			if (indx == 2)
			{
				return realtimtexB2.Text;
			}
			if (indx == 3)
			{
				return realtimtexB3.Text;
			}
			if (indx == 4)
			{
				return realtimtexB4.Text;
			}
			return "";
		}

		public int GetrealtiDat(int indx)
		{
			if (indx == -1)
			{
				return ireat_nflg;
			}
			int ival = 0;
			int ibit = 1;
			if (indx == 0)
			{
				// Inverse of SetrealtiInt index 0, e.g. model 10, "１秒" with unit index 2 → 0 + 3 +
				// (2 << 8) = 0x203.
				ival = realtimcomB1.SelectedIndex + 1;
				if (ireat_kisu == 10)
				{
					ival = realtimcomB1.SelectedIndex + 3;
				}
				ival += realtimcomB2.SelectedIndex << 8;
				return ival;
			}
			if (indx == 1)
			{
				if (realtimchek1.Checked)
				{
					ival = 256;
				}
				if (realtimchek2.Checked)
				{
					ival |= 0x200;
				}
				return ival;
			}
			if (indx == 2)
			{
				ival = ireat_Nket;
				ival += ireat_NVke << 8;
				return ival;
			}
			if (indx == 3)
			{
				// Rebuilds the mask from all nine checkboxes and overwrites ireat_chch, so bits of
				// unchecked boxes are dropped.
				ireat_chch = 0;
				for (int i = 0; i < 9; i++)
				{
					if (chebox[i].Checked)
					{
						ireat_chch |= ibit;
					}
					ibit <<= 1;
				}
				return ireat_chch;
			}
			if (indx == 4)
			{
				return ireat_sclb;
			}
			if (indx >= 17 && indx <= 25)
			{
				return m_intcol[indx - 17];
			}
			return 0;
		}

		private void realtimbutOK_Click(object sender, EventArgs e)
		{
			// Stays -1 until every check passes and all values are written. Callers read
			// GetrealtiDat(-1), since the button closes the dialog with OK either way.
			ireat_nflg = -1;
			if (ireat_cifg > 0)
			{
				return;
			}
			long lxcount = 0L;
			try
			{
				// An unparsable width stays 0 and is rejected with the too-few message.
				lxcount = Convert.ToInt64(realtimtexB7.Text);
			}
			catch
			{
			}
			if (lxcount < 10)
			{
				MessageBox.Show("横軸のデータ数が少なすぎます。");
			}
			else
			{
				if (realtimtexB1.Enabled)
				{
					int ierr = 0;
					try
					{
						double dup = Convert.ToDouble(realtimtexB1.Text);
						double ddown = Convert.ToDouble(realtimtexB2.Text);
						// The lower limit must be strictly below the upper one.
						if (ddown >= dup)
						{
							ierr = 1;
						}
					}
					catch
					{
						ierr = 2;
					}
					if (ierr > 0)
					{
						MessageBox.Show("温度の指定または範囲が違います。");
						return;
					}
					if (ireat_Nket < 0 || ireat_Nket > 3)
					{
						MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
						return;
					}
				}
				if (realtimtexB3.Enabled)
				{
					int ierr = 0;
					try
					{
						double dup = Convert.ToDouble(realtimtexB3.Text);
						double ddown = Convert.ToDouble(realtimtexB4.Text);
						if (ddown >= dup)
						{
							ierr = 1;
						}
					}
					catch
					{
						ierr = 2;
					}
					if (ierr > 0)
					{
						MessageBox.Show("電圧の指定または範囲が違います。");
						return;
					}
					if (ireat_NVke < 0 || ireat_NVke > 10)
					{
						MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
						return;
					}
				}
				RegistryCon.SetRegData("RealTi8S", "CombSett", GetrealtiDat(0));
				RegistryCon.SetRegData("RealTi8S", "PeMTChek", GetrealtiDat(1));
				RegistryCon.SetRegData("RealTi8S", "DiapDKet", GetrealtiDat(2));
				RegistryCon.SetRegData("RealTi8S", "ConditNu", GetrealtiDat(3));
				RegistryCon.SetRegData("RealTi8S", "ScrollDa", GetrealtiDat(4));
				for (int i = 0; i < 9; i++)
				{
					string name = "GraColo" + i;
					RegistryCon.SetRegData("RealTi8S", name, m_intcol[i]);
				}
				RegistryCon.SetRegData("RealTi8S", "DispEndp", realtimtexB7.Text);
				RegistryCon.SetRegData("RealTi8S", "TempUpse", GetrealtiStr(1));
				RegistryCon.SetRegData("RealTi8S", "TempDown", GetrealtiStr(2));
				RegistryCon.SetRegData("RealTi8S", "VoltUpse", GetrealtiStr(3));
				RegistryCon.SetRegData("RealTi8S", "VoltDown", GetrealtiStr(4));
				ireat_nflg = 0;
			}
		}

		private void realtimdefbut_Click(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("デフォルトの条件を記録しますか？", "", MessageBoxButtons.YesNoCancel);
			// Yes and No both delete the stored default file first, and Cancel changes nothing. A
			// failed delete is ignored, and on No the button then keeps its colour.
			if (dialogResult == DialogResult.No || dialogResult == DialogResult.Yes)
			{
				try
				{
					File.Delete(mainWind.MaiGetFilDef(8));
					if (dialogResult == DialogResult.No)
					{
						realtimdefbut.BackColor = SystemColors.Control;
					}
				}
				catch
				{
				}
			}
			if (dialogResult == DialogResult.Yes)
			{
				// Stores ints 0 to 4 and 17 to 25 and strings 0 to 4, then writes the file.
				// GetrealtiDat(3) also rebuilds the channel mask here.
				for (int i = 0; i < 5; i++)
				{
					mainWind.main_SetDefint(i, GetrealtiDat(i));
				}
				for (int j = 17; j < 26; j++)
				{
					mainWind.main_SetDefint(j, GetrealtiDat(j));
				}
				for (int k = 0; k < 5; k++)
				{
					mainWind.main_Setdefstr(k, GetrealtiStr(k));
				}
				mainWind.MaidispWritDef(8);
				realtimdefbut.BackColor = Color.LawnGreen;
			}
		}

		private void realtimtexB5_TextChanged(object sender, EventArgs e)
		{
			if (ireat_inif != 1)
			{
				return;
			}
			try
			{
				int ival = Convert.ToInt32(realtimtexB5.Text);
				// Only in-range values are taken, so ireat_Nket keeps its last valid value, 0 to
				// 3. Validated then puts that value back into the box.
				if (ival != ireat_Nket && ival >= 0 && ival <= 3)
				{
					ireat_Nket = ival;
				}
			}
			catch
			{
			}
		}

		private void realtimtexB5_Validated(object sender, EventArgs e)
		{
			if (ireat_inif != 1)
			{
				return;
			}
			try
			{
				int ival = Convert.ToInt32(realtimtexB5.Text);
				if (ival < 0 || ival > 3)
				{
					MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
					realtimtexB5.Text = ireat_Nket.ToString();
				}
			}
			catch
			{
			}
		}

		private void realtimtexB6_TextChanged(object sender, EventArgs e)
		{
			if (ireat_inif != 1)
			{
				return;
			}
			try
			{
				int ival = Convert.ToInt32(realtimtexB6.Text);
				if (ival != ireat_NVke && ival >= 0 && ival <= 10)
				{
					ireat_NVke = ival;
				}
			}
			catch
			{
			}
		}

		private void realtimtexB6_Validated(object sender, EventArgs e)
		{
			if (ireat_inif != 1)
			{
				return;
			}
			try
			{
				int ival = Convert.ToInt32(realtimtexB6.Text);
				if (ival < 0 || ival > 10)
				{
					MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
					realtimtexB6.Text = ireat_NVke.ToString();
				}
			}
			catch
			{
			}
		}

		private void realtimtexB8_TextChanged(object sender, EventArgs e)
		{
			if (ireat_inif != 1)
			{
				return;
			}
			try
			{
				int ival = Convert.ToInt32(realtimtexB8.Text);
				// As for the decimals, ireat_sclb only ever takes values from 10 to 90.
				if (ival != ireat_sclb && ival >= 10 && ival <= 90)
				{
					ireat_sclb = ival;
				}
			}
			catch
			{
			}
		}

		private void realtimtexB8_Validated(object sender, EventArgs e)
		{
			if (ireat_inif != 1)
			{
				return;
			}
			try
			{
				int ival = Convert.ToInt32(realtimtexB8.Text);
				if (ival < 10 || ival > 90)
				{
					MessageBox.Show("スクロール量は１０～９０％にして下さい。");
					realtimtexB8.Text = ireat_sclb.ToString();
				}
			}
			catch
			{
			}
		}

		private void realtimbut1_Click(object sender, EventArgs e)
		{
			try
			{
				DispAmpSet dispAmpSet = new DispAmpSet(mainWind, 2, 1);
				dispAmpSet.DispAmSetI();
				dispAmpSet.ShowDialog();
				dispAmpSet.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error6301: " + ex.Message);
			}
		}

		private void realtimcolset(int indx)
		{
			chebox[indx].BackColor = RegistryCon.RegGetIntoCol(m_intcol[indx]);
			// A RegGetColIntInt value of 256 or less gets white text, and anything above it gets
			// black.
			if (RegistryCon.RegGetColIntInt(m_intcol[indx]) <= 256)
			{
				chebox[indx].ForeColor = Color.White;
			}
			else
			{
				chebox[indx].ForeColor = Color.Black;
			}
		}

		private Color realtimDlgCSet(Color butcl)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = butcl;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				butcl = colorDialog.Color;
			}
			colorDialog.Dispose();
			// Cancelling the dialog returns the colour passed in, so the stored value is
			// unchanged.
			return butcl;
		}

		private void rtimchk_MDn(int isel)
		{
			m_intcol[isel] = RegistryCon.RegGetColtoIn(realtimDlgCSet(chebox[isel].BackColor));
			realtimcolset(isel);
		}

		private void realtimchkch1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(0);
			}
		}

		private void realtimchkch2_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(1);
			}
		}

		private void realtimchkch3_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(2);
			}
		}

		private void realtimchkch4_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(3);
			}
		}

		private void realtimchkch5_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(4);
			}
		}

		private void realtimchkch6_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(5);
			}
		}

		private void realtimchkch7_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(6);
			}
		}

		private void realtimchkch8_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(7);
			}
		}

		private void realtimchkch9_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				rtimchk_MDn(8);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.realtimtexB4 = new System.Windows.Forms.TextBox();
			this.realtimtexB3 = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.realtimtexB8 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.realtimchek2 = new System.Windows.Forms.CheckBox();
			this.realtimchek1 = new System.Windows.Forms.CheckBox();
			this.realtimbut1 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.realtimtexB6 = new System.Windows.Forms.TextBox();
			this.realtimtexB2 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.realtimtexB1 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.realtimtexB5 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.realtimtexB7 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.realtimcomB1 = new System.Windows.Forms.ComboBox();
			this.realtimbutCancel = new System.Windows.Forms.Button();
			this.realtimbutOK = new System.Windows.Forms.Button();
			this.realtimdefbut = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.realtimchkch9 = new System.Windows.Forms.CheckBox();
			this.realtimchkch4 = new System.Windows.Forms.CheckBox();
			this.realtimchkch8 = new System.Windows.Forms.CheckBox();
			this.realtimchkch6 = new System.Windows.Forms.CheckBox();
			this.realtimchkch5 = new System.Windows.Forms.CheckBox();
			this.realtimchkch7 = new System.Windows.Forms.CheckBox();
			this.realtimchkch3 = new System.Windows.Forms.CheckBox();
			this.realtimchkch2 = new System.Windows.Forms.CheckBox();
			this.realtimchkch1 = new System.Windows.Forms.CheckBox();
			this.realtimcomB2 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// realtimtexB4
			// 
			this.realtimtexB4.Location = new System.Drawing.Point(300, 92);
			this.realtimtexB4.Name = "realtimtexB4";
			this.realtimtexB4.Size = new System.Drawing.Size(96, 19);
			this.realtimtexB4.TabIndex = 73;
			this.realtimtexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// realtimtexB3
			// 
			this.realtimtexB3.Location = new System.Drawing.Point(300, 69);
			this.realtimtexB3.Name = "realtimtexB3";
			this.realtimtexB3.Size = new System.Drawing.Size(96, 19);
			this.realtimtexB3.TabIndex = 72;
			this.realtimtexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.realtimcomB2);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.realtimtexB8);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.realtimchek2);
			this.groupBox4.Controls.Add(this.realtimchek1);
			this.groupBox4.Controls.Add(this.realtimbut1);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.realtimtexB6);
			this.groupBox4.Controls.Add(this.realtimtexB4);
			this.groupBox4.Controls.Add(this.realtimtexB2);
			this.groupBox4.Controls.Add(this.realtimtexB3);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.realtimtexB1);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.realtimtexB5);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.realtimtexB7);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Location = new System.Drawing.Point(12, 152);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(420, 200);
			this.groupBox4.TabIndex = 293;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " 表示条件";
			// 
			// realtimtexB8
			// 
			this.realtimtexB8.Location = new System.Drawing.Point(300, 44);
			this.realtimtexB8.Name = "realtimtexB8";
			this.realtimtexB8.Size = new System.Drawing.Size(40, 19);
			this.realtimtexB8.TabIndex = 83;
			this.realtimtexB8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.realtimtexB8.TextChanged += new System.EventHandler(realtimtexB8_TextChanged);
			this.realtimtexB8.Validated += new System.EventHandler(realtimtexB8_Validated);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(211, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(83, 12);
			this.label2.TabIndex = 82;
			this.label2.Text = "スクロール量(％)";
			// 
			// realtimchek2
			// 
			this.realtimchek2.AutoSize = true;
			this.realtimchek2.Location = new System.Drawing.Point(20, 153);
			this.realtimchek2.Name = "realtimchek2";
			this.realtimchek2.Size = new System.Drawing.Size(133, 16);
			this.realtimchek2.TabIndex = 79;
			this.realtimchek2.Text = "数値表示部の幅を広く";
			this.realtimchek2.UseVisualStyleBackColor = true;
			// 
			// realtimchek1
			// 
			this.realtimchek1.AutoSize = true;
			this.realtimchek1.Location = new System.Drawing.Point(20, 175);
			this.realtimchek1.Name = "realtimchek1";
			this.realtimchek1.Size = new System.Drawing.Size(148, 16);
			this.realtimchek1.TabIndex = 78;
			this.realtimchek1.Text = "各チャンネルを個別に表示";
			this.realtimchek1.UseVisualStyleBackColor = true;
			// 
			// realtimbut1
			// 
			this.realtimbut1.Location = new System.Drawing.Point(232, 160);
			this.realtimbut1.Name = "realtimbut1";
			this.realtimbut1.Size = new System.Drawing.Size(158, 23);
			this.realtimbut1.TabIndex = 77;
			this.realtimbut1.Text = "チャンネルごとの表示条件";
			this.realtimbut1.UseVisualStyleBackColor = true;
			this.realtimbut1.Click += new System.EventHandler(realtimbut1_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(226, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 12);
			this.label5.TabIndex = 75;
			this.label5.Text = "小数点桁数";
			// 
			// realtimtexB6
			// 
			this.realtimtexB6.Location = new System.Drawing.Point(300, 118);
			this.realtimtexB6.Name = "realtimtexB6";
			this.realtimtexB6.Size = new System.Drawing.Size(40, 19);
			this.realtimtexB6.TabIndex = 76;
			this.realtimtexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.realtimtexB6.TextChanged += new System.EventHandler(realtimtexB6_TextChanged);
			this.realtimtexB6.Validated += new System.EventHandler(realtimtexB6_Validated);
			// 
			// realtimtexB2
			// 
			this.realtimtexB2.Location = new System.Drawing.Point(99, 92);
			this.realtimtexB2.Name = "realtimtexB2";
			this.realtimtexB2.Size = new System.Drawing.Size(96, 19);
			this.realtimtexB2.TabIndex = 71;
			this.realtimtexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(213, 73);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(81, 12);
			this.label6.TabIndex = 74;
			this.label6.Text = "電圧範囲(mV)";
			// 
			// realtimtexB1
			// 
			this.realtimtexB1.Location = new System.Drawing.Point(99, 69);
			this.realtimtexB1.Name = "realtimtexB1";
			this.realtimtexB1.Size = new System.Drawing.Size(96, 19);
			this.realtimtexB1.TabIndex = 70;
			this.realtimtexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(277, 95);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 12);
			this.label9.TabIndex = 71;
			this.label9.Text = "～";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(31, 122);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(68, 12);
			this.label18.TabIndex = 68;
			this.label18.Text = "小数点桁数";
			// 
			// realtimtexB5
			// 
			this.realtimtexB5.Location = new System.Drawing.Point(99, 118);
			this.realtimtexB5.Name = "realtimtexB5";
			this.realtimtexB5.Size = new System.Drawing.Size(40, 19);
			this.realtimtexB5.TabIndex = 69;
			this.realtimtexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.realtimtexB5.TextChanged += new System.EventHandler(realtimtexB5_TextChanged);
			this.realtimtexB5.Validated += new System.EventHandler(realtimtexB5_Validated);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(19, 73);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(76, 12);
			this.label16.TabIndex = 67;
			this.label16.Text = "温度範囲(℃)";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(75, 98);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(16, 12);
			this.label8.TabIndex = 62;
			this.label8.Text = "～";
			// 
			// realtimtexB7
			// 
			this.realtimtexB7.Location = new System.Drawing.Point(98, 19);
			this.realtimtexB7.Name = "realtimtexB7";
			this.realtimtexB7.Size = new System.Drawing.Size(96, 19);
			this.realtimtexB7.TabIndex = 65;
			this.realtimtexB7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(18, 22);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(76, 12);
			this.label10.TabIndex = 66;
			this.label10.Text = "横軸の表示幅";
			// 
			// realtimcomB1
			// 
			this.realtimcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.realtimcomB1.DropDownWidth = 96;
			this.realtimcomB1.Items.AddRange(new object[13]
			{
				"０．２秒", "０．５秒", "　　１秒", "　　２秒", "　　３秒", "　　５秒", "　１０秒", "　２０秒", "　３０秒", "　　１分",
				"　　２分", "　　３分", "　　５分"
			});
			this.realtimcomB1.Location = new System.Drawing.Point(271, 12);
			this.realtimcomB1.MaxDropDownItems = 20;
			this.realtimcomB1.Name = "realtimcomB1";
			this.realtimcomB1.Size = new System.Drawing.Size(121, 20);
			this.realtimcomB1.TabIndex = 31;
			// 
			// realtimbutCancel
			// 
			this.realtimbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.realtimbutCancel.Location = new System.Drawing.Point(356, 358);
			this.realtimbutCancel.Name = "realtimbutCancel";
			this.realtimbutCancel.Size = new System.Drawing.Size(75, 23);
			this.realtimbutCancel.TabIndex = 291;
			this.realtimbutCancel.Text = "キャンセル";
			// 
			// realtimbutOK
			// 
			this.realtimbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.realtimbutOK.Location = new System.Drawing.Point(247, 358);
			this.realtimbutOK.Name = "realtimbutOK";
			this.realtimbutOK.Size = new System.Drawing.Size(75, 23);
			this.realtimbutOK.TabIndex = 290;
			this.realtimbutOK.Text = "ＯＫ";
			this.realtimbutOK.Click += new System.EventHandler(realtimbutOK_Click);
			// 
			// realtimdefbut
			// 
			this.realtimdefbut.Location = new System.Drawing.Point(12, 358);
			this.realtimdefbut.Name = "realtimdefbut";
			this.realtimdefbut.Size = new System.Drawing.Size(60, 23);
			this.realtimdefbut.TabIndex = 292;
			this.realtimdefbut.Text = "Default";
			this.realtimdefbut.Click += new System.EventHandler(realtimdefbut_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(127, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(137, 12);
			this.label1.TabIndex = 32;
			this.label1.Text = "計測周期　０．２秒 ～ ５分";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.realtimchkch9);
			this.groupBox1.Controls.Add(this.realtimchkch4);
			this.groupBox1.Controls.Add(this.realtimchkch8);
			this.groupBox1.Controls.Add(this.realtimchkch6);
			this.groupBox1.Controls.Add(this.realtimchkch5);
			this.groupBox1.Controls.Add(this.realtimchkch7);
			this.groupBox1.Controls.Add(this.realtimchkch3);
			this.groupBox1.Controls.Add(this.realtimchkch2);
			this.groupBox1.Controls.Add(this.realtimchkch1);
			this.groupBox1.Location = new System.Drawing.Point(12, 38);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(420, 108);
			this.groupBox1.TabIndex = 297;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 表示するデータを指定 ";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(245, 12);
			this.label4.TabIndex = 64;
			this.label4.Text = "グラフの色は各チャンネルをマウスの右ボタンでクリック";
			// 
			// realtimchkch9
			// 
			this.realtimchkch9.AutoSize = true;
			this.realtimchkch9.Location = new System.Drawing.Point(19, 85);
			this.realtimchkch9.Name = "realtimchkch9";
			this.realtimchkch9.Size = new System.Drawing.Size(106, 16);
			this.realtimchkch9.TabIndex = 62;
			this.realtimchkch9.Text = "平均温度の表示";
			this.realtimchkch9.UseVisualStyleBackColor = true;
			this.realtimchkch9.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch9_MouseDown);
			// 
			// realtimchkch4
			// 
			this.realtimchkch4.AutoSize = true;
			this.realtimchkch4.Location = new System.Drawing.Point(313, 41);
			this.realtimchkch4.Name = "realtimchkch4";
			this.realtimchkch4.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch4.TabIndex = 7;
			this.realtimchkch4.Text = "４チャンネル";
			this.realtimchkch4.UseVisualStyleBackColor = true;
			this.realtimchkch4.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch4_MouseDown);
			// 
			// realtimchkch8
			// 
			this.realtimchkch8.AutoSize = true;
			this.realtimchkch8.Location = new System.Drawing.Point(313, 63);
			this.realtimchkch8.Name = "realtimchkch8";
			this.realtimchkch8.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch8.TabIndex = 6;
			this.realtimchkch8.Text = "８チャンネル";
			this.realtimchkch8.UseVisualStyleBackColor = true;
			this.realtimchkch8.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch8_MouseDown);
			// 
			// realtimchkch6
			// 
			this.realtimchkch6.AutoSize = true;
			this.realtimchkch6.Location = new System.Drawing.Point(117, 63);
			this.realtimchkch6.Name = "realtimchkch6";
			this.realtimchkch6.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch6.TabIndex = 5;
			this.realtimchkch6.Text = "６チャンネル";
			this.realtimchkch6.UseVisualStyleBackColor = true;
			this.realtimchkch6.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch6_MouseDown);
			// 
			// realtimchkch5
			// 
			this.realtimchkch5.AutoSize = true;
			this.realtimchkch5.Location = new System.Drawing.Point(19, 63);
			this.realtimchkch5.Name = "realtimchkch5";
			this.realtimchkch5.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch5.TabIndex = 4;
			this.realtimchkch5.Text = "５チャンネル";
			this.realtimchkch5.UseVisualStyleBackColor = true;
			this.realtimchkch5.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch5_MouseDown);
			// 
			// realtimchkch7
			// 
			this.realtimchkch7.AutoSize = true;
			this.realtimchkch7.Location = new System.Drawing.Point(215, 63);
			this.realtimchkch7.Name = "realtimchkch7";
			this.realtimchkch7.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch7.TabIndex = 3;
			this.realtimchkch7.Text = "７チャンネル";
			this.realtimchkch7.UseVisualStyleBackColor = true;
			this.realtimchkch7.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch7_MouseDown);
			// 
			// realtimchkch3
			// 
			this.realtimchkch3.AutoSize = true;
			this.realtimchkch3.Location = new System.Drawing.Point(215, 41);
			this.realtimchkch3.Name = "realtimchkch3";
			this.realtimchkch3.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch3.TabIndex = 2;
			this.realtimchkch3.Text = "３チャンネル";
			this.realtimchkch3.UseVisualStyleBackColor = true;
			this.realtimchkch3.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch3_MouseDown);
			// 
			// realtimchkch2
			// 
			this.realtimchkch2.AutoSize = true;
			this.realtimchkch2.Location = new System.Drawing.Point(117, 41);
			this.realtimchkch2.Name = "realtimchkch2";
			this.realtimchkch2.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch2.TabIndex = 1;
			this.realtimchkch2.Text = "２チャンネル";
			this.realtimchkch2.UseVisualStyleBackColor = true;
			this.realtimchkch2.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch2_MouseDown);
			// 
			// realtimchkch1
			// 
			this.realtimchkch1.AutoSize = true;
			this.realtimchkch1.Location = new System.Drawing.Point(19, 41);
			this.realtimchkch1.Name = "realtimchkch1";
			this.realtimchkch1.Size = new System.Drawing.Size(78, 16);
			this.realtimchkch1.TabIndex = 0;
			this.realtimchkch1.Text = "１チャンネル";
			this.realtimchkch1.UseVisualStyleBackColor = true;
			this.realtimchkch1.MouseDown += new System.Windows.Forms.MouseEventHandler(realtimchkch1_MouseDown);
			// 
			// realtimcomB2
			// 
			this.realtimcomB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.realtimcomB2.DropDownWidth = 96;
			this.realtimcomB2.Items.AddRange(new object[6]
			{
				"データ数", "　　秒数", "　　分数", "　時間数", "　　日数", "時刻(年～秒)"
			});
			this.realtimcomB2.Location = new System.Drawing.Point(300, 19);
			this.realtimcomB2.MaxDropDownItems = 20;
			this.realtimcomB2.Name = "realtimcomB2";
			this.realtimcomB2.Size = new System.Drawing.Size(96, 20);
			this.realtimcomB2.TabIndex = 85;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(237, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 12);
			this.label3.TabIndex = 84;
			this.label3.Text = "時間単位";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(97, 41);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(98, 12);
			this.label11.TabIndex = 86;
			this.label11.Text = "(データ数で設定)";
			// 
			// RealTimeM
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(443, 387);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.realtimcomB1);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.realtimbutCancel);
			base.Controls.Add(this.realtimbutOK);
			base.Controls.Add(this.realtimdefbut);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "RealTimeM";
			this.Text = "　リアルタイムモニターの動作条件";
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
