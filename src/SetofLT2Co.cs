/*
 * A settings dialog for a two-channel logger. Values go in through Setsetlt2Int and Setsetlt2Str.
 * SLT2DisSet(0) must run after them, because it fills the controls from those values and arms the
 * event handlers. Getsetlt2Dat and Getsetlt2Str read the results back, and Getsetlt2Dat(-1)
 * returns 0 only when OK passed its checks. Sensor settings live in the packed isensd array; the
 * per-channel button edits them in a SetTempRT dialog and sends them through the parent window. A
 * one-second timer advances a local copy of the logger clock, and other buttons set that clock,
 * clear recorded memory, and save or reload defaults through the parent window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LT_8NS1
{
	/// <summary>
	/// ＬＴ２設定画面 の概要の説明です。
	/// </summary>
	public class SetofLT2Co : System.Windows.Forms.Form
	{
		private LT_8NS1Parent mainWind;
		/// <summary>
		/// Stays 0 until SLT2DisSet has loaded the controls. The handlers for combo, checkbox and
		/// text-box events test it, so events raised while the setters fill the controls do no
		/// work.
		/// </summary>
		private int islt2_inif = 0;
		private int islt2_mdap;
		private int islt2_mpag;
		private int islt2_meda;
		/// <summary>
		/// Set to -1 at the start of each OK click and to 0 only after every check passes.
		/// Getsetlt2Dat(-1) returns it.
		/// </summary>
		private int islt2_nflg;
		private int islt2_56se;
		/// <summary>
		/// Bit 2 is set while the clock button runs, so that timer ticks stop overwriting the clock
		/// text box.
		/// </summary>
		private int islt2_tims;
		private int islt2_cifg;
		/// <summary>
		/// Passed unchanged to the SetTempRT dialog.
		/// </summary>
		private int islt2_SVer;
		private int islt2_kisu;	// ＬＴ−Ｓｔ
		private int islt2_kicg;	// ＬＴ−Ｓｔ
		/// <summary>
		/// Slots 0 to 7 hold a type word for each channel and slots 8 to 15 a range word, so
		/// channel n uses isensd[n] and isensd[n + 8]. Setter and getter indices 10 to 25 map onto
		/// slots 0 to 15.
		/// </summary>
		private int[] isensd = new int[16];
		/// <summary>
		/// Lets the channel number index the two sensor buttons in setlt2butcolset.
		/// </summary>
		private Button[] butlt2 = new Button[2];
		/// <summary>
		/// The two cable resistance texts joined as "ch1,ch2".
		/// </summary>
		private string sslt2_tex2;
		/// <summary>
		/// The logger clock as this dialog sees it. It is seeded from the clock text box and
		/// advanced one second per timer tick.
		/// </summary>
		private DateTime datim;
		 
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button slt2defRdbut;
		private System.Windows.Forms.CheckBox setlt2chek5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton setlt2radB6;
		private System.Windows.Forms.RadioButton setlt2radB5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Button setlt2but9;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox setlt2chek1;
		private System.Windows.Forms.TextBox setlt2texB1;
		private System.Windows.Forms.TextBox setlt2texB2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button setlt2but10;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox setlt2comB1;
		private System.Windows.Forms.Button setlt2butCancel;
		private System.Windows.Forms.Button setlt2butOK;
		private System.Windows.Forms.Button setlt2defbut;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox setlt2chek4;
		private System.Windows.Forms.Button setlt2but2;
		private System.Windows.Forms.Button setlt2but1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox setlt2texB12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox setlt2texB11;
		private System.Windows.Forms.ComboBox setlt2comB2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox setlt2texB22;
		private System.Windows.Forms.TextBox setlt2texB21;
		private System.Windows.Forms.Timer timer1;

		public SetofLT2Co(LT_8NS1Parent mainWin, int iifg)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			mainWind = mainWin;
			islt2_cifg = iifg;
			// With flag 1 the default buttons stay disabled. SLT2DisSet then skips the clock, and
			// OK skips validation.
			if (islt2_cifg == 1)
			{
				setlt2defbut.Enabled = false;
				slt2defRdbut.Enabled = false;
			}
			butlt2[0] = setlt2but1;
			butlt2[1] = setlt2but2;
		}

		public void Setsetlt2Str(int indx, string stt)
		{
			// A null string is stored as empty, so the Split in SLT2DisSet has a string to work
			// on.
			if (stt == null)
				stt = "";
			if (indx == 0)
				setlt2texB1.Text = stt;
			if (indx == 1)
				setlt2texB2.Text = stt;
			if (indx == 2)
				sslt2_tex2 = stt;
		}

		public void Setsetlt2Int(int indx, int idat)
		{
			if (indx == 0)
			{
				// The value is stored 3 above the combo index, and Getsetlt2Dat adds the 3 back.
				// For example, 8 selects index 5, the 20-second item. A value outside 3 to 18
				// falls back to index 1.
				idat -= 3;
				if ((idat < 0) || (idat > 15))
					idat = 1;
				setlt2comB1.SelectedIndex = idat;
			}
			if (indx == 1)
			{
				// Bit 0 selects the 50 Hz or 60 Hz radio button, bit 4 the start-time checkbox and
				// bit 5 the LED checkbox. Getsetlt2Dat(1) rebuilds the same packing, so 60 Hz with
				// both boxes checked gives 1 + 16 + 32 = 49.
				islt2_56se = idat & 1;
				setlt2chek1.Checked = false;
				if ((idat & 16) != 0)
					setlt2chek1.Checked = true;
				setlt2chek5.Checked = false;
				if ((idat & 32) != 0)
					setlt2chek5.Checked = true;
			}
			if (indx == 2)
			{
				setlt2chek4.Checked = false;
				if (idat != 0)
					setlt2chek4.Checked = true;
			}
			if (indx == 3)
			{
				if ((idat >= 0) && (idat < 5))
					setlt2comB2.SelectedIndex = idat;
				else
					setlt2comB2.SelectedIndex = 0;
			}
			if (indx == 4)
				islt2_mdap = idat;
			if (indx == 5)
				islt2_mpag = idat;
			if (indx == 6)
				islt2_meda = idat;
			if (indx == 7)
			{
				islt2_kicg = idat;	// ＬＴ−Ｓｔ
				islt2_kisu = (idat & 0x3f);
			}
			if (indx == 8)
				islt2_SVer = idat;
			if ((indx >= 10) && (indx < 26))
				isensd[indx - 10] = idat;
		}

		private void SOCDtimSet()
		{
			// Index i matches the interval combo item i. Entries below index 7 divide the
			// one-minute figure, and the rest multiply it.
			int[] kai = {60, 30, 20, 12, 6, 3, 2, 1, 2, 3 ,5 , 10, 20, 30, 60, 120, 1};
			int ib;
			int ik;
			if (islt2_meda == 0)
				label2.Text = "未使用: ";
			else
				label2.Text = "残時間: ";

			ib = 0;
			if ((islt2_mpag - islt2_meda - 1) > 0)
			{
				// Free pages times islt2_mdap / 8 gives remaining minutes at the one-minute rate.
				// For example, 102 pages with 2 used and islt2_mdap 480 gives (102-2-2)*480/8 =
				// 5880 minutes. At 20 s this divides by 3 to 1960 minutes, shown as
				// 32時間40分.
				ib = (islt2_mpag - islt2_meda - 2) * islt2_mdap / 8;
				if (setlt2comB1.SelectedIndex < 7)
					ib = ib / kai[setlt2comB1.SelectedIndex];
				else
					ib *= kai[setlt2comB1.SelectedIndex];
			}
			// ib is in minutes. The hours part is shown only when it is nonzero, so 45 minutes
			// reads as "45分" alone.
			ik = ib / 60;
			if (ik > 0)
				label2.Text += ik.ToString() + "時間";
			ik = ib % 60;
			label2.Text += ik.ToString() + "分";
		}	// private void SOCDtimSet()

		/// <summary>
		/// iini 0 is the first fill. It colors the default buttons, applies the fixed-sensor
		/// overrides, computes the remaining time and starts the clock. iini 1, used after
		/// reloading defaults, only refreshes the channel displays, radios, start time and cable
		/// resistance.
		/// </summary>
		public void SLT2DisSet(int iini)
		{
			int i;
			int[] ids = new int[6];
			try
			{
				if (iini == 0)
				{
					// The buttons turn green only when MaidispReadDef(11) returns 0.
					if (mainWind.MaidispReadDef(11) == 0)
					{
						setlt2defbut.BackColor = Color.LawnGreen;
						slt2defRdbut.BackColor = Color.LawnGreen;
					}
					else
					{
						setlt2defbut.BackColor = SystemColors.Control;
						slt2defRdbut.BackColor = SystemColors.Control;
					}
					// ＬＴ−Ｓｔ
					if ((islt2_kicg & 0xf00) == 0x100)
					{
						// When bits 8 to 11 of islt2_kicg equal 1, both channels are forced to
						// type 4 and range 7, whatever was loaded.
						isensd[0] = isensd[1] = 4;
						isensd[8] = isensd[9] = 7;
					}
					SOCDtimSet();
					setlt2but10.Enabled = true;
					if (islt2_meda == 0)
						setlt2but10.Enabled = false;
					if (islt2_cifg == 0)
					{
						for (i = 0; i < 6; i++)
							ids[i] = 0;
						// Clock text that does not parse, or that parses to an invalid date, is
						// replaced by the PC's current time.
						if (mainWind.GetTimSttoInt(setlt2texB2.Text, ref ids)
							== 0)
						{
							try
							{
								datim = new DateTime(ids[0], ids[1], ids[2], ids[3], ids[4], ids[5]);
							}
							catch
							{
								datim = DateTime.Now;
								setlt2texB2.Text = datim.ToString();
							}
						}
						else
						{
							datim = DateTime.Now;
							setlt2texB2.Text = datim.ToString();
						}
						timer1.Start();
					}
				}

				SOCDispSub(0);
				SOCDispSub(1);

				// Set before the radio and text updates below, so the handlers these controls
				// raise from here on take effect.
				islt2_inif = 1;
				setlt2radB5.Checked = setlt2radB6.Checked = false;
				if (islt2_56se == 0)
					setlt2radB5.Checked = true;
				else
					setlt2radB6.Checked = true;

				setlt2texB1.Enabled = false;
				if (setlt2chek1.Checked != false)
				{
					setlt2texB1.Enabled = true;
					// A start time whose text is not 18 or 19 characters long is replaced by the
					// current clock text.
					if ((setlt2texB1.Text.Length < 18)
						|| (setlt2texB1.Text.Length > 19))
					{
						setlt2texB1.Text = setlt2texB2.Text;
					}
				}

				string[] sds1;
				string sds2 = sslt2_tex2;
				char[] schar = new char[]{','};
				// A missing comma leaves the second resistance box empty.
				sds1 = sds2.Split(schar);
				setlt2texB21.Text = "";
				setlt2texB22.Text = "";
				if (sds1.Length > 0)
					setlt2texB21.Text = sds1[0];
				if (sds1.Length > 1)
					setlt2texB22.Text = sds1[1];
			}
			catch (Exception er)
			{
				MessageBox.Show("Error6101: " + er.Message);
			}
		}	// public void SLT2DisSet()

		private void setlt2butcolset(int ichan, int isen)
		{
			// With bit 15 set the button is disabled. When the top three bits are all 0 it is
			// green, and when they are 0x4000 or 0x6000 it is blue. Other patterns keep the system
			// color. Fixed-sensor mode then disables the button and clears its color, whatever the
			// bits were.
			butlt2[ichan].BackColor = SystemColors.Control;
			butlt2[ichan].Enabled = true;
			if ((isen & 0x8000) != 0)
				butlt2[ichan].Enabled = false;
			if ((isen & 0xe000) == 0)
				butlt2[ichan].BackColor = Color.LawnGreen;
			if ((isen & 0xe000) == 0x4000)
				butlt2[ichan].BackColor = Color.DeepSkyBlue;
			if ((isen & 0xe000) == 0x6000)
				butlt2[ichan].BackColor = Color.DeepSkyBlue;
			// ＬＴ−Ｓｔ
			if ((islt2_kicg & 0xf00) == 0x100)
			{
				butlt2[ichan].Enabled = false;
				butlt2[ichan].BackColor = SystemColors.Control;
			}
		}	// private void setlt2butcolset(int ichan, int isen)

		private void SOCDispSub(int ichan)
		{
			try
			{
				// ＬＴ−Ｓｔ
				int[] tent = {0, 1, 3, 3, 3, 3, 2, 3, 4, 5, 6, 3};
				string[] tenWC = {"LT-ST03(-70～ +20℃)",
									"LT-ST04(-50～ +40℃)",
									"LT-ST06(-25～ +90℃)",
									"LT-8  LT-ST08( 0～120℃)",
									"LT-ST11(30～150℃)",
									"LT-ST14(60～150℃)",
									"LT-ST15(90～150℃)",
									""};
				// In fixed-sensor mode the text comes from the range word through the tent and
				// tenWC tables, not from SenserDisp.
				if ((islt2_kicg & 0xf00) == 0x100)
				{
					if (ichan == 0)
						setlt2texB11.Text = tenWC[tent[isensd[8]]];
					if (ichan == 1)
						setlt2texB12.Text = tenWC[tent[isensd[9]]];
				}
				else
				{
					if (ichan == 0)
						setlt2texB11.Text = SenserDisp(0);
					if (ichan == 1)
						setlt2texB12.Text = SenserDisp(1);
				}
				if (ichan == 0)
					setlt2butcolset(0, isensd[0]);
				if (ichan == 1)
					setlt2butcolset(1, isensd[1]);
			}
			catch (Exception er)
			{
				MessageBox.Show("Error6102: " + er.Message);
			}
		}	// private void SOCDispSub(int ichan)

		private string SensStDisp(int isel)
		{
			string[] sSenser = {"ＲＴＤ",
									"ＪＩＳ",
									"三菱",
									"村田",
									"NKｻｰﾓ",
									"Pana",
									"SEMI",
									"立山",
									"BetaTH",
									"Epcos",
									"GE",
									"US Sen",
									"Vishay",
									":"};
			// An index past the table gives an empty name.
			if (isel < sSenser.Length)
				return sSenser[isel];
			else
				return "";
		}	// private string SensStDisp(int isel)

		private string SenserDisp(int ichn)
		{
			string sdat = "";
			int i1;
			int i2;
			int i3;
			int i4;
			int idat = isensd[ichn];

			try
			{
				// Top three bits 0 means a table sensor. A range word above 500 resets the channel
				// to type 4 and range 7. The shown range is the first value from rtsuchitdat times
				// 10 up to (count + start - 2) times 10.
				if ((idat & 0xe000) == 0)
				{
					if (isensd[ichn + 8] > 500)
					{
						idat = isensd[ichn] = 4;
						isensd[ichn + 8] = 7;
					}
					sdat = SensStDisp(idat) + ":";
					sdat += mainWind.setcomb2MItm(isensd[ichn + 8], idat)
						+ ": ";
					i2 = mainWind.rtsuchitdat(idat, isensd[ichn + 8], 0);
					i3 = mainWind.rtsuchitdat(idat, i2, 1);
					i4 = mainWind.rtsuchitdat(idat, i2, 2);
					sdat += (i3 * 10).ToString() + "～";
					sdat += ((i4 + i3 - 2) * 10).ToString() + "℃";
				}
				else
				{
					// A type whose bits 8 to 14 equal 0x6000 shows only the coefficient form. It
					// is chosen by bits 6 and 7, and the result is empty when neither form
					// matches.
					if ((idat & 0x7f00) == 0x6000)
					{
						if ((idat & 0xc0) == 0x80)
							return "Steinhart-Hart";
						if ((idat & 0xc0) == 0x40)
							return "Ｂ定数";
						return sdat;
					}
					if ((idat & 0x8000) != 0)
						sdat = "ｾﾝｻｰR-T: ";
					if ((idat & 0xe000) == 0x4000)
						sdat = "独自ﾃｰﾌﾞﾙ: ";
					i2 = 10;
					if ((idat & 0xfff0) == 0xc000)
						i2 = 5;
					if ((idat & 0xfff0) == 0xa000)
						i2 = 20;
					// The high byte of the range word is a signed start in tens of degrees. The
					// low byte minus 1 times the step gives the span. For example, 0xFB0A with
					// step 10 gives 256 - 251 = 5, so the start is -50, and the span is 9 × 10 =
					// 90, shown as "-50～40℃".
					i1 = (isensd[ichn + 8] & 0xff00) >> 8;
					if ((i1 & 0x80) != 0)
					{
						i1 = 256 - i1;
						i1 *= -10;
					}
					else
						i1 *= 10;
					i2 = ((isensd[ichn + 8] & 0xff) - 1) * i2;
					// When the type has no bits set other than bit 15, the span is doubled.
					if ((idat & 0x7fff) == 0)
						i2 *= 2;
					sdat += i1.ToString() + "～";
					sdat += (i2 + i1).ToString() + "℃";
				}
			}
			catch (Exception er)
			{
				MessageBox.Show("Error6103: " + er.Message);
			}
			return sdat;
		}	// private string SenserDisp(int ichn)

		public string Getsetlt2Str(int indx)
		{
			if (indx == 0)
				return setlt2texB1.Text;
			if (indx == 1)
				return setlt2texB2.Text;
			if (indx == 2)
				return sslt2_tex2;
			return "";
		}

		/// <summary>
		/// Indices 4 to 9 and any other index not handled below return 0, so saving defaults writes
		/// 0 for them.
		/// </summary>
		public int Getsetlt2Dat(int indx)
		{
			int iret = 0;
			if (indx == -1)
				return islt2_nflg;

			if (indx == 0)
				return (setlt2comB1.SelectedIndex + 3);
			if (indx == 1)
			{
				iret = islt2_56se;
				if (setlt2chek1.Checked != false)
					iret += 16;
				if (setlt2chek5.Checked != false)
					iret += 32;
				return iret;
			}
			if (indx == 2)
			{
				if (setlt2chek4.Checked != false)
					iret = 1;
				return iret;
			}
			if (indx == 3)
				return setlt2comB2.SelectedIndex;
			if ((indx >= 10) && (indx < 26))
				return isensd[indx - 10];
			return 0;
		}

		private void setlt2butOK_Click(object sender, System.EventArgs e)
		{
			islt2_nflg = -1;
			try
			{
				// Flag 1 skips the start-time check, the cable check and the update of sslt2_tex2,
				// so OK always succeeds in that mode.
				if (islt2_cifg == 0)
				{
					if (setlt2chek1.Checked != false)
					{
						int[] ids = new int[6];
						int i;
						for (i = 0; i < 6; i++)
							ids[i] = 0;
						int ires = mainWind.GetTimSttoInt(setlt2texB1.Text, ref ids);
						if (ires == 0)
						{
							try
							{
								DateTime ctime = new DateTime(ids[0], ids[1], ids[2], ids[3], ids[4], ids[5]);
								// -100000000 ticks is -10 seconds. The start time therefore fails
								// with ires 1 when it is less than 10 seconds after datim.
								ctime = ctime.Add(new TimeSpan( -100000000L));
								if (ctime < datim) ires = 1;
							}
							catch
							{
								ires = -1;
							}
						}
						if (ires != 0)
						{
							if (ires == -1)
							{
								MessageBox.Show("開始時間の指定が正しくありません。");
							}
							else
							{
								MessageBox.Show("開始時間は時計より１０秒以上遅くしてください。");
							}
							return;
						}
					}	// if (setlt2chek1.Checked != false)

					// The cable text is stored only after both resistances pass.
					if (setschekda() != 0)
						return;
					sslt2_tex2 = setlt2texB21.Text + ",";
					sslt2_tex2 += setlt2texB22.Text;
				}	// if (islt2_cifg == 0)
				islt2_nflg = 0;
			}
			catch (Exception er)
			{
				MessageBox.Show("指定した値が正しくありません。" + er.Message);
			}
		}	// private void setlt2butOK_Click(object sender, System.EventArgs e)

		private int setschekda()
		{
			// Each text is parsed as a double and truncated, so "10.9" passes as 10 and "-0.5"
			// passes as 0. Text that cannot be parsed is reset to "0" and does not fail the check.
			// Only a truncated value outside 0 to 10 returns -1.
			int ires = 0;
			int iwk;
			double tmda;
			try
			{
				tmda = Convert.ToDouble(setlt2texB21.Text);
				iwk = (int)tmda;
				if ((iwk < 0) || (iwk > 10))
					ires = 2;
			}
			catch
			{
				MessageBox.Show("ケーブル抵抗の数値に変換できない値は０にします。");
				setlt2texB21.Text = "0";
			}
			try
			{
				tmda = Convert.ToDouble(setlt2texB22.Text);
				iwk = (int)tmda;
				if ((iwk < 0) || (iwk > 10))
					ires = 2;
			}
			catch
			{
				MessageBox.Show("ケーブル抵抗の数値に変換できない値は０にします。");
				setlt2texB22.Text = "0";
			}
			if (ires > 0)
			{
				MessageBox.Show("ケーブル抵抗は０～１０Ω以内にしてください。");
				return -1;
			}
			return 0;
		}	// private int setschekda()

		private void setlt2defbut_Click(object sender, System.EventArgs e)
		{
			DialogResult DRes = MessageBox.Show("計測条件を記憶しますか？",
				"", MessageBoxButtons.YesNoCancel);
			// Both Yes and No delete the saved defaults file, and delete errors are ignored. No
			// leaves no defaults and resets the colors. Yes then writes all current values, and
			// Cancel changes nothing.
			if ((DRes == DialogResult.No) || (DRes == DialogResult.Yes))
			{
				try
				{
					System.IO.File.Delete(mainWind.MaiGetFilDef(11));
					if (DRes == DialogResult.No)
					{
						setlt2defbut.BackColor = SystemColors.Control;
						slt2defRdbut.BackColor = SystemColors.Control;
					}
				}
				catch
				{
				}
			}	// if ((DRes == DialogResult.No) || (DRes == DialogResult.Yes))
			if (DRes == DialogResult.Yes)
			{
				sslt2_tex2 = setlt2texB21.Text + ",";
				sslt2_tex2 += setlt2texB22.Text;
				// Indices 0 to 25 are written in turn. Getsetlt2Dat returns 0 for indices 4 to 9.
				for (int i = 0; i < 26; i++)
					mainWind.main_SetDefint(i, Getsetlt2Dat(i));
				mainWind.main_Setdefstr(0, Getsetlt2Str(2));
				mainWind.MaidispWritDef(11);
				setlt2defbut.BackColor = Color.LawnGreen;
				slt2defRdbut.BackColor = Color.LawnGreen;
			}
		}	// private void setlt2defbut_Click(object sender, System.EventArgs e)

		private void slt2defRdbut_Click(object sender, System.EventArgs e)
		{
			if (mainWind.MaidispReadDef(11) == 0)
			{
				int i;
				// Only indices 0 to 3 and 10 to 25 are restored. Clock, memory and fixed-sensor
				// values are kept.
				for (i = 0; i < 4; i++)
					Setsetlt2Int(i, mainWind.main_GetDefint(i));
				for (i = 10; i < 26; i++)
					Setsetlt2Int(i, mainWind.main_GetDefint(i));
				Setsetlt2Str(2, mainWind.main_Getdefstr(0));
				SLT2DisSet(1);
			}
		}	// private void slt2defRdbut_Click(object sender, System.EventArgs e)

		private void setlt2comB1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (islt2_inif == 1)
			{
				SOCDtimSet();
				SOCDispSub(0);
				SOCDispSub(1);
			}
		}

		private void setlt2chek1_Click(object sender, System.EventArgs e)
		{
			if (islt2_inif == 1)
			{
				if (setlt2chek1.Checked != false)
				{
					setlt2texB1.Enabled = true;
					// Checking the box seeds the start time with the current clock value.
					setlt2texB1.Text = datim.ToString();
				}
				else
				{
					setlt2texB1.Enabled = false;
				}
			}
		}

		private void setlt2texB1_Click(object sender, System.EventArgs e)
		{
			if (islt2_inif != 1)
				return;
			TimeDSet TD = new TimeDSet(datim);
			if (TD.ShowDialog() == DialogResult.OK)
			{
				setlt2texB1.Text = TD.GetTimedsDat().ToString();
			}
			TD.Dispose();
		}

		private void setlt2radB5_Click(object sender, System.EventArgs e)
		{
			setlt2radB5.Checked = true;
			setlt2radB6.Checked = false;
			islt2_56se = 0;
		}

		private void setlt2radB6_Click(object sender, System.EventArgs e)
		{
			setlt2radB5.Checked = false;
			setlt2radB6.Checked = true;
			islt2_56se = 1;
		}

		private void setlt2buttun(int ichan)
		{
			string stmp = "";
			int isns = isensd[ichan + 8];
			int ival;
			int ic = 0;
			if ((islt2_kicg & 0xf00) == 0x100)
			{
				SOCDispSub(ichan);
				return;
			}
			// For a type whose top two bits equal 0x4000, the range word handed to the dialog is
			// built from parent values 80 and 81 with offsets -4 and +8. The offsets are undone at
			// i1 and i2 after the dialog closes.
			if ((isensd[ichan] & 0xc000) == 0x4000)
			{
				stmp = mainWind.GetDRTRead(ichan);
				ival = mainWind.GetDoc_Dint(80) - 4;
				isns = (ival & 0xff) << 8;
				isns += mainWind.GetDoc_Dint(81) + 8;
			}
			SetTempRT TR1 = new SetTempRT(mainWind, isensd[ichan], isns, ichan, islt2_SVer, stmp);
			if ((isensd[ichan] & 0xe000) == 0x6000)
			{
				TR1.SetsetprtStr(mainWind.GetDoc_doub(0).ToString(), 0);
				TR1.SetsetprtStr(mainWind.GetDoc_doub(1).ToString(), 1);
				TR1.SetsetprtStr(mainWind.GetDoc_doub(2).ToString(), 2);
			}
			// The result is used only when the dialog returns OK and reports 0 through
			// GetsetprtDat(-1).
			if ((TR1.ShowDialog() == DialogResult.OK) && (TR1.GetsetprtDat(-1) == 0))
			{
				isns = TR1.GetsetprtDat(1);
				ival = TR1.GetsetprtDat(0);
				isensd[ichan] = ival;
				isensd[ichan + 8] = isns;
				int i1 = isns & 0xff;
				int i2 = (isns & 0xff00) >> 8;
				i1 -= 8;
				i2 += 4;
				if ((ival & 0xe000) == 0x6000)
				{
					// For the coefficient and custom-table types, the parent sends the setting and
					// returns the range word that replaces the one from the dialog.
					// checksffg117(500) must then return 1, or a failure is shown.
					isensd[ichan + 8] = mainWind.SetLTBSteRT(ichan, i1, ival,
						i2, TR1.Getsetprtdou(0), TR1.Getsetprtdou(1),
						TR1.Getsetprtdou(2));
					ic = 1;
				}
				if ((ival & 0xe000) == 0x4000)
				{
					isensd[ichan + 8] = mainWind.SetLTGaibRT(TR1.GetsetprtStr(1), ichan,
						i1, ival, i2);
					ic = 1;
				}
				if ((ic == 1) && (mainWind.checksffg117(500) != 1))
					MessageBox.Show("設定ができません。");
			}	// if ((TR1.ShowDialog() == DialogResult.OK) &&
			TR1.Dispose();
			SOCDispSub(ichan);
		}	// private void setlt2buttun(int ichan)

		private void setlt2but1_Click(object sender, System.EventArgs e)
		{
			setlt2buttun(0);
		}

		private void setlt2but2_Click(object sender, System.EventArgs e)
		{
			setlt2buttun(1);
		}

		private void setlt2but10_Click(object sender, System.EventArgs e)
		{
			int ires = 0;
			DialogResult DRes = MessageBox.Show("記録データを消去しますか？",
				"", MessageBoxButtons.YesNo);
			if (DRes == DialogResult.No)
				return;
			mainWind.SetLTMClear();
			// A result of 0 from checksffg117 means the clear failed. islt2_meda keeps its value
			// in that case, so the remaining time is not recomputed.
			ires = mainWind.checksffg117(500);
			if (ires == 0)
			{
				MessageBox.Show("メモリーの消去ができません。");
				return;
			}
			islt2_meda = 0;
			setlt2but10.Enabled = false;
			SOCDtimSet();
		}	// private void setlt2but10_Click(object sender, System.EventArgs e)

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			datim = datim.AddSeconds(1);
			// The text is not overwritten while the user has focus in the box or while the clock
			// is being set.
			if (((islt2_tims & 2) == 0) && (!setlt2texB2.Focused))
				setlt2texB2.Text = datim.ToString();
		}

		private void setlt2texB2_Click(object sender, System.EventArgs e)
		{
			if (islt2_inif != 1)
				return;
			TimeDSet TD = new TimeDSet(datim);
			if (TD.ShowDialog() == DialogResult.OK)
			{
				datim = TD.GetTimedsDat();
				setlt2texB2.Text = datim.ToString();
			}
			TD.Dispose();
		}	// private void setlt2texB2_Click(object sender, System.EventArgs e)

		private void setlt2but9_Click(object sender, System.EventArgs e)
		{
			// The timer is stopped so datim cannot advance while the typed time is sent. If
			// parsing or the send throws, ires stays 0 and the failure message is shown.
			int[] ids = new int[6];
			int ires = 0;
			islt2_tims = 2;
			timer1.Stop();
			for (int i = 0; i < 6; i++)
				ids[i] = 0;
			if (mainWind.GetTimSttoInt(setlt2texB2.Text, ref ids) == 0)
			{
				try
				{
					datim = new DateTime(ids[0], ids[1], ids[2], ids[3], ids[4], ids[5]);
					mainWind.SetLTTimer(ids);
					ires = mainWind.checksffg117(500);
				}
				catch
				{
				}
			}
			timer1.Start();
			if (ires == 0)
				MessageBox.Show("時計の設定ができません。");
			islt2_tims = 0;
		}	// private void setlt2but9_Click(object sender, System.EventArgs e)

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns timer1, because the timer was created with this container. Disposing
			// it therefore also releases the timer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.slt2defRdbut = new System.Windows.Forms.Button();
			this.setlt2chek5 = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.setlt2radB6 = new System.Windows.Forms.RadioButton();
			this.setlt2radB5 = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.setlt2but9 = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.setlt2chek1 = new System.Windows.Forms.CheckBox();
			this.setlt2texB1 = new System.Windows.Forms.TextBox();
			this.setlt2texB2 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.setlt2but10 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.setlt2comB1 = new System.Windows.Forms.ComboBox();
			this.setlt2butCancel = new System.Windows.Forms.Button();
			this.setlt2butOK = new System.Windows.Forms.Button();
			this.setlt2defbut = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.setlt2texB22 = new System.Windows.Forms.TextBox();
			this.setlt2texB21 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.setlt2comB2 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.setlt2chek4 = new System.Windows.Forms.CheckBox();
			this.setlt2but2 = new System.Windows.Forms.Button();
			this.setlt2but1 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.setlt2texB12 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.setlt2texB11 = new System.Windows.Forms.TextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// slt2defRdbut
			// 
			this.slt2defRdbut.Location = new System.Drawing.Point(64, 294);
			this.slt2defRdbut.Name = "slt2defRdbut";
			this.slt2defRdbut.Size = new System.Drawing.Size(40, 20);
			this.slt2defRdbut.TabIndex = 304;
			this.slt2defRdbut.Text = "呼出";
			this.slt2defRdbut.Click += new System.EventHandler(this.slt2defRdbut_Click);
			// 
			// setlt2chek5
			// 
			this.setlt2chek5.AutoSize = true;
			this.setlt2chek5.Location = new System.Drawing.Point(20, 14);
			this.setlt2chek5.Name = "setlt2chek5";
			this.setlt2chek5.Size = new System.Drawing.Size(98, 16);
			this.setlt2chek5.TabIndex = 295;
			this.setlt2chek5.Text = "動作ＬＥＤ点灯";
			this.setlt2chek5.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.setlt2chek5);
			this.groupBox6.Controls.Add(this.label1);
			this.groupBox6.Controls.Add(this.setlt2radB6);
			this.groupBox6.Controls.Add(this.setlt2radB5);
			this.groupBox6.Location = new System.Drawing.Point(12, 248);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(480, 38);
			this.groupBox6.TabIndex = 300;
			this.groupBox6.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(249, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "電源周波数";
			// 
			// setlt2radB6
			// 
			this.setlt2radB6.AutoSize = true;
			this.setlt2radB6.Location = new System.Drawing.Point(393, 13);
			this.setlt2radB6.Name = "setlt2radB6";
			this.setlt2radB6.Size = new System.Drawing.Size(54, 16);
			this.setlt2radB6.TabIndex = 1;
			this.setlt2radB6.TabStop = true;
			this.setlt2radB6.Text = "６０Ｈｚ";
			this.setlt2radB6.UseVisualStyleBackColor = true;
			this.setlt2radB6.Click += new System.EventHandler(this.setlt2radB6_Click);
			// 
			// setlt2radB5
			// 
			this.setlt2radB5.AutoSize = true;
			this.setlt2radB5.Location = new System.Drawing.Point(322, 13);
			this.setlt2radB5.Name = "setlt2radB5";
			this.setlt2radB5.Size = new System.Drawing.Size(54, 16);
			this.setlt2radB5.TabIndex = 0;
			this.setlt2radB5.TabStop = true;
			this.setlt2radB5.Text = "５０Ｈｚ";
			this.setlt2radB5.UseVisualStyleBackColor = true;
			this.setlt2radB5.Click += new System.EventHandler(this.setlt2radB5_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.setlt2but9);
			this.groupBox4.Controls.Add(this.label21);
			this.groupBox4.Controls.Add(this.setlt2chek1);
			this.groupBox4.Controls.Add(this.setlt2texB1);
			this.groupBox4.Controls.Add(this.setlt2texB2);
			this.groupBox4.Location = new System.Drawing.Point(179, 12);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(313, 95);
			this.groupBox4.TabIndex = 299;
			this.groupBox4.TabStop = false;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(21, 30);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(53, 12);
			this.label22.TabIndex = 57;
			this.label22.Text = "開始時間";
			// 
			// setlt2but9
			// 
			this.setlt2but9.Location = new System.Drawing.Point(226, 61);
			this.setlt2but9.Name = "setlt2but9";
			this.setlt2but9.Size = new System.Drawing.Size(75, 23);
			this.setlt2but9.TabIndex = 56;
			this.setlt2but9.Text = "時計の設定";
			this.setlt2but9.UseVisualStyleBackColor = true;
			this.setlt2but9.Click += new System.EventHandler(this.setlt2but9_Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(10, 66);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(68, 12);
			this.label21.TabIndex = 55;
			this.label21.Text = "ロガーの時計";
			// 
			// setlt2chek1
			// 
			this.setlt2chek1.AutoSize = true;
			this.setlt2chek1.Location = new System.Drawing.Point(12, 0);
			this.setlt2chek1.Name = "setlt2chek1";
			this.setlt2chek1.Size = new System.Drawing.Size(96, 16);
			this.setlt2chek1.TabIndex = 54;
			this.setlt2chek1.Text = "開始時間指定";
			this.setlt2chek1.UseVisualStyleBackColor = true;
			this.setlt2chek1.Click += new System.EventHandler(this.setlt2chek1_Click);
			// 
			// setlt2texB1
			// 
			this.setlt2texB1.Location = new System.Drawing.Point(84, 27);
			this.setlt2texB1.Name = "setlt2texB1";
			this.setlt2texB1.Size = new System.Drawing.Size(126, 19);
			this.setlt2texB1.TabIndex = 26;
			this.setlt2texB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setlt2texB1.Click += new System.EventHandler(this.setlt2texB1_Click);
			// 
			// setlt2texB2
			// 
			this.setlt2texB2.Location = new System.Drawing.Point(84, 63);
			this.setlt2texB2.Name = "setlt2texB2";
			this.setlt2texB2.Size = new System.Drawing.Size(126, 19);
			this.setlt2texB2.TabIndex = 53;
			this.setlt2texB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setlt2texB2.Click += new System.EventHandler(this.setlt2texB2_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.setlt2but10);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.setlt2comB1);
			this.groupBox3.Location = new System.Drawing.Point(12, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(161, 95);
			this.groupBox3.TabIndex = 295;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 計測周期 １秒～２時間";
			// 
			// setlt2but10
			// 
			this.setlt2but10.Location = new System.Drawing.Point(35, 66);
			this.setlt2but10.Name = "setlt2but10";
			this.setlt2but10.Size = new System.Drawing.Size(83, 23);
			this.setlt2but10.TabIndex = 33;
			this.setlt2but10.Text = "メモリー初期化";
			this.setlt2but10.UseVisualStyleBackColor = true;
			this.setlt2but10.Click += new System.EventHandler(this.setlt2but10_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 12);
			this.label2.TabIndex = 32;
			// 
			// setlt2comB1
			// 
			this.setlt2comB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setlt2comB1.DropDownWidth = 96;
			this.setlt2comB1.Items.AddRange(new object[] {
																"\u3000\u3000１秒",
																"\u3000\u3000２秒",
																"\u3000\u3000３秒",
																"\u3000\u3000５秒",
																"\u3000１０秒",
																"\u3000２０秒",
																"\u3000３０秒",
																"\u3000\u3000１分",
																"\u3000\u3000２分",
																"\u3000\u3000３分",
																"\u3000\u3000５分",
																"\u3000１０分",
																"\u3000２０分",
																"\u3000３０分",
																"\u3000１時間",
																"\u3000２時間"});
			this.setlt2comB1.Location = new System.Drawing.Point(20, 18);
			this.setlt2comB1.MaxDropDownItems = 20;
			this.setlt2comB1.Name = "setlt2comB1";
			this.setlt2comB1.Size = new System.Drawing.Size(115, 20);
			this.setlt2comB1.TabIndex = 31;
			this.setlt2comB1.SelectedIndexChanged += new System.EventHandler(this.setlt2comB1_SelectedIndexChanged);
			// 
			// setlt2butCancel
			// 
			this.setlt2butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.setlt2butCancel.Location = new System.Drawing.Point(422, 294);
			this.setlt2butCancel.Name = "setlt2butCancel";
			this.setlt2butCancel.Size = new System.Drawing.Size(70, 23);
			this.setlt2butCancel.TabIndex = 297;
			this.setlt2butCancel.Text = "キャンセル";
			// 
			// setlt2butOK
			// 
			this.setlt2butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.setlt2butOK.Location = new System.Drawing.Point(343, 294);
			this.setlt2butOK.Name = "setlt2butOK";
			this.setlt2butOK.Size = new System.Drawing.Size(70, 23);
			this.setlt2butOK.TabIndex = 296;
			this.setlt2butOK.Text = "ＯＫ";
			this.setlt2butOK.Click += new System.EventHandler(this.setlt2butOK_Click);
			// 
			// setlt2defbut
			// 
			this.setlt2defbut.Location = new System.Drawing.Point(12, 294);
			this.setlt2defbut.Name = "setlt2defbut";
			this.setlt2defbut.Size = new System.Drawing.Size(40, 20);
			this.setlt2defbut.TabIndex = 298;
			this.setlt2defbut.Text = "記憶";
			this.setlt2defbut.Click += new System.EventHandler(this.setlt2defbut_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.setlt2texB22);
			this.groupBox1.Controls.Add(this.setlt2texB21);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.setlt2comB2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.setlt2chek4);
			this.groupBox1.Controls.Add(this.setlt2but2);
			this.groupBox1.Controls.Add(this.setlt2but1);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.setlt2texB12);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.setlt2texB11);
			this.groupBox1.Location = new System.Drawing.Point(12, 113);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(480, 129);
			this.groupBox1.TabIndex = 294;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 計測チャンネルの温度センサー／電圧レンジの設定 ";
			// 
			// setlt2texB22
			// 
			this.setlt2texB22.Location = new System.Drawing.Point(356, 73);
			this.setlt2texB22.Name = "setlt2texB22";
			this.setlt2texB22.Size = new System.Drawing.Size(45, 19);
			this.setlt2texB22.TabIndex = 305;
			this.setlt2texB22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setlt2texB21
			// 
			this.setlt2texB21.Location = new System.Drawing.Point(356, 41);
			this.setlt2texB21.Name = "setlt2texB21";
			this.setlt2texB21.Size = new System.Drawing.Size(45, 19);
			this.setlt2texB21.TabIndex = 304;
			this.setlt2texB21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(335, 19);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(87, 12);
			this.label28.TabIndex = 303;
			this.label28.Text = "ケーブル抵抗(Ω)";
			// 
			// setlt2comB2
			// 
			this.setlt2comB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setlt2comB2.DropDownWidth = 96;
			this.setlt2comB2.Items.AddRange(new object[] {
																"２ch の温度",
																"１ － ２ｃｈの温度差",
																"計測周期と計測時間",
																"電池電圧",
																"順次表示を変更する"});
			this.setlt2comB2.Location = new System.Drawing.Point(122, 98);
			this.setlt2comB2.MaxDropDownItems = 20;
			this.setlt2comB2.Name = "setlt2comB2";
			this.setlt2comB2.Size = new System.Drawing.Size(142, 20);
			this.setlt2comB2.TabIndex = 95;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(50, 101);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 12);
			this.label3.TabIndex = 94;
			this.label3.Text = "２ｃｈの表示";
			// 
			// setlt2chek4
			// 
			this.setlt2chek4.AutoSize = true;
			this.setlt2chek4.Location = new System.Drawing.Point(64, 19);
			this.setlt2chek4.Name = "setlt2chek4";
			this.setlt2chek4.Size = new System.Drawing.Size(94, 16);
			this.setlt2chek4.TabIndex = 93;
			this.setlt2chek4.Text = "低電力で計測";
			this.setlt2chek4.UseVisualStyleBackColor = true;
			// 
			// setlt2but2
			// 
			this.setlt2but2.Location = new System.Drawing.Point(275, 70);
			this.setlt2but2.Name = "setlt2but2";
			this.setlt2but2.Size = new System.Drawing.Size(66, 23);
			this.setlt2but2.TabIndex = 53;
			this.setlt2but2.Text = "外部設定";
			this.setlt2but2.UseVisualStyleBackColor = true;
			this.setlt2but2.Click += new System.EventHandler(this.setlt2but2_Click);
			// 
			// setlt2but1
			// 
			this.setlt2but1.Location = new System.Drawing.Point(275, 38);
			this.setlt2but1.Name = "setlt2but1";
			this.setlt2but1.Size = new System.Drawing.Size(66, 23);
			this.setlt2but1.TabIndex = 52;
			this.setlt2but1.Text = "外部設定";
			this.setlt2but1.UseVisualStyleBackColor = true;
			this.setlt2but1.Click += new System.EventHandler(this.setlt2but1_Click);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(28, 76);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(30, 12);
			this.label12.TabIndex = 33;
			this.label12.Text = "２ｃｈ";
			// 
			// setlt2texB12
			// 
			this.setlt2texB12.Location = new System.Drawing.Point(64, 73);
			this.setlt2texB12.Name = "setlt2texB12";
			this.setlt2texB12.ReadOnly = true;
			this.setlt2texB12.Size = new System.Drawing.Size(200, 19);
			this.setlt2texB12.TabIndex = 31;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(28, 44);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(30, 12);
			this.label11.TabIndex = 30;
			this.label11.Text = "１ｃｈ";
			// 
			// setlt2texB11
			// 
			this.setlt2texB11.Location = new System.Drawing.Point(64, 41);
			this.setlt2texB11.Name = "setlt2texB11";
			this.setlt2texB11.ReadOnly = true;
			this.setlt2texB11.Size = new System.Drawing.Size(200, 19);
			this.setlt2texB11.TabIndex = 10;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// SetofLT2Co
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(503, 324);
			this.Controls.Add(this.slt2defRdbut);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.setlt2butCancel);
			this.Controls.Add(this.setlt2butOK);
			this.Controls.Add(this.setlt2defbut);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SetofLT2Co";
			this.Text = "\u3000\u3000ＬＴ２動作条件設定";
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
