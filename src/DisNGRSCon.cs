/*
 * Runs a modal graph display settings dialog covering the start position and its time unit, the
 * horizontal width, temperature and voltage ranges with decimal counts, channel selection, channel
 * colours and display flags. Values come in through the indexed setters SetdisngrInt and
 * SetdisngrStr, from the document or from saved defaults. DNGDispSet then pushes them into the
 * controls, and the caller reads them back through GetdisngrDat and GetdisngrStr using the same
 * index numbers. The OK handler validates the entries, writes them to the registry under
 * "DisNGL8S" and records the outcome in iding_nflg. The setters need the designer controls and the
 * chebox array to exist first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace LT_8NS1
{
	/// <summary>
	/// DisNGRSCon の概略の説明です。
	/// </summary>
	public class DisNGRSCon : System.Windows.Forms.Form
	{
		private LT_8NS1Parent mainWind;
		private double[] doti=new double[]{1,10,10*60,10*3600,10*86400,1.0};
		/// <summary>
		/// Date and time of the current start record. It is set from the document start, re-read in
		/// the constructor's second branch, and replaced by the value picked in disngrtexB1_Click.
		/// </summary>
		private System.DateTime datid;
		private string sding_Font;
		/// <summary>
		/// Stays 0 until DNGDispSet completes. While it is 0, the digit-count TextChanged and
		/// Validated handlers do nothing, so text written during setup is not treated as user
		/// input.
		/// </summary>
		private int iding_inif=0;
		private int iding_Nket;
		private int iding_NVke;
		private int iding_int7;
		/// <summary>
		/// Bit k (0 to 7) selects chebox[k]. Bit 8 (0x100) selects the ninth box, disngrchkch9.
		/// </summary>
		private int iding_chch;//表示チャンネル
		private int iding_item;
		/// <summary>
		/// Set to -1 at the start of the OK handler and to 0 only after every registry write
		/// succeeds. Callers read it through GetdisngrDat(-1).
		/// </summary>
		private int iding_nflg;//-1 取消し
		/// <summary>
		/// Time unit index that the text in disngrtexB1 is currently written in. The unit-change
		/// handler uses it to parse the old text before rewriting it.
		/// </summary>
		private int iding_olds;
		private int iding_Fonu;
		private int iding_kisu;
		private int iding_prt1;
		private int iding_prt2;
		private int iding_iral;
        private long iding_lpoi;
		/// <summary>
		/// Holds colour values as integers for setter/getter indexes 17 to 25, so slot n belongs to
		/// chebox[n]. Only slots 0 to 8 are read or written here.
		/// </summary>
		private int[] m_intcol=new int[10];
		/// <summary>
		/// Lets the channel checkboxes be handled by index. Position k matches bit k of iding_chch
		/// and colour slot k.
		/// </summary>
		private CheckBox []chebox=new CheckBox[9];
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

        private GroupBox groupBox1;
        private CheckBox disngrchkch4;
        private CheckBox disngrchkch8;
        private CheckBox disngrchkch6;
        private CheckBox disngrchkch5;
        private CheckBox disngrchkch7;
        private CheckBox disngrchkch3;
        private CheckBox disngrchkch2;
        private CheckBox disngrchkch1;
        private GroupBox groupBox3;
        private Label label7;
        private TextBox disngrtexB8;
        private Label label18;
        private TextBox disngrtexB5;
        private Label label11;
        private CheckedListBox disngrcListB2;
        private ComboBox disngrcomB1;
        private Label label8;
        private Label label1;
        private TextBox disngrtexB1;
        private Label label16;
        private TextBox disngrtexB3;
        private Label label3;
        private TextBox disngrtexB4;
        private TextBox disngrtexB2;
        private Label label2;
        private CheckedListBox disngrcListB4;
        private Label label21;
        private Button disngrbutCancel;
        private Button disngrbutOK;
        private Label label5;
        private TextBox disngrtexB11;
        private Label label6;
        private TextBox disngrtexB9;
        private Label label9;
        private TextBox disngrtexB10;
        private Button disngrdefbut;
        private CheckBox disngrchkch9;
        private CheckBox disngrchck1;
        private Button disngrbut1;
        private Label label4;
        private Button disndefRdbut;
        private CheckBox disngrchck2;
        private Timer timer1;
        
		/// <summary>
		/// デフォルトのコンストラクタ
		/// </summary>
        public DisNGRSCon(LT_8NS1Parent mainWin, int iifg, int iral, int item, long lpoi)
        {
            iding_inif = 0;
            // Must run first, because the setters below write into the controls and checked-list
            // items it creates.
            InitializeComponent();
            mainWind = mainWin;
            datid = mainWind.main_GetStartDaTi();
            iding_item = item;
            iding_iral = iral;
            iding_lpoi = lpoi;

            disngrcListB2.CheckOnClick = true;
            disngrcListB4.CheckOnClick = true;

            // The value read here decides which boxes and text fields are disabled, both here and
            // in DNGDispSet.
            iding_kisu = mainWind.GetKisHlong(0);//ADのCH数
            chebox[0] = disngrchkch1;
            chebox[1] = disngrchkch2;
            chebox[2] = disngrchkch3;
            chebox[3] = disngrchkch4;
            chebox[4] = disngrchkch5;
            chebox[5] = disngrchkch6;
            chebox[6] = disngrchkch7;
            chebox[7] = disngrchkch8;
            chebox[8] = disngrchkch9;

            // Model code 10, the two-channel logger, shows only channels 1 and 2, so boxes 3–8
            // are disabled.
            if (iding_kisu == 10)
            {
                for (int k = 2; k < 8; k++)
                {
                    chebox[k].Enabled = false;
                }
            }

            // iifg 0 loads the stored document settings into the dialog. Any other value only
            // reads the record at iding_lpoi to refresh datid. That branch does not call
            // DNGDispSet, so iding_inif stays 0.
            if (iifg == 0)
            {
                try
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Indexes 2 and 4 also go through this loop. SetdisngrInt has no branch
                        // for them, so they are ignored.
                        SetdisngrInt(i, mainWind.GetDoc_Dint(i));
                    }
                    // Indexes 17 to 25 call disngrcolset, which needs the chebox entries filled
                    // above.
                    for (int i = 15; i < 26; i++)
                    {
                        SetdisngrInt(i, mainWind.GetDoc_Dint(i));
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        SetdisngrStr(i, mainWind.GetDoc_Dstr(i));
                    }
                    DNGDispSet();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error4001: " + ex.Message);
                }
            }
            else
            {
                // The record offset is the display position multiplied by the document's
                // per-record size value, GetDocm_Hint(3). The record's first value is then
                // converted to a date.
                mainWind.FReadd(1, 0, (iding_lpoi * mainWind.GetDocm_Hint(3)), 1, 0);
                datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
            }
		}
		/// <summary>
		/// Maps string slots to fields. Slot 0 is the font name kept in memory; slots 1 to 4, 6 and
		/// 7 are text boxes. Slot 5 is ignored. A null string becomes empty text.
		/// </summary>
		public void  SetdisngrStr(int indx, string stt)
		{
			if (stt == null)stt = "";
			if (indx == 0)
			{
				sding_Font = stt;
			}
			if (indx == 1)
			{
					disngrtexB1.Text = stt;
			}
			if (indx == 2)
			{
					disngrtexB2.Text = stt;
			}
			if (indx == 3)
			{
					disngrtexB3.Text = stt;
			}
			if (indx == 4)
			{
					disngrtexB4.Text = stt;
			}
            if (indx == 6)
			{
					disngrtexB9.Text = stt;
			}
			if (indx == 7)
			{
					disngrtexB10.Text = stt;
			}
		}
		/// <summary>
		/// Maps integer slots to controls or fields, clamping some values on the way in. Slots 2
		/// and 4, and anything outside 0 to 25 apart from the listed ones, are ignored.
		/// </summary>
		public void SetdisngrInt(int indx, int idat)
		{
			int i;
			if (indx == 0)
			{
				if (idat < 0 || idat > 5)
				{
					idat = 0;
				}
					// The chained assignment also stores the unit in iding_olds, so a later unit
					// change can read the start text in the unit it was written in. Out-of-range
					// values outside 0 to 5 fall back to unit 0.
					iding_olds=
					disngrcomB1.SelectedIndex = idat;
			}
			// Unpacks a flag word. Bits 0 to 2 tick disngrcListB4 items, bits 4 to 6 (0x10 to
			// 0x40) tick disngrcListB2 items, and 0x100 and 0x200 set the two checkboxes. For
			// example, 0x125 ticks B4 items 0 and 2, B2 item 1, and disngrchck1. Every target is
			// cleared first, so unset bits untick.
			if (indx == 1)
			{
					disngrcListB4.SetItemChecked(0, false);
					disngrcListB4.SetItemChecked(1, false);
					disngrcListB4.SetItemChecked(2, false);
					if ((idat & 1) != 0)
					{
							disngrcListB4.SetItemChecked(0, true);
					}
					if ((idat & 2) != 0)
					{
							disngrcListB4.SetItemChecked(1, true);
					}
					if ((idat & 4) != 0)
					{
							disngrcListB4.SetItemChecked(2, true);
					}

					disngrcListB2.SetItemChecked(0, false);
					disngrcListB2.SetItemChecked(1, false);
					disngrcListB2.SetItemChecked(2, false);
					if ((idat & 0x10) != 0)
					{
							disngrcListB2.SetItemChecked(0, true);
					}
					if ((idat & 0x20) != 0)
					{
							disngrcListB2.SetItemChecked(1, true);
					}
					if ((idat & 0x40) != 0)
					{
							disngrcListB2.SetItemChecked(2, true);
					}
					disngrchck1.Checked = false;
					disngrchck2.Checked = false;
					if ((idat & 0x100) != 0)
					{
							disngrchck1.Checked = true;
					}
					if ((idat & 0x200) != 0)
					{
							disngrchck2.Checked = true;
					}
			}
			if (indx == 3)
			{
					iding_chch=idat;
					// On model 10, the two-channel logger, only bits 0–1 (channels 1 and 2) and bit 8
					// (average) are kept. For example, 0x1FF becomes 0x103.
					if(iding_kisu==10)iding_chch &= 0x103;
			}
			if (indx == 5)
			{
					iding_Fonu = idat;
			}
			// The low byte is the temperature decimal count, capped at 3. The second byte is the
			// voltage count; values above 10 become 3. For example, 0x0502 gives Nket 2 and NVke
			// 5.
			if (indx == 6)
			{
				i = idat & 255;
				iding_Nket = i > 3 ? 3 : i;
				i =(idat & 0xff00)>>8;
				iding_NVke = (i > 10 ? 3 : i);
			}
			if (indx == 7)
			{
					iding_int7 = idat;
					// Values outside 0 to 2 are replaced by 0.
					if (iding_int7 < 0 || iding_int7 > 2)
					{
							iding_int7 = 0;
					}
			}
			if (indx == 15)iding_prt1 = idat;
			if (indx == 16)iding_prt2 = idat;
			if (indx >= 17 && indx <= 25)
			{
				m_intcol[indx - 17] = idat;
				disngrcolset(indx - 17);
			}
		}
		/// <summary>
		/// Refreshes the controls from the fields set through SetdisngrInt, applies the
		/// model-dependent enabling, and finally sets iding_inif to 1. Writing disngrtexB5 and
		/// disngrtexB11 before that flag is set keeps their TextChanged handlers from acting.
		/// </summary>
		public void DNGDispSet()
		{
			int ich1=1,chs=8,i;
            try
            {
                if (iding_kisu == 10) chs = 2;
                // The save and load buttons turn green when MaidispReadDef(3) returns 0.
                // disndefRdbut_Click uses the same test before loading defaults.
                if (mainWind.MaidispReadDef(3) == 0)
                {
                    disngrdefbut.BackColor = Color.LawnGreen;
                    disndefRdbut.BackColor = Color.LawnGreen;
                }
                else
                {
                    disngrdefbut.BackColor = System.Drawing.SystemColors.Control;
                    disndefRdbut.BackColor = System.Drawing.SystemColors.Control;
                }
                disngrtexB5.Text = iding_Nket.ToString();
                disngrtexB11.Text = iding_NVke.ToString();

                if (iding_kisu == 1 || iding_kisu == 4 || iding_kisu == 10)
                {
                    disngrtexB9.Enabled = false;
                    disngrtexB10.Enabled = false;
                    disngrtexB11.Enabled = false;
                }
                if (iding_kisu == 3)
                {
                    disngrtexB3.Enabled = false;
                    disngrtexB4.Enabled = false;
                    disngrtexB5.Enabled = false;
                }
                disngrtexB8.Text = "";
                // Index 5 is the last unit in the combo list. Only that unit shows the recording
                // start time in the read-only box.
                if (disngrcomB1.SelectedIndex == 5)
                {
                    disngrtexB8.Text = mainWind.main_GetStartTime();
                }

                for (i = 0; i < 8; i++)
                {
                    chebox[i].Checked = false;
                    // Bits at or above chs leave their box unticked, so on a 2-channel setup only
                    // the first two bits take effect.
                    if ((iding_chch & ich1) != 0 && i < chs)
                    {
                        chebox[i].Checked = true;
                    }
                    ich1 <<= 1;
                }
                disngrchkch9.Checked = false;
                if (mainWind.GetTempVolt(8) == 1)
                {
                    disngrchkch9.Enabled = true;
                    if ((iding_chch & 0x100) != 0)
                    {
                        disngrchkch9.Checked = true;
                    }
                }
                else
                {
                    disngrchkch9.Enabled = false;
                    // When the ninth box is disabled, bit 8 is cleared from the stored mask. For
                    // example, 0x1FF & 0xEFF gives 0x0FF.
                    iding_chch &= 0xEFF;
                }
                iding_inif = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error4002: " + ex.Message);
            }
		}
		/// <summary>
		/// Mirror of SetdisngrStr. Slot 5 and unknown slots return empty text.
		/// </summary>
		public string GetdisngrStr(int indx)
		{
			if (indx == 0)
			{
				return sding_Font;
			}
			if (indx == 1)
			{
				return disngrtexB1.Text;
			}
			if (indx == 2)
			{
				return disngrtexB2.Text;
			}
			if (indx == 3)
			{
				return disngrtexB3.Text;
			}
			if (indx == 4)
			{
				return disngrtexB4.Text;
			}
            if (indx == 6)
			{
				return disngrtexB9.Text;
			}
			if (indx == 7)
			{
				return disngrtexB10.Text;
			}
			return "";
		}
		/// <summary>
		/// Mirror of SetdisngrInt. Index -1 returns the OK status, unknown indexes such as 2 and 4
		/// return 0, and the packed indexes 1 and 6 use the same bit layout the setter reads.
		/// </summary>
		public int GetdisngrDat(int indx)
		{
			int dat=0,ichk=1;
			if(indx == -1)
			{
				return iding_nflg;
			}
			if (indx == 0)
			{
				return disngrcomB1.SelectedIndex;
			}
			if (indx == 1)
			{
				if(disngrcListB4.GetItemChecked(0)){dat|=1;}
				if(disngrcListB4.GetItemChecked(1)){dat|=2;}
				if(disngrcListB4.GetItemChecked(2)){dat|=4;}

				if(disngrcListB2.GetItemChecked(0)){dat|=0x10;}
				if(disngrcListB2.GetItemChecked(1)){dat|=0x20;}
				if(disngrcListB2.GetItemChecked(2)){dat|=0x40;}

				if(disngrchck1.Checked){dat|=0x100;}
				if(disngrchck2.Checked){dat|=0x200;}
				return dat;
			}
			if (indx == 3)
			{
					// The mask is rebuilt from all nine boxes, including disabled ones. The result
					// overwrites iding_chch, so this call changes state as well as returning it.
					iding_chch = 0;
					for (int k = 0; k < 9; k++)
					{
							if (chebox[k].Checked)
							{
									iding_chch |= ichk;
							}
							ichk <<= 1;
					}
					return iding_chch;
			}
			if (indx == 5)
			{
				return iding_Fonu;
			}
			if (indx == 6)
			{
				dat = iding_Nket;
				// Repacks the two decimal counts. For example, Nket 2 and NVke 5 give 2 + 0x100*5
				// = 0x502.
				dat+=0x100*iding_NVke;
				return dat;
			}
			if (indx == 7)
			{
				return iding_int7;
			}
			if (indx == 15)
			{
				return iding_prt1;
			}
			if (indx == 16)
			{
				return iding_prt2;
			}
			if (indx >= 17 && indx <= 25)
			{
				return m_intcol[indx - 17];
			}
			return 0;	
		}
		private void disngrbutOK_Click(object sender, System.EventArgs e)
		{
			// Set first, so any early return or exception leaves the status at -1.
			iding_nflg=-1;
			try
			{
				int ierr=0;
				double dastat,daendd;
				string cst;

					long lpoi=mainWind.DocGetDisPoi(disngrtexB1.Text ,disngrcomB1.SelectedIndex,iding_lpoi);
					// DocGetDisPoi signals text it cannot parse with a value below -600000. The
					// same threshold is used in the other handlers.
					if(lpoi < -600000)
					{
						MessageBox.Show("表示開始時間の書式が違います。");
						return;
					}
					// Non-numeric text throws here, and the outer catch reports it.
					lpoi=Convert.ToInt64(disngrtexB2.Text );
					if(lpoi < 10)
					{
						MessageBox.Show("横軸のデータ数が少なすぎます。");
						return;
					}

				// Temperature limits are checked only when their box is enabled. The entry is
				// accepted only when the first value is strictly greater than the second; an equal
				// or smaller value, or a parse error, stops the save.
				if(disngrtexB3.Enabled)
				{
					try
					{
						dastat=Convert.ToSingle(disngrtexB3.Text );
						daendd=Convert.ToSingle(disngrtexB4.Text );
						if(dastat <= daendd)
						{
							ierr=1;
						}
					}
					catch
					{
						ierr=2;
					}
					if(ierr>0)
					{
						MessageBox.Show("温度の設定範囲が違います。");
						return;
					}
					if(iding_Nket < 0 || iding_Nket > 3)
					{
						MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
						return;
					}
				}
				// Voltage limits are checked only when their box is enabled and follow the same
				// greater-than rule as temperature. ierr is still 0 here, because any temperature
				// failure has already returned.
				if(disngrtexB9.Enabled)
				{
					try
					{
						dastat=Convert.ToSingle(disngrtexB9.Text );
						daendd=Convert.ToSingle(disngrtexB10.Text );
						if(dastat <= daendd)
						{
							ierr=1;
						}
					}
					catch
					{
						ierr=2;
					}
					if(ierr>0)
					{
						MessageBox.Show("電圧の設定範囲が違います。");
						return;
					}
					if(iding_NVke < 0 || iding_NVke > 10)
					{
						MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
						return;
					}
				}
                // Registry values store the same packed integers returned by GetdisngrDat, plus
                // one "GraColo" entry per colour slot 0 to 8.
                RegistryCon.SetRegData("DisNGL8S", "TimeSele", GetdisngrDat(0));
                RegistryCon.SetRegData("DisNGL8S", "PeMTChek", GetdisngrDat(1));
                RegistryCon.SetRegData("DisNGL8S", "ConditNu", GetdisngrDat(3));
                RegistryCon.SetRegData("DisNGL8S", "DiapDKet", GetdisngrDat(6));
				for(int k=0;k<9;k++)
				{
					cst = "GraColo"+k.ToString();
                    RegistryCon.SetRegData("DisNGL8S", cst, m_intcol[k]);
				}
                RegistryCon.SetRegData("DisNGL8S", "DispStar", disngrtexB1.Text);
                RegistryCon.SetRegData("DisNGL8S", "DispEndp", disngrtexB2.Text);
                RegistryCon.SetRegData("DisNGL8S", "SeDiStar", disngrtexB3.Text);
                RegistryCon.SetRegData("DisNGL8S", "SeDiEndp", disngrtexB4.Text);
                RegistryCon.SetRegData("DisNGL8S", "SeVoStar", disngrtexB9.Text);
                RegistryCon.SetRegData("DisNGL8S", "SeVoEndp", disngrtexB10.Text);
				iding_nflg=0;
			}
            catch (Exception ex)
            {
                MessageBox.Show("指定した値が正しくありません。" + ex.Message);
            }
		}

		/// <summary>
		/// Yes and No both delete the defaults file first, and any error from the delete is
		/// swallowed. No then un-highlights the buttons. Yes writes the current settings as new
		/// defaults through the same index ranges the constructor loads. Cancel changes nothing.
		/// </summary>
		private void disngrdefbut_Click(object sender, System.EventArgs e)
		{
			//・表示条件を記録しますか？
            DialogResult cdr = MessageBox.Show("表示条件を記録しますか？", "", MessageBoxButtons.YesNoCancel);
			if(cdr==DialogResult.No || cdr==DialogResult.Yes)
			{
                try
                {
                    File.Delete(mainWind.MaiGetFilDef(3));
                    if (cdr == DialogResult.No)
                    {
                        disngrdefbut.BackColor = System.Drawing.SystemColors.Control;
                        disndefRdbut.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
                catch { }
			}
			if(cdr==DialogResult.Yes)
			{
				for(int k=0;k<8;k++)
				{
					mainWind.main_SetDefint(k,GetdisngrDat(k));
				}
				for(int k=15;k<26;k++)
				{
					mainWind.main_SetDefint(k,GetdisngrDat(k));
				}
				for(int k=0;k<8;k++)
				{
					mainWind.main_Setdefstr(k,GetdisngrStr(k));
				}
				mainWind.MaidispWritDef(3);
				disngrdefbut.BackColor = Color.LawnGreen;
                disndefRdbut.BackColor = Color.LawnGreen;
			}
		}

		/// <summary>
		/// Loads saved defaults through the same index ranges as the constructor, then calls
		/// DNGDispSet to redraw the controls. Nothing happens unless MaidispReadDef(3) returns 0.
		/// </summary>
		private void disndefRdbut_Click(object sender, System.EventArgs e)
		{
			if(mainWind.MaidispReadDef(3)==0)
			{
				for(int k=0;k<8;k++)
				{
					SetdisngrInt(k,mainWind.main_GetDefint(k));
				}
				for(int k=15;k<26;k++)
				{
					SetdisngrInt(k,mainWind.main_GetDefint(k));
				}
				for(int k=0;k<8;k++)
				{
					SetdisngrStr(k,mainWind.main_Getdefstr(k));
				}
				DNGDispSet();
			}
		}

		/// <summary>
		/// Takes only parsed values in 0 to 3 as the temperature decimal count. Other text leaves
		/// the field unchanged, and parse failures are ignored.
		/// </summary>
		private void disngrtexB5_TextChanged(object sender, System.EventArgs e)
		{
			if(iding_inif == 1)
			{
				try
				{
					int idat=Convert.ToInt32(disngrtexB5.Text);
					if(idat != iding_Nket && idat>=0 && idat <= 3)
					{
						iding_Nket=idat;
					}
				}
				catch{}
			}
		}

		/// <summary>
		/// When focus leaves with an out-of-range number, the message is shown and the box is reset
		/// to the last accepted value.
		/// </summary>
		private void disngrtexB5_Validated(object sender, System.EventArgs e)
		{
			if(iding_inif == 1)
			{
				try
				{
					int idat=Convert.ToInt32(disngrtexB5.Text);
					if(idat < 0 || idat > 3)
					{
						MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
						disngrtexB5.Text =iding_Nket.ToString();
					}
				}
				catch{}
			}
		}

		/// <summary>
		/// Same live update as the temperature count, with the range 0 to 10.
		/// </summary>
		private void disngrtexB11_TextChanged(object sender, System.EventArgs e)
		{
			if(iding_inif == 1)
			{
				try
				{
					int idat=Convert.ToInt32(disngrtexB11.Text);
					if(idat != iding_NVke && idat>=0 && idat <= 10)
					{
						iding_NVke=idat;
					}
				}
				catch{}
			}
		}

		private void disngrtexB11_Validated(object sender, System.EventArgs e)
		{
			if(iding_inif == 1)
			{
				try
				{
					int idat=Convert.ToInt32(disngrtexB11.Text);
					if(idat < 0 || idat > 10)
					{
						MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
						disngrtexB11.Text =iding_NVke.ToString();
					}
				}
				catch{}
			}
		}

		/// <summary>
		/// Converts the start text from the old unit (iding_olds) to a position, reads that record,
		/// and writes the text back in the newly selected unit. iding_olds is updated only after
		/// the rewrite. If parsing fails, both the text and iding_olds stay in the previous unit.
		/// </summary>
		private void disngrcomB1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			long lpoi;
			lpoi=mainWind.DocGetDisPoi(disngrtexB1.Text ,iding_olds,iding_lpoi);
			if(lpoi < -600000)
			{
				return;
			}
			mainWind.FReadd(1, 0,lpoi*mainWind.GetDocm_Hint(3), 1, 0);
			disngrtexB1.Text = mainWind.Doc_TimDob(lpoi,
				mainWind.GetDocm_readdb(0),disngrcomB1.SelectedIndex);

			iding_olds=disngrcomB1.SelectedIndex;
			disngrtexB8.Text = "";
			if (disngrcomB1.SelectedIndex == 5)
			{
				disngrtexB8.Text = mainWind.main_GetStartTime();
			}
		}
		/// <summary>
		/// Paints box indx with its stored colour. The text is white when RegGetColIntInt gives 256
		/// or less, and black otherwise.
		/// </summary>
		private void disngrcolset(int indx)
		{
			chebox[indx].BackColor=RegistryCon.RegGetIntoCol(m_intcol[indx]);
			if (RegistryCon.RegGetColIntInt(m_intcol[indx]) <= 256)
			{
                chebox[indx].ForeColor = Color.White;
			}
			else
			{
                chebox[indx].ForeColor = Color.Black;
			}
		}
		/// <summary>
		/// Returns the colour passed in when the dialog is cancelled, so callers always get a
		/// usable colour.
		/// </summary>
		private Color disngrDlgCSet(Color butcl)
		{
			ColorDialog colorDlg = new ColorDialog();
			colorDlg.Color = butcl;
			if( colorDlg.ShowDialog()== 
				DialogResult.OK )
			{
				butcl=colorDlg.Color;
			}
			colorDlg.Dispose();
			return butcl;
		}
		/// <summary>
		/// Called by the right-click handlers of all nine channel boxes. It stores the chosen
		/// colour back as an integer and repaints the box.
		/// </summary>
		private void dngrchk_MDn(int isel)
		{
			m_intcol[isel]=RegistryCon.RegGetColtoIn(
				disngrDlgCSet(chebox[isel].BackColor));
			disngrcolset(isel);
		}
		private void disngrchkch1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(0);
			}
		}

		private void disngrchkch2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(1);
			}
		}

		private void disngrchkch3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(2);
			}
		}

		private void disngrchkch4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(3);
			}
		}

		private void disngrchkch5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(4);
			}
		}

		private void disngrchkch6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(5);
			}
		}

		private void disngrchkch7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(6);
			}
		}

		private void disngrchkch8_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(7);
			}
		}

		private void disngrchkch9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				dngrchk_MDn(8);
			}
		}

		private void disngrbut1_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Opens the per-channel dialog with mode 1 and this dialog's item number, and
                // disposes it after it closes.
                DispAmpSet dasp = new DispAmpSet(this.mainWind, 1, this.iding_item);
                dasp.DispAmSetI();
                dasp.ShowDialog();
                dasp.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error4003: " + ex.Message);
            }
		}

		/// <summary>
		/// Works only when unit 5 is selected. It reads the record at the position parsed from the
		/// current text, opens the date picker at that record's time, and clamps the picked value
		/// so it is never earlier than the recording start.
		/// </summary>
		private void disngrtexB1_Click(object sender, System.EventArgs e)
		{
			if(disngrcomB1.SelectedIndex == 5)
			{
				long lpoi=mainWind.DocGetDisPoi(disngrtexB1.Text ,5,0);
				// An unreadable text opens the picker at the recording start.
				if(lpoi < -600000) lpoi=0;
				mainWind.FReadd(1, 0,lpoi*mainWind.GetDocm_Hint(3), 1, 0);
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
				TimeDSet tdset=new TimeDSet(datid);
				if(tdset.ShowDialog()==DialogResult.OK)
				{
					datid = tdset.GetTimedsDat();
					if(datid < mainWind.main_GetStartDaTi())
					{
						datid=mainWind.main_GetStartDaTi();
					}
					disngrtexB1.Text = datid.ToString();
				}
				tdset.Dispose();
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container, which owns timer1, only during explicit disposal.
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.disngrchkch9 = new System.Windows.Forms.CheckBox();
            this.disngrchkch4 = new System.Windows.Forms.CheckBox();
            this.disngrchkch8 = new System.Windows.Forms.CheckBox();
            this.disngrchkch6 = new System.Windows.Forms.CheckBox();
            this.disngrchkch5 = new System.Windows.Forms.CheckBox();
            this.disngrchkch7 = new System.Windows.Forms.CheckBox();
            this.disngrchkch3 = new System.Windows.Forms.CheckBox();
            this.disngrchkch2 = new System.Windows.Forms.CheckBox();
            this.disngrchkch1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.disngrchck2 = new System.Windows.Forms.CheckBox();
            this.disngrbut1 = new System.Windows.Forms.Button();
            this.disngrchck1 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.disngrtexB11 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.disngrtexB9 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.disngrtexB10 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.disngrtexB8 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.disngrtexB5 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.disngrcListB2 = new System.Windows.Forms.CheckedListBox();
            this.disngrcomB1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.disngrtexB1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.disngrtexB3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.disngrtexB4 = new System.Windows.Forms.TextBox();
            this.disngrtexB2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.disngrcListB4 = new System.Windows.Forms.CheckedListBox();
            this.label21 = new System.Windows.Forms.Label();
            this.disngrbutCancel = new System.Windows.Forms.Button();
            this.disngrbutOK = new System.Windows.Forms.Button();
            this.disngrdefbut = new System.Windows.Forms.Button();
            this.disndefRdbut = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.disngrchkch9);
            this.groupBox1.Controls.Add(this.disngrchkch4);
            this.groupBox1.Controls.Add(this.disngrchkch8);
            this.groupBox1.Controls.Add(this.disngrchkch6);
            this.groupBox1.Controls.Add(this.disngrchkch5);
            this.groupBox1.Controls.Add(this.disngrchkch7);
            this.groupBox1.Controls.Add(this.disngrchkch3);
            this.groupBox1.Controls.Add(this.disngrchkch2);
            this.groupBox1.Controls.Add(this.disngrchkch1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 106);
            this.groupBox1.TabIndex = 93;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 表示するデータを指定 ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(245, 12);
            this.label4.TabIndex = 63;
            this.label4.Text = "グラフの色は各チャンネルをマウスの右ボタンでクリック";
            // 
            // disngrchkch9
            // 
            this.disngrchkch9.AutoSize = true;
            this.disngrchkch9.Location = new System.Drawing.Point(20, 84);
            this.disngrchkch9.Name = "disngrchkch9";
            this.disngrchkch9.Size = new System.Drawing.Size(106, 16);
            this.disngrchkch9.TabIndex = 62;
            this.disngrchkch9.Text = "平均温度の表示";
            this.disngrchkch9.UseVisualStyleBackColor = true;
            this.disngrchkch9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch9_MouseDown);
            // 
            // disngrchkch4
            // 
            this.disngrchkch4.AutoSize = true;
            this.disngrchkch4.Location = new System.Drawing.Point(314, 40);
            this.disngrchkch4.Name = "disngrchkch4";
            this.disngrchkch4.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch4.TabIndex = 7;
            this.disngrchkch4.Text = "４チャンネル";
            this.disngrchkch4.UseVisualStyleBackColor = true;
            this.disngrchkch4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch4_MouseDown);
            // 
            // disngrchkch8
            // 
            this.disngrchkch8.AutoSize = true;
            this.disngrchkch8.Location = new System.Drawing.Point(314, 62);
            this.disngrchkch8.Name = "disngrchkch8";
            this.disngrchkch8.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch8.TabIndex = 6;
            this.disngrchkch8.Text = "８チャンネル";
            this.disngrchkch8.UseVisualStyleBackColor = true;
            this.disngrchkch8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch8_MouseDown);
            // 
            // disngrchkch6
            // 
            this.disngrchkch6.AutoSize = true;
            this.disngrchkch6.Location = new System.Drawing.Point(118, 62);
            this.disngrchkch6.Name = "disngrchkch6";
            this.disngrchkch6.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch6.TabIndex = 5;
            this.disngrchkch6.Text = "６チャンネル";
            this.disngrchkch6.UseVisualStyleBackColor = true;
            this.disngrchkch6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch6_MouseDown);
            // 
            // disngrchkch5
            // 
            this.disngrchkch5.AutoSize = true;
            this.disngrchkch5.Location = new System.Drawing.Point(20, 62);
            this.disngrchkch5.Name = "disngrchkch5";
            this.disngrchkch5.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch5.TabIndex = 4;
            this.disngrchkch5.Text = "５チャンネル";
            this.disngrchkch5.UseVisualStyleBackColor = true;
            this.disngrchkch5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch5_MouseDown);
            // 
            // disngrchkch7
            // 
            this.disngrchkch7.AutoSize = true;
            this.disngrchkch7.Location = new System.Drawing.Point(216, 62);
            this.disngrchkch7.Name = "disngrchkch7";
            this.disngrchkch7.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch7.TabIndex = 3;
            this.disngrchkch7.Text = "７チャンネル";
            this.disngrchkch7.UseVisualStyleBackColor = true;
            this.disngrchkch7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch7_MouseDown);
            // 
            // disngrchkch3
            // 
            this.disngrchkch3.AutoSize = true;
            this.disngrchkch3.Location = new System.Drawing.Point(216, 40);
            this.disngrchkch3.Name = "disngrchkch3";
            this.disngrchkch3.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch3.TabIndex = 2;
            this.disngrchkch3.Text = "３チャンネル";
            this.disngrchkch3.UseVisualStyleBackColor = true;
            this.disngrchkch3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch3_MouseDown);
            // 
            // disngrchkch2
            // 
            this.disngrchkch2.AutoSize = true;
            this.disngrchkch2.Location = new System.Drawing.Point(118, 40);
            this.disngrchkch2.Name = "disngrchkch2";
            this.disngrchkch2.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch2.TabIndex = 1;
            this.disngrchkch2.Text = "２チャンネル";
            this.disngrchkch2.UseVisualStyleBackColor = true;
            this.disngrchkch2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch2_MouseDown);
            // 
            // disngrchkch1
            // 
            this.disngrchkch1.AutoSize = true;
            this.disngrchkch1.BackColor = System.Drawing.SystemColors.Control;
            this.disngrchkch1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.disngrchkch1.Location = new System.Drawing.Point(20, 40);
            this.disngrchkch1.Name = "disngrchkch1";
            this.disngrchkch1.Size = new System.Drawing.Size(78, 16);
            this.disngrchkch1.TabIndex = 0;
            this.disngrchkch1.Text = "１チャンネル";
            this.disngrchkch1.UseVisualStyleBackColor = false;
            this.disngrchkch1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.disngrchkch1_MouseDown);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.disngrchck2);
            this.groupBox3.Controls.Add(this.disngrbut1);
            this.groupBox3.Controls.Add(this.disngrchck1);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.disngrtexB11);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.disngrtexB9);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.disngrtexB10);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.disngrtexB8);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.disngrtexB5);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.disngrcListB2);
            this.groupBox3.Controls.Add(this.disngrcomB1);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.disngrtexB1);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.disngrtexB3);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.disngrtexB4);
            this.groupBox3.Controls.Add(this.disngrtexB2);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.disngrcListB4);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Location = new System.Drawing.Point(12, 124);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 253);
            this.groupBox3.TabIndex = 99;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " 表示条件 ";
            // 
            // disngrchck2
            // 
            this.disngrchck2.AutoSize = true;
            this.disngrchck2.Location = new System.Drawing.Point(20, 175);
            this.disngrchck2.Name = "disngrchck2";
            this.disngrchck2.Size = new System.Drawing.Size(133, 16);
            this.disngrchck2.TabIndex = 79;
            this.disngrchck2.Text = "数値表示部の幅を広く";
            this.disngrchck2.UseVisualStyleBackColor = true;
            // 
            // disngrbut1
            // 
            this.disngrbut1.Location = new System.Drawing.Point(20, 218);
            this.disngrbut1.Name = "disngrbut1";
            this.disngrbut1.Size = new System.Drawing.Size(158, 23);
            this.disngrbut1.TabIndex = 78;
            this.disngrbut1.Text = "チャンネルごとの表示条件";
            this.disngrbut1.UseVisualStyleBackColor = true;
            this.disngrbut1.Click += new System.EventHandler(this.disngrbut1_Click);
            // 
            // disngrchck1
            // 
            this.disngrchck1.AutoSize = true;
            this.disngrchck1.Location = new System.Drawing.Point(20, 196);
            this.disngrchck1.Name = "disngrchck1";
            this.disngrchck1.Size = new System.Drawing.Size(148, 16);
            this.disngrchck1.TabIndex = 63;
            this.disngrchck1.Text = "各チャンネルを個別に表示";
            this.disngrchck1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(228, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 12);
            this.label5.TabIndex = 60;
            this.label5.Text = "小数点桁数";
            // 
            // disngrtexB11
            // 
            this.disngrtexB11.Location = new System.Drawing.Point(297, 145);
            this.disngrtexB11.Name = "disngrtexB11";
            this.disngrtexB11.Size = new System.Drawing.Size(40, 19);
            this.disngrtexB11.TabIndex = 61;
            this.disngrtexB11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.disngrtexB11.TextChanged += new System.EventHandler(this.disngrtexB11_TextChanged);
            this.disngrtexB11.Validated += new System.EventHandler(this.disngrtexB11_Validated);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(215, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 12);
            this.label6.TabIndex = 59;
            this.label6.Text = "電圧範囲(mV)";
            // 
            // disngrtexB9
            // 
            this.disngrtexB9.Location = new System.Drawing.Point(297, 96);
            this.disngrtexB9.Name = "disngrtexB9";
            this.disngrtexB9.Size = new System.Drawing.Size(96, 19);
            this.disngrtexB9.TabIndex = 57;
            this.disngrtexB9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(272, 126);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 12);
            this.label9.TabIndex = 56;
            this.label9.Text = "～";
            // 
            // disngrtexB10
            // 
            this.disngrtexB10.Location = new System.Drawing.Point(297, 121);
            this.disngrtexB10.Name = "disngrtexB10";
            this.disngrtexB10.Size = new System.Drawing.Size(96, 19);
            this.disngrtexB10.TabIndex = 58;
            this.disngrtexB10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(194, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(143, 12);
            this.label7.TabIndex = 54;
            this.label7.Text = "(データ数で設定)";
            // 
            // disngrtexB8
            // 
            this.disngrtexB8.Location = new System.Drawing.Point(92, 44);
            this.disngrtexB8.Name = "disngrtexB8";
            this.disngrtexB8.ReadOnly = true;
            this.disngrtexB8.Size = new System.Drawing.Size(126, 19);
            this.disngrtexB8.TabIndex = 53;
            this.disngrtexB8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(24, 149);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 12);
            this.label18.TabIndex = 50;
            this.label18.Text = "小数点桁数";
            // 
            // disngrtexB5
            // 
            this.disngrtexB5.Location = new System.Drawing.Point(92, 145);
            this.disngrtexB5.Name = "disngrtexB5";
            this.disngrtexB5.Size = new System.Drawing.Size(40, 19);
            this.disngrtexB5.TabIndex = 52;
            this.disngrtexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.disngrtexB5.TextChanged += new System.EventHandler(this.disngrtexB5_TextChanged);
            this.disngrtexB5.Validated += new System.EventHandler(this.disngrtexB5_Validated);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(333, 180);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 12);
            this.label11.TabIndex = 33;
            this.label11.Text = "マーク表示";
            // 
            // disngrcListB2
            // 
            this.disngrcListB2.Items.AddRange(new object[] {
            "位置",
            "標記",
            "時間"});
            this.disngrcListB2.Location = new System.Drawing.Point(325, 199);
            this.disngrcListB2.Name = "disngrcListB2";
            this.disngrcListB2.Size = new System.Drawing.Size(68, 46);
            this.disngrcListB2.TabIndex = 34;
            // 
            // disngrcomB1
            // 
            this.disngrcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.disngrcomB1.DropDownWidth = 96;
            this.disngrcomB1.Items.AddRange(new object[] {
            "データ数",
            "　　秒数",
            "　　分数",
            "　時間数",
            "　　日数",
            "時刻(年～秒)"});
            this.disngrcomB1.Location = new System.Drawing.Point(297, 20);
            this.disngrcomB1.MaxDropDownItems = 20;
            this.disngrcomB1.Name = "disngrcomB1";
            this.disngrcomB1.Size = new System.Drawing.Size(96, 20);
            this.disngrcomB1.TabIndex = 31;
            this.disngrcomB1.SelectionChangeCommitted += new System.EventHandler(this.disngrcomB1_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(237, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "時間単位";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "表示開始時間";
            // 
            // disngrtexB1
            // 
            this.disngrtexB1.Location = new System.Drawing.Point(92, 21);
            this.disngrtexB1.Name = "disngrtexB1";
            this.disngrtexB1.Size = new System.Drawing.Size(126, 19);
            this.disngrtexB1.TabIndex = 21;
            this.disngrtexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.disngrtexB1.Click += new System.EventHandler(this.disngrtexB1_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 100);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(76, 12);
            this.label16.TabIndex = 48;
            this.label16.Text = "温度範囲(℃)";
            // 
            // disngrtexB3
            // 
            this.disngrtexB3.Location = new System.Drawing.Point(92, 96);
            this.disngrtexB3.Name = "disngrtexB3";
            this.disngrtexB3.Size = new System.Drawing.Size(96, 19);
            this.disngrtexB3.TabIndex = 10;
            this.disngrtexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(68, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "～";
            // 
            // disngrtexB4
            // 
            this.disngrtexB4.Location = new System.Drawing.Point(92, 121);
            this.disngrtexB4.Name = "disngrtexB4";
            this.disngrtexB4.Size = new System.Drawing.Size(96, 19);
            this.disngrtexB4.TabIndex = 12;
            this.disngrtexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // disngrtexB2
            // 
            this.disngrtexB2.Location = new System.Drawing.Point(92, 69);
            this.disngrtexB2.Name = "disngrtexB2";
            this.disngrtexB2.Size = new System.Drawing.Size(96, 19);
            this.disngrtexB2.TabIndex = 26;
            this.disngrtexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "横軸の表示幅";
            // 
            // disngrcListB4
            // 
            this.disngrcListB4.Items.AddRange(new object[] {
            "グリッド",
            "データ名",
            "単　位"});
            this.disngrcListB4.Location = new System.Drawing.Point(228, 199);
            this.disngrcListB4.Name = "disngrcListB4";
            this.disngrcListB4.Size = new System.Drawing.Size(68, 46);
            this.disngrcListB4.TabIndex = 52;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(233, 180);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 12);
            this.label21.TabIndex = 51;
            this.label21.Text = "各種表示";
            // 
            // disngrbutCancel
            // 
            this.disngrbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.disngrbutCancel.Location = new System.Drawing.Point(357, 383);
            this.disngrbutCancel.Name = "disngrbutCancel";
            this.disngrbutCancel.Size = new System.Drawing.Size(75, 23);
            this.disngrbutCancel.TabIndex = 101;
            this.disngrbutCancel.Text = "キャンセル";
            // 
            // disngrbutOK
            // 
            this.disngrbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.disngrbutOK.Location = new System.Drawing.Point(261, 383);
            this.disngrbutOK.Name = "disngrbutOK";
            this.disngrbutOK.Size = new System.Drawing.Size(75, 23);
            this.disngrbutOK.TabIndex = 100;
            this.disngrbutOK.Text = "ＯＫ";
            this.disngrbutOK.Click += new System.EventHandler(this.disngrbutOK_Click);
            // 
            // disngrdefbut
            // 
            this.disngrdefbut.Location = new System.Drawing.Point(12, 384);
            this.disngrdefbut.Name = "disngrdefbut";
            this.disngrdefbut.Size = new System.Drawing.Size(40, 20);
            this.disngrdefbut.TabIndex = 104;
            this.disngrdefbut.Text = "記憶";
            this.disngrdefbut.Click += new System.EventHandler(this.disngrdefbut_Click);
            // 
            // disndefRdbut
            // 
            this.disndefRdbut.Location = new System.Drawing.Point(70, 384);
            this.disndefRdbut.Name = "disndefRdbut";
            this.disndefRdbut.Size = new System.Drawing.Size(40, 20);
            this.disndefRdbut.TabIndex = 294;
            this.disndefRdbut.Text = "呼出";
            this.disndefRdbut.Click += new System.EventHandler(this.disndefRdbut_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // DisNGRSCon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 411);
            this.Controls.Add(this.disndefRdbut);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.disngrbutCancel);
            this.Controls.Add(this.disngrbutOK);
            this.Controls.Add(this.disngrdefbut);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DisNGRSCon";
            this.Text = "　グラフの表示条件";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
