/*
 * Windows Forms dialog that edits the numeric-display settings: start position and its time unit,
 * total digits, temperature and voltage decimals, printed lines per page, a channel bit mask and
 * two show flags. The constructor unpacks the parent window's stored integers through
 * SetdisnumInt, then DINDispSet copies the fields into the controls and enables the text box
 * handlers. From then on, typed values flow back into the fields. On OK the fields are checked,
 * packed by GetdisnumDat and written to the registry, and idisn_nflg tells the caller whether that
 * succeeded. Defaults can be saved to and reloaded from the parent, and a unit change rewrites the
 * start text through the parent's position routines.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace LT_8NS1
{
	/// <summary>
	/// disnumscon の概要の説明です。
	/// </summary>
	public class DisNumSCon : System.Windows.Forms.Form
	{
		//親クラスのクラスを定義
		private LT_8NS1Parent mainWind ;
		/// <summary>
		/// Date and time of the start record. It is overwritten in the constructor's else branch
		/// and again when the time picker is used, where it is the picker's opening value.
		/// </summary>
		private System.DateTime datid ;
		private string sdisn_Fnam ;

		/// <summary>
		/// Result flag read through GetdisnumDat(-1). The OK handler sets it to -1 and changes it
		/// to 0 only after every check and registry write succeeds.
		/// </summary>
		private int idisn_nflg 		;
		private int idisn_Tket ;	//表示桁数
		private int idisn_Nket ;	//温度の小数点以下 の桁数
		private int idisn_NVke ;	//電圧の小数点以下 の桁数
		private int idisn_chch ;	//０～８　：表示チャンネル
		private int idisn_Fonu ;	//０・１・２　：表示フォントの大小
		private int idisn_inif ;	//初期表示まで
		private int idisn_olds ;	//解除前の 単位
		/// <summary>
		/// idisn_prt1 and idisn_prt2 are only stored and returned, through indices 6 and 7.
		/// </summary>
		private int idisn_prt1 ;
		private int idisn_prt2 ;
		private int idisn_LipP ;	//印刷の　１ページの行数
		/// <summary>
		/// Device kind from the parent. Value 10 limits the dialog to two channels, values 1, 4 and
		/// 10 disable the voltage decimals box, and value 3 disables the temperature decimals box.
		/// </summary>
		private int idisn_kisu ;
		/// <summary>
		/// Position passed to the constructor; it is the base DocGetDisPoi works from on OK and on
		/// a unit change.
		/// </summary>
		private long idisn_lpoi ;
		/// 
		/// 必要なデザイナ変数。
		/// 
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds all nine channel checkboxes so that an array index equals its bit in idisn_chch;
		/// index 8 is the average checkbox. It is filled in the constructor after
		/// InitializeComponent creates the controls.
		/// </summary>
		private System.Windows.Forms.CheckBox[] chebox = new System.Windows.Forms.CheckBox[9];
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox disnumtexB4;
		private System.Windows.Forms.ComboBox disnumcomB3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox disnumtexB5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox disnumtexB2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox disnumtexB3;
		private System.Windows.Forms.CheckBox disnumchek1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox disnumchkch4;
		private System.Windows.Forms.CheckBox disnumchkch8;
		private System.Windows.Forms.CheckBox disnumchkch6;
		private System.Windows.Forms.CheckBox disnumchkch5;
		private System.Windows.Forms.CheckBox disnumchkch7;
		private System.Windows.Forms.CheckBox disnumchkch3;
		private System.Windows.Forms.CheckBox disnumchkch2;
		private System.Windows.Forms.CheckBox disnumchkch1;
		private System.Windows.Forms.Button disnumbutCancel;
		private System.Windows.Forms.Button disnumbutOK;
		private System.Windows.Forms.Button disnumdefbut;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox disnumtexB7;
		private System.Windows.Forms.TextBox disnumtexB6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox disnumchkch9;
		private System.Windows.Forms.Button dnumdefRdbut;
		private System.Windows.Forms.CheckBox disnumchek2;

		//###
		//###
		public DisNumSCon(LT_8NS1Parent mainWin,int iifg,long lpoi)
		//	モジュールレベル情報を初期化．
		{
			// Keeps TextChanged handlers from acting while InitializeComponent and the first fill
			// run.
			idisn_inif = 0;

			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			mainWind = mainWin ;
			datid = mainWind.main_GetStartDaTi() ;
			idisn_kisu = mainWind.GetKisHlong(0) ;
			idisn_lpoi = lpoi; 
			chebox[0] = disnumchkch1;
			chebox[1] = disnumchkch2;
			chebox[2] = disnumchkch3;
			chebox[3] = disnumchkch4;
			chebox[4] = disnumchkch5;
			chebox[5] = disnumchkch6;
			chebox[6] = disnumchkch7;
			chebox[7] = disnumchkch8;
			chebox[8] = disnumchkch9;
			// Kind 10 disables channels 3–8 (indices 2–7). The average checkbox at index 8 is
			// enabled or disabled later by DINDispSet.
			if( idisn_kisu == 10 )
			{
				for( int i=2;i<8;i++)
				{
					chebox[i].Enabled = false;
				}
			}
			if( iifg == 0 ) 
			{
				try
				{
					// Loads settings 0–7 in order. Index 0 sets the combo box selection, so this
					// must come after InitializeComponent.
					for(int ii=0;ii<8;ii++)
					{
						this.SetdisnumInt(ii,mainWind.GetDoc_Dint(ii)) ;
					}
					sdisn_Fnam = mainWind.GetDoc_Dstr(0) ;
					disnumtexB5.Text = mainWind.GetDoc_Dstr(2);
					DINDispSet() ;
				}
				catch(System.Exception exp)
				{
					MessageBox.Show("Error4601: " + exp.Message);
				}
			}
			else
			{
				// With iifg nonzero no settings are loaded and DINDispSet is not called, so
				// handlers stay inactive; only datid is read from the record at lpoi.
				mainWind.FReadd(1,0,lpoi*mainWind.GetDocm_Hint(3),1,0) ;
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0)) ;
			}
		}
		//###
		//###
		public void SetdisnumStr(int indx,string stt)
		{
			// A null string becomes empty so the text box never receives null. Indices other than
			// 0 and 2 are ignored.
			if(stt == null )
			{
				stt = "" ;
			}
			if( indx == 0) sdisn_Fnam = stt ;
			if( indx == 2) disnumtexB5.Text = stt ;
		}
		//###
		//###
		public void SetdisnumInt(int indx,int idat)
		{

			int itt ;
			if( indx == 0)
			{
				// Packed setting: the low 4 bits hold the time-unit index and bits 8–15 hold lines
				// per printed page. An index above 5 falls back to 0, and a line count outside
				// 10–150 falls back to 50. Example: 0x3205 gives unit 5 and 50 lines.
				itt = (idat & 0x0f)  ; //bit0~bit3
				itt = itt >5 ? 0 : itt ;
				// idisn_olds remembers the unit the start text is written in, so a later unit
				// change can convert from it.
				idisn_olds = disnumcomB3.SelectedIndex  = itt ;
				itt  = (idat & 0xff00) >> 8 ; 
				if(itt<10 || itt>150)
				{
					itt = 50;
				}
				idisn_LipP = itt;
				return ;
			}
			if( indx == 1) 
			{
				idisn_Tket = idat ;
				// A digit count outside 3–30 is replaced with 8, not clamped.
				if( idisn_Tket < 3 || idisn_Tket>30 ) idisn_Tket = 8 ;
				return ;
			}
			if( indx == 2)
			{
				// Low byte is temperature decimals, capped at 3; next byte is voltage decimals,
				// and a value over 10 resets to 3 rather than being capped.
				itt = idat & 0xff;
				idisn_Nket = itt > 3  ? 3 : itt ;
				// Shift binds tighter than &, so this is (idat >> 8) & 0xff. Example: 0x0502 gives
				// 2 temperature decimals and 5 voltage decimals.
				itt = idat >> 8  & 0xff;
				idisn_NVke = itt > 10 ? 3 : itt ;
				return;
			}
			if( indx ==3 ) 
			{
				// Bit 0 drives the show-data-count box and bit 1 drives the show-time box; both
				// are cleared first so a 0 value unchecks them.
				disnumchek1.Checked = false;
				disnumchek2.Checked = false;
				if((idat&0b01) !=  0 ) disnumchek1.Checked = true;
				if((idat&0b10) !=  0 ) disnumchek2.Checked = true;
				return ;
			}
			if( indx ==4 ) 
			{	
				idisn_chch = idat ;
				// For kind 10 only channel bits 0–1 and the average bit 8 survive, matching the
				// checkboxes disabled in the constructor.
				if( idisn_kisu == 10 ) idisn_chch &= (0b11 | 0b100000000 );
				return ;
			}
			if( indx ==5) 
			{
				// Stored without range checks.
				idisn_Fonu = idat ;
				return ;
			}
			if( indx ==6) 
			{
				idisn_prt1 = idat ;
				return ;
			}
			if( indx ==7) 
			{
				idisn_prt2 = idat ;
				return ;
			}
		}
		//DINDispSet	DISplay set
		public void DINDispSet()
		{
			int jj ;
			try
			{
				// Number of channel checkboxes that may be shown as checked: 8, or 2 for kind 10.
				int knum = 8 ;
				int ittt = 1 ;
				if( idisn_kisu == 10 ) knum = 2 ;
				disnumtexB4.Text = "";
				// The read-only box shows the recording start time only for unit index 5, the
				// time-of-day unit.
				if(disnumcomB3.SelectedIndex == 5)
				{
					disnumtexB4.Text = mainWind.main_GetStartTime();
				}

				// A return of 0 from MaidispReadDef(1) turns both defaults buttons green.
				if( mainWind.MaidispReadDef(1) == 0)
				{
					disnumdefbut.BackColor = System.Drawing.Color.LawnGreen ;
					dnumdefRdbut.BackColor = System.Drawing.Color.LawnGreen ;		
				}
				else
				{
					disnumdefbut.BackColor = System.Drawing.SystemColors.Control;
					dnumdefRdbut.BackColor = System.Drawing.SystemColors.Control;
				}

				disnumtexB2.Text = idisn_Tket.ToString() ;
				disnumtexB3.Text = idisn_Nket.ToString() ;
				disnumtexB6.Text = idisn_LipP.ToString() ;

				disnumtexB7.Text = idisn_NVke.ToString() ;
				// These boxes are disabled but never re-enabled here. A disabled box also skips
				// its range check on OK.
				if( idisn_kisu == 1  || idisn_kisu == 4 || idisn_kisu == 10) disnumtexB7.Enabled = false ;
				if( idisn_kisu == 3) disnumtexB3.Enabled = false ;
				for(jj=0;jj<8;jj++)
				{
					chebox[jj].Checked = false ;
					// Bits 0–7 map to channels 1–8; bits at or above knum are shown unchecked even
					// if set in idisn_chch.
					if(((idisn_chch&ittt) != 0)  && ( jj < knum )) chebox[jj].Checked =true ;
					ittt = ittt << 1 ;
				}
				disnumchkch9.Checked = false ;
				// The average checkbox is enabled only when GetTempVolt(8) returns 1.
				if( mainWind.GetTempVolt(8) == 1)
				{
					disnumchkch9.Enabled = true ;
					if((idisn_chch&256) != 0) disnumchkch9.Checked = true ;
				}
				else
				{
					disnumchkch9.Enabled = false ;
					// Clears bit 8 (the average) when the average is unavailable, so it is neither
					// shown nor saved as selected.
					idisn_chch = idisn_chch & 0xeff  ; //平均温度のbitを0
				}
				// Text box handlers act only once this is 1, so filling the boxes above does not
				// feed back into the fields.
				idisn_inif = 1 ;
			}
			catch(System.Exception exp)
			{
				MessageBox.Show("Error4602: " + exp.Message);
			}
		}
		//###
		//###
		public string GetdisnumStr(int indx)
		{
			// Mirror of SetdisnumStr; any other index returns an empty string.
			if( indx == 0)   return sdisn_Fnam ;
			if( indx == 2)   return disnumtexB5.Text  ;
			return "" ;
		}

		public int GetdisnumDat(int indx)
		{
			// -1 returns the OK result flag instead of a setting.
			if( indx == -1 )  return idisn_nflg ;
			int kttt = 0;
			if( indx == 0)
			{
				kttt = disnumcomB3.SelectedIndex;
				// Packs the unit index into the low byte and lines per page into bits 8–15, the
				// same layout SetdisnumInt(0) unpacks. Example: unit 3 with 60 lines gives 3 +
				// (60<<8) = 15363.
				kttt  += idisn_LipP<<8 ; 
				return kttt ;
			}
			if( indx == 1)  return idisn_Tket  ;
			if( indx == 2) 
			{
				kttt = idisn_Nket;
				// Same layout that SetdisnumInt(2) unpacks. Example: 2 temperature decimals and 5
				// voltage decimals give 2 + (5<<8) = 1282.
				kttt  += idisn_NVke<<8 ; 
				return kttt ;
			}
			if( indx == 3) 
			{
				// Rebuilds the two flag bits that SetdisnumInt(3) reads.
				if( disnumchek1.Checked ) kttt |= 0b01 ;
				if( disnumchek2.Checked ) kttt |= 0b10 ;
				return kttt;
			}
			if( indx == 4)  return idisn_chch  ;
			if( indx == 5)  return idisn_Fonu  ;
			if( indx == 6)  return idisn_prt1 ;
			if( indx == 7)  return idisn_prt2 ;
			return 0 ;
		}

		//###
		private void disnumbutOK_Click(object sender, System.EventArgs e)
		{
			// -1 marks the dialog result as rejected until every check passes; callers read it
			// through GetdisnumDat(-1).
			idisn_nflg = -1 ;
			// The OK button's DialogResult is OK, so the form closes after this handler even when
			// a check returns early. The caller must therefore rely on the flag, not on the dialog
			// result.
			try
			{
				// Resolves the start text in the selected unit relative to idisn_lpoi. Only the
				// error range of the result is used here.
				long lpoi = mainWind.DocGetDisPoi(disnumtexB5.Text,disnumcomB3.SelectedIndex,idisn_lpoi);
				// Results below -600000 mean the start text could not be resolved in the chosen
				// unit. The ToInt64 call throws on non-numeric text, so the catch message shows
				// instead of this one.
				if( lpoi < -600000 )  
				{
					System.Convert.ToInt64(disnumtexB5.Text);
					MessageBox.Show("表示開始時間の書式が違います。") ;
					return ;
				}

				// Decimal checks apply only to enabled boxes, so a disabled box's value may stay
				// outside its range.
				if( disnumtexB3.Enabled )
				{
					if( idisn_Nket < 0 || idisn_Nket>3 )
					{
						MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。" ) ;
						return ;
					}
				}


				if( disnumtexB7.Enabled )
				{
					if( idisn_NVke < 0 || idisn_NVke>10 )
					{
						MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。" ) ;
						return ;
					}
				}
				if( idisn_Tket < 3 || idisn_Tket>30 )
				{
					MessageBox.Show("表示桁数は３～３０にして下さい。" ) ;
					return ;
				}
				// Total digits must leave room for at least two characters beyond the decimals,
				// for both temperature and voltage.
				if( idisn_Tket < idisn_Nket + 2  ||  idisn_Tket < idisn_NVke + 2  )
				{
					MessageBox.Show("表示桁数は小数点桁数より２以上大きくしてください。" ) ;
					return ;
				}
				if(idisn_LipP < 10 || idisn_LipP > 150)
				{
					MessageBox.Show("印刷の行数は１０～１５０にしてください。" ) ;
					return ;
				}

				// Registry values are written only after all checks pass; idisn_nflg becomes 0
				// only if every write succeeds.
				RegistryCon.SetRegData("DisNuL8S","DispSele",GetdisnumDat(0)) ;
				RegistryCon.SetRegData("DisNuL8S","DispKeta",idisn_Tket) ;
				RegistryCon.SetRegData("DisNuL8S","DiapDKet",GetdisnumDat(2)) ;
				RegistryCon.SetRegData("DisNuL8S","DnumTime",GetdisnumDat(3)) ;
				RegistryCon.SetRegData("DisNuL8S","Dispchch",idisn_chch) ;
				RegistryCon.SetRegData("DisNuL8S","PointTim",disnumtexB5.Text) ;

				idisn_nflg = 0 ; 
			}
			catch(System.Exception exp)
			{
				MessageBox.Show("指定した値が正しくありません。" + exp.Message) ;
			}
		}
		//###
		//###
		private void disnumdefbut_Click(object sender, System.EventArgs e)
		{
			// Both Yes and No delete the stored defaults file; Yes then writes a new one, and
			// Cancel does nothing. A failed delete is ignored.
			DialogResult dr = MessageBox.Show( "表示条件を記録しますか？" ,"",  MessageBoxButtons.YesNoCancel);
			if ( dr == DialogResult.No ||  dr == DialogResult.Yes  )
			{
				try{
					System.IO.File.Delete(mainWind.MaiGetFilDef(1));
					// After No the stored defaults are gone, so the buttons lose their green
					// colour.
					if( dr == DialogResult.No )
					{
						disnumdefbut.BackColor = System.Drawing.SystemColors.Control;
						dnumdefRdbut.BackColor = System.Drawing.SystemColors.Control;
					}
				}catch{
				}	
			}
			if ( dr == DialogResult.Yes)
			{
				// Integer settings 0–7 and strings 0–2 are copied to the parent before
				// MaidispWritDef(1) writes them out.
				for(int ii=0;ii<8;ii++)
				{
					mainWind.main_SetDefint(ii,this.GetdisnumDat(ii)) ;
				}
				// Index 1 goes through GetdisnumStr, which returns an empty string for it.
				for(int ii=0;ii<3;ii++)
				{
					mainWind.main_Setdefstr(ii,this.GetdisnumStr(ii)) ;
				}
				mainWind.MaidispWritDef(1);
				disnumdefbut.BackColor = System.Drawing.Color.LawnGreen ;
				dnumdefRdbut.BackColor = System.Drawing.Color.LawnGreen ;
			}
		}
		//###
		//###
		private void dnumdefRdbut_Click(object sender, System.EventArgs e)
		{
			// A return of 0 means stored defaults exist; this is the same test that turns the
			// buttons green in DINDispSet.
			if( mainWind.MaidispReadDef(1) == 0)
			{
				// Reloads through the same setters the constructor uses. Index 0 also resets
				// idisn_olds to the stored unit.
				for(int ii=0;ii<8;ii++)
				{
					SetdisnumInt(ii,mainWind.main_GetDefint(ii)) ;
				}
				SetdisnumStr(0,mainWind.main_Getdefstr(0)) ;
				SetdisnumStr(2,mainWind.main_Getdefstr(2)) ;
				// idisn_inif is already 1 at this point, so the text writes in DINDispSet fire
				// TextChanged. Each handler's inequality test makes those events leave the fields
				// unchanged.
				DINDispSet() ;
			}
		}

		private void disnumtexB2_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB2.Text);
					// Only in-range numbers are taken while typing; an out-of-range or unparsable
					// entry keeps the old field value, and Validated later restores the box text.
					if(iii != idisn_Tket && iii >=3 && iii <=30)
					{
						idisn_Tket = iii ;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// When focus leaves the box with text that is out of range or not a number, this warns and
		/// puts back the last accepted value.
		/// </summary>
		private void disnumtexB2_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB2.Text);
					if(iii <3 || iii >30)
					{
						MessageBox.Show("表示桁数は３～３０にして下さい。") ;
						disnumtexB2.Text = idisn_Tket.ToString() ;
					}
				}
				catch
				{
					MessageBox.Show("表示桁数は３～３０にして下さい。") ;
					disnumtexB2.Text = idisn_Tket.ToString() ;
				}
			}
		}

		private void disnumtexB3_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB3.Text);
					if(iii != idisn_Nket && iii >=0 && iii <=3)
					{
						idisn_Nket = iii ;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Unlike the digit-count box, non-numeric text is left in the box without a warning, while
		/// idisn_Nket keeps its last accepted value.
		/// </summary>
		private void disnumtexB3_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB3.Text);
					if(iii <0 || iii >3)
					{
						MessageBox.Show("小数点以下の桁数は０～３にして下さい。") ;
						disnumtexB3.Text = idisn_Nket.ToString() ;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Same take-while-typing pattern as the other boxes, for lines per page in the range
		/// 10–150.
		/// </summary>
		private void disnumtexB6_TextChanged(object sender, System.EventArgs e)
		{

			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB6.Text);
					if( iii != idisn_LipP && iii >=10 && iii <=150 )
					{
						idisn_LipP = iii ;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// As for the temperature decimals box, a non-numeric entry stays in the box and only an
		/// out-of-range number is reset.
		/// </summary>
		private void disnumtexB6_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB6.Text);
					if(iii <10 || iii >150)
					{
						MessageBox.Show("印刷の行数は１０～１５０にして下さい。") ;
						disnumtexB6.Text = idisn_LipP.ToString() ;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Voltage decimals follow the same pattern with the range 0–10.
		/// </summary>
		private void disnumtexB7_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB7.Text);
					if( iii != idisn_NVke && iii >=0 && iii <=10 )
					{
						idisn_NVke = iii ;
					}
				}
				catch
				{
				}
			}
		}

		private void disnumtexB7_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)	
			{
				try
				{
					int iii = System.Convert.ToInt32(disnumtexB7.Text);
					if(iii <0 || iii >10)
					{
						MessageBox.Show("小数点以下の桁数は０～１０にして下さい。") ;
						disnumtexB7.Text = idisn_NVke.ToString() ;
					}
				}
				catch
				{
				}
			}
		}

		private void disnumcomB3_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			long	lpoi ;
			// Converts the start text using the previous unit (idisn_olds) into a data position,
			// then rewrites it in the new unit. An unresolvable text leaves both the text and
			// idisn_olds unchanged.
			lpoi = mainWind.DocGetDisPoi(disnumtexB5.Text,idisn_olds,idisn_lpoi);
			if( lpoi < -600000 )  return ;
			// Reads the record at the resolved position so Doc_TimDob can format it in the newly
			// selected unit.
			mainWind.FReadd(1,0,lpoi*mainWind.GetDocm_Hint(3),1,0) ;
			disnumtexB5.Text= mainWind.Doc_TimDob(lpoi, mainWind.GetDocm_readdb(0), disnumcomB3.SelectedIndex);
			idisn_olds = disnumcomB3.SelectedIndex;
			disnumtexB4.Text = "";
			if(disnumcomB3.SelectedIndex == 5)
			{
				disnumtexB4.Text = mainWind.main_GetStartTime();
			}
		}

		private void dnumchk_set(int isel)
		{
			// isel runs from 0 to 8 and matches both the chebox index and the bit number in
			// idisn_chch.
			int numt = 1;
			numt <<= isel ;

			// Sets or clears bit isel; XOR with nine ones builds the clear mask. Example: isel 2
			// gives mask 0b111111011.
			if(chebox[isel].Checked ) idisn_chch |= numt ;
			else	idisn_chch &= numt^0b111111111 ;

		}

		private void disnumchkch1_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(0) ;
		}

		private void disnumchkch2_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(1) ;
		}

		private void disnumchkch3_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(2) ;
		}

		private void disnumchkch4_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(3) ;
		}

		private void disnumchkch5_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(4) ;
		}

		private void disnumchkch6_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(5) ;
		}

		private void disnumchkch7_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(6) ;
		}

		private void disnumchkch8_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(7) ;
		}

		private void disnumchkch9_Click(object sender, System.EventArgs e)
		{
			dnumchk_set(8) ;
		}

		private void disnumtexB5_Click(object sender, System.EventArgs e)
		{
			if(disnumcomB3.SelectedIndex == 5)
			{
			

				long	lpoi ;
				// In the time-of-day unit the current text is turned into a position and that
				// record is read, so the picker opens at the time now shown. An unresolvable
				// text opens it at the recording start.
				lpoi = mainWind.DocGetDisPoi(disnumtexB5.Text,5,0);
				if( lpoi < -600000 )  lpoi = 0 ;
				mainWind.FReadd(1,0,lpoi*mainWind.GetDocm_Hint(3),1,0) ;
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0)) ;


				TimeDSet tmdlg = new TimeDSet(datid);
				if(tmdlg.ShowDialog() == DialogResult.OK)
				{
					datid = tmdlg.GetTimedsDat() ;
					// The chosen time is clamped so it is never before the recording start.
					if(datid < mainWind.main_GetStartDaTi()) datid = mainWind.main_GetStartDaTi()  ;
					// The text is written in DateTime's default format for the current culture.
					disnumtexB5.Text = datid.ToString();
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here explicitly.
				tmdlg.Dispose() ;
			}
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base Form then
			// releases its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.disnumchek2 = new System.Windows.Forms.CheckBox();
			this.disnumtexB6 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.disnumtexB7 = new System.Windows.Forms.TextBox();
			this.disnumtexB4 = new System.Windows.Forms.TextBox();
			this.disnumcomB3 = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.disnumtexB5 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.disnumtexB2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.disnumtexB3 = new System.Windows.Forms.TextBox();
			this.disnumchek1 = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.disnumchkch9 = new System.Windows.Forms.CheckBox();
			this.disnumchkch4 = new System.Windows.Forms.CheckBox();
			this.disnumchkch8 = new System.Windows.Forms.CheckBox();
			this.disnumchkch6 = new System.Windows.Forms.CheckBox();
			this.disnumchkch5 = new System.Windows.Forms.CheckBox();
			this.disnumchkch7 = new System.Windows.Forms.CheckBox();
			this.disnumchkch3 = new System.Windows.Forms.CheckBox();
			this.disnumchkch2 = new System.Windows.Forms.CheckBox();
			this.disnumchkch1 = new System.Windows.Forms.CheckBox();
			this.disnumbutCancel = new System.Windows.Forms.Button();
			this.disnumbutOK = new System.Windows.Forms.Button();
			this.disnumdefbut = new System.Windows.Forms.Button();
			this.dnumdefRdbut = new System.Windows.Forms.Button();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.disnumchek2);
			this.groupBox3.Controls.Add(this.disnumtexB6);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.disnumtexB7);
			this.groupBox3.Controls.Add(this.disnumtexB4);
			this.groupBox3.Controls.Add(this.disnumcomB3);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.disnumtexB5);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.disnumtexB2);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.disnumtexB3);
			this.groupBox3.Controls.Add(this.disnumchek1);
			this.groupBox3.Location = new System.Drawing.Point(12, 104);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(409, 164);
			this.groupBox3.TabIndex = 91;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 表示条件 ";
			// 
			// disnumchek2
			// 
			this.disnumchek2.Location = new System.Drawing.Point(23, 136);
			this.disnumchek2.Name = "disnumchek2";
			this.disnumchek2.Size = new System.Drawing.Size(108, 16);
			this.disnumchek2.TabIndex = 101;
			this.disnumchek2.Text = "時間を表示";
			// 
			// disnumtexB6
			// 
			this.disnumtexB6.Location = new System.Drawing.Point(333, 134);
			this.disnumtexB6.Name = "disnumtexB6";
			this.disnumtexB6.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB6.TabIndex = 100;
			this.disnumtexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB6.TextChanged += new System.EventHandler(this.disnumtexB6_TextChanged);
			this.disnumtexB6.Validated += new System.EventHandler(this.disnumtexB6_Validated);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(222, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(105, 12);
			this.label4.TabIndex = 99;
			this.label4.Text = "印刷の行数／ページ";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(194, 106);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(137, 12);
			this.label2.TabIndex = 34;
			this.label2.Text = "電圧の小数点以下の桁数";
			// 
			// disnumtexB7
			// 
			this.disnumtexB7.Location = new System.Drawing.Point(333, 103);
			this.disnumtexB7.Name = "disnumtexB7";
			this.disnumtexB7.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB7.TabIndex = 35;
			this.disnumtexB7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB7.TextChanged += new System.EventHandler(this.disnumtexB7_TextChanged);
			this.disnumtexB7.Validated += new System.EventHandler(this.disnumtexB7_Validated);
			// 
			// disnumtexB4
			// 
			this.disnumtexB4.Location = new System.Drawing.Point(104, 43);
			this.disnumtexB4.Name = "disnumtexB4";
			this.disnumtexB4.ReadOnly = true;
			this.disnumtexB4.Size = new System.Drawing.Size(148, 19);
			this.disnumtexB4.TabIndex = 33;
			this.disnumtexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// disnumcomB3
			// 
			this.disnumcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disnumcomB3.DropDownWidth = 96;
			this.disnumcomB3.Items.AddRange(new object[] {
            "データ数",
            "　　秒数",
            "　　分数",
            "　時間数",
            "　　日数",
            "時刻(年～秒)"});
			this.disnumcomB3.Location = new System.Drawing.Point(272, 42);
			this.disnumcomB3.MaxDropDownItems = 20;
			this.disnumcomB3.Name = "disnumcomB3";
			this.disnumcomB3.Size = new System.Drawing.Size(96, 20);
			this.disnumcomB3.TabIndex = 31;
			this.disnumcomB3.SelectionChangeCommitted += new System.EventHandler(this.disnumcomB3_SelectionChangeCommitted);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(293, 23);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 30;
			this.label8.Text = "時間単位";
			// 
			// disnumtexB5
			// 
			this.disnumtexB5.Location = new System.Drawing.Point(104, 18);
			this.disnumtexB5.Name = "disnumtexB5";
			this.disnumtexB5.Size = new System.Drawing.Size(148, 19);
			this.disnumtexB5.TabIndex = 26;
			this.disnumtexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB5.Click += new System.EventHandler(this.disnumtexB5_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(40, 81);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 12);
			this.label9.TabIndex = 24;
			this.label9.Text = "表示桁数";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 12);
			this.label1.TabIndex = 20;
			this.label1.Text = "表示開始時間";
			// 
			// disnumtexB2
			// 
			this.disnumtexB2.Location = new System.Drawing.Point(104, 77);
			this.disnumtexB2.Name = "disnumtexB2";
			this.disnumtexB2.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB2.TabIndex = 10;
			this.disnumtexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB2.TextChanged += new System.EventHandler(this.disnumtexB2_TextChanged);
			this.disnumtexB2.Validated += new System.EventHandler(this.disnumtexB2_Validated);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(194, 82);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(135, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = "温度の小数点以下の桁数";
			// 
			// disnumtexB3
			// 
			this.disnumtexB3.Location = new System.Drawing.Point(333, 78);
			this.disnumtexB3.Name = "disnumtexB3";
			this.disnumtexB3.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB3.TabIndex = 12;
			this.disnumtexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB3.TextChanged += new System.EventHandler(this.disnumtexB3_TextChanged);
			this.disnumtexB3.Validated += new System.EventHandler(this.disnumtexB3_Validated);
			// 
			// disnumchek1
			// 
			this.disnumchek1.Location = new System.Drawing.Point(23, 112);
			this.disnumchek1.Name = "disnumchek1";
			this.disnumchek1.Size = new System.Drawing.Size(108, 16);
			this.disnumchek1.TabIndex = 0;
			this.disnumchek1.Text = "データ数を表示";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.disnumchkch9);
			this.groupBox1.Controls.Add(this.disnumchkch4);
			this.groupBox1.Controls.Add(this.disnumchkch8);
			this.groupBox1.Controls.Add(this.disnumchkch6);
			this.groupBox1.Controls.Add(this.disnumchkch5);
			this.groupBox1.Controls.Add(this.disnumchkch7);
			this.groupBox1.Controls.Add(this.disnumchkch3);
			this.groupBox1.Controls.Add(this.disnumchkch2);
			this.groupBox1.Controls.Add(this.disnumchkch1);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(409, 86);
			this.groupBox1.TabIndex = 92;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 表示するデータを指定 ";
			// 
			// disnumchkch9
			// 
			this.disnumchkch9.AutoSize = true;
			this.disnumchkch9.Location = new System.Drawing.Point(26, 64);
			this.disnumchkch9.Name = "disnumchkch9";
			this.disnumchkch9.Size = new System.Drawing.Size(106, 16);
			this.disnumchkch9.TabIndex = 63;
			this.disnumchkch9.Text = "平均温度の表示";
			this.disnumchkch9.UseVisualStyleBackColor = true;
			this.disnumchkch9.Click += new System.EventHandler(this.disnumchkch9_Click);
			// 
			// disnumchkch4
			// 
			this.disnumchkch4.AutoSize = true;
			this.disnumchkch4.Location = new System.Drawing.Point(290, 20);
			this.disnumchkch4.Name = "disnumchkch4";
			this.disnumchkch4.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch4.TabIndex = 7;
			this.disnumchkch4.Text = "４チャンネル";
			this.disnumchkch4.UseVisualStyleBackColor = true;
			this.disnumchkch4.Click += new System.EventHandler(this.disnumchkch4_Click);
			// 
			// disnumchkch8
			// 
			this.disnumchkch8.AutoSize = true;
			this.disnumchkch8.Location = new System.Drawing.Point(290, 42);
			this.disnumchkch8.Name = "disnumchkch8";
			this.disnumchkch8.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch8.TabIndex = 6;
			this.disnumchkch8.Text = "８チャンネル";
			this.disnumchkch8.UseVisualStyleBackColor = true;
			this.disnumchkch8.Click += new System.EventHandler(this.disnumchkch8_Click);
			// 
			// disnumchkch6
			// 
			this.disnumchkch6.AutoSize = true;
			this.disnumchkch6.Location = new System.Drawing.Point(114, 42);
			this.disnumchkch6.Name = "disnumchkch6";
			this.disnumchkch6.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch6.TabIndex = 5;
			this.disnumchkch6.Text = "６チャンネル";
			this.disnumchkch6.UseVisualStyleBackColor = true;
			this.disnumchkch6.Click += new System.EventHandler(this.disnumchkch6_Click);
			// 
			// disnumchkch5
			// 
			this.disnumchkch5.AutoSize = true;
			this.disnumchkch5.Location = new System.Drawing.Point(26, 42);
			this.disnumchkch5.Name = "disnumchkch5";
			this.disnumchkch5.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch5.TabIndex = 4;
			this.disnumchkch5.Text = "５チャンネル";
			this.disnumchkch5.UseVisualStyleBackColor = true;
			this.disnumchkch5.Click += new System.EventHandler(this.disnumchkch5_Click);
			// 
			// disnumchkch7
			// 
			this.disnumchkch7.AutoSize = true;
			this.disnumchkch7.Location = new System.Drawing.Point(202, 42);
			this.disnumchkch7.Name = "disnumchkch7";
			this.disnumchkch7.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch7.TabIndex = 3;
			this.disnumchkch7.Text = "７チャンネル";
			this.disnumchkch7.UseVisualStyleBackColor = true;
			this.disnumchkch7.Click += new System.EventHandler(this.disnumchkch7_Click);
			// 
			// disnumchkch3
			// 
			this.disnumchkch3.AutoSize = true;
			this.disnumchkch3.Location = new System.Drawing.Point(202, 20);
			this.disnumchkch3.Name = "disnumchkch3";
			this.disnumchkch3.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch3.TabIndex = 2;
			this.disnumchkch3.Text = "３チャンネル";
			this.disnumchkch3.UseVisualStyleBackColor = true;
			this.disnumchkch3.Click += new System.EventHandler(this.disnumchkch3_Click);
			// 
			// disnumchkch2
			// 
			this.disnumchkch2.AutoSize = true;
			this.disnumchkch2.Location = new System.Drawing.Point(114, 20);
			this.disnumchkch2.Name = "disnumchkch2";
			this.disnumchkch2.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch2.TabIndex = 1;
			this.disnumchkch2.Text = "２チャンネル";
			this.disnumchkch2.UseVisualStyleBackColor = true;
			this.disnumchkch2.Click += new System.EventHandler(this.disnumchkch2_Click);
			// 
			// disnumchkch1
			// 
			this.disnumchkch1.AutoSize = true;
			this.disnumchkch1.Location = new System.Drawing.Point(26, 20);
			this.disnumchkch1.Name = "disnumchkch1";
			this.disnumchkch1.Size = new System.Drawing.Size(78, 16);
			this.disnumchkch1.TabIndex = 0;
			this.disnumchkch1.Text = "１チャンネル";
			this.disnumchkch1.UseVisualStyleBackColor = true;
			this.disnumchkch1.Click += new System.EventHandler(this.disnumchkch1_Click);
			// 
			// disnumbutCancel
			// 
			this.disnumbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.disnumbutCancel.Location = new System.Drawing.Point(346, 274);
			this.disnumbutCancel.Name = "disnumbutCancel";
			this.disnumbutCancel.Size = new System.Drawing.Size(75, 23);
			this.disnumbutCancel.TabIndex = 97;
			this.disnumbutCancel.Text = "キャンセル";
			// 
			// disnumbutOK
			// 
			this.disnumbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.disnumbutOK.Location = new System.Drawing.Point(250, 274);
			this.disnumbutOK.Name = "disnumbutOK";
			this.disnumbutOK.Size = new System.Drawing.Size(75, 23);
			this.disnumbutOK.TabIndex = 96;
			this.disnumbutOK.Text = "ＯＫ";
			this.disnumbutOK.Click += new System.EventHandler(this.disnumbutOK_Click);
			// 
			// disnumdefbut
			// 
			this.disnumdefbut.Location = new System.Drawing.Point(12, 275);
			this.disnumdefbut.Name = "disnumdefbut";
			this.disnumdefbut.Size = new System.Drawing.Size(40, 20);
			this.disnumdefbut.TabIndex = 98;
			this.disnumdefbut.Text = "記憶";
			this.disnumdefbut.Click += new System.EventHandler(this.disnumdefbut_Click);
			// 
			// dnumdefRdbut
			// 
			this.dnumdefRdbut.Location = new System.Drawing.Point(68, 275);
			this.dnumdefRdbut.Name = "dnumdefRdbut";
			this.dnumdefRdbut.Size = new System.Drawing.Size(40, 20);
			this.dnumdefRdbut.TabIndex = 294;
			this.dnumdefRdbut.Text = "呼出";
			this.dnumdefRdbut.Click += new System.EventHandler(this.dnumdefRdbut_Click);
			// 
			// DisNumSCon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 302);
			this.Controls.Add(this.dnumdefRdbut);
			this.Controls.Add(this.disnumbutCancel);
			this.Controls.Add(this.disnumbutOK);
			this.Controls.Add(this.disnumdefbut);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DisNumSCon";
			this.Text = "　数値表示の条件";
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
