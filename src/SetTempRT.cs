/*
 * Dialog logic for choosing how one channel's sensor resistance maps to temperature. There are
 * four modes, held in ispr_sele: a registered sensor picked through the type, filter and number
 * combos (0), a B-constant formula (1), Steinhart-Hart coefficients (2), or a user-typed
 * resistance table of up to 19 rows at 10℃ steps (3). The constructor turns the caller's ida1/ida2
 * codes and saved registry values into the mode, the two range combos and the text boxes. Handlers
 * keep ispr_sele, the labels and the enabled controls in step through SPRTDispSet2 and
 * TemDispLabel. On OK the values are written to the registry, and the caller reads them back
 * through GetsetprtDat, GetsetprtStr and Getsetprtdou; GetsetprtDat(-1) reports whether they were
 * accepted. The same packed mode/range integer, three coefficient strings and comma-joined table
 * are also stored as a default through the parent window and written to or read from .rtt files.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.IO;

//======================================================================
//	温度表サーミスタ設定
//======================================================================

namespace LT_8NS1
{
	public partial class SetTempRT : System.Windows.Forms.Form
	{
        /// <summary>
        /// Filled only by OK in modes 1 and 2 with the three parsed coefficient fields; element 3
        /// is always set to 0, and Getsetprtdou reads these by index 0..3.
        /// </summary>
        double[] dodnsd = new double[4];	//
        //-------
        TextBox[] textb = new TextBox[19];		//テキトボックスアクセス
        Label[] labelt = new Label[19];			//ラベルアクセス
        LT_8NS1Parent mainWind;
        /// <summary>
        /// ispr_inif is 0 until the constructor finishes, which makes the comB1/comB5/comB2
        /// handlers return early. isprt_nflg is the OK result: 0 when accepted, -1 otherwise.
        /// </summary>
        int ispr_inif, ispr_sele, isprt_ida1, isprt_ida2, isprt_iver, isprt_nflg;
        string ssprt_kogs;
        /// <summary>
        /// Working values shared by the B-constant and Steinhart-Hart paths: the button handlers
        /// fill doBjou/doda1/doda2/dotem, and bjouconv or Steinhconv then read them.
        /// </summary>
        double doBjou, doda1, doda2, doda3, dokijr, dopara, dostex, dotem;

		public SetTempRT(LT_8NS1Parent mainWin, int ida1, int ida2, int ichan, int iver, string stda)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			ispr_inif=0;
			// ispr_inif is already 0 here, so SelectedIndexChanged handlers raised while controls
			// are built or preset do nothing until the end of the constructor.
			InitializeComponent();

			mainWind=mainWin;
			ssprt_kogs="";
			this.Text=this.Text+" "+(ichan+1)+" チャンネル";
			//--- 設定
			SetTempIniSet();
			isprt_ida1=ida1;
			isprt_ida2=ida2;
			isprt_iver=0;
			ispr_sele=0;
			if(iver>=2000){
				isprt_iver=1;
			}
			//---------- ダイアログ表示
			try{
				//----デフォルト表示
				if(mainWind.MaidispReadDef(7)==0){
					// Green on the store/recall buttons marks that a stored default could be read;
					// setprtbut3 clears or sets this colour.
					setprtbut3.BackColor=Color.LawnGreen;
					setprtbut4.BackColor=Color.LawnGreen;
				}
				//---
				if((ida1&0x60C0)==0x6040){
					// Example: ida1=0x6040 masks to 0x6040, giving mode 1; 0x6080 gives mode 2.
					// GetsetprtDat(0) returns these same codes, so values round-trip.
					ispr_sele=1;
				}
				if((ida1&0x60C0)==0x6080){
					ispr_sele=2;
				}
				// Tested last, so a match here overrides either earlier result. 0x6040 fails this
				// test because its top three bits mask to 0x6000.
				if((ida1&0xe000)==0x4000){
					ispr_sele=3;
				}
				comB1ColSet(0);
				SPRTDispSet2();
				//----
				int idax,idd1,idd2;
				// DpSelect holds the value OK saved from GetsetprtDat(2), and defaults to 0. In
				// mode 3 the caller's ida2, packed as (range<<8)+start, is used instead.
				idax=RegistryCon.GetRegData("SetRTL8S","DpSelect",0);
				if(ispr_sele==3){
					idax=ida2;
				}
				idd1=idax & 0xff;
				// Low byte selects the start-temperature item and the next byte the range item.
				// SPCombSet34 replaces out-of-range values with 0.
				SPCombSet34(0,idd1);
				idd2=(idax & 0xff00)>>8;
				SPCombSet34(1,idd2);
				// Setting a SelectedIndex to the value it already has raises no event, so the rows
				// are relabelled explicitly here.
				TemDispLabel();
				//----
				setprttexB1.Text=RegistryCon.GetRegData("SetRTL8S","DpBJyous");
				setprttexB2.Text=RegistryCon.GetRegData("SetRTL8S","DpRefTmp");
				setprttexB3.Text=RegistryCon.GetRegData("SetRTL8S","DpRefReg");
				//----
				if(ispr_sele==3){
					string[] stdas;
					bool bnull=false;
					// In mode 3 the caller's comma-separated table string fills the rows in order,
					// one part per row.
					stdas=stda.Split(',');
					for(idax=0;idax<stdas.Length;idax++){
						if(stdas[idax]==null){bnull=true;break;}
					}
					if(!bnull){
						for(idax=0;idax<stdas.Length;idax++){
							textb[idax].Text=stdas[idax];
						}
					}
				}
				//-----
				ida1=0;
			}
			catch(Exception e){
				MessageBox.Show("Error6201: "+e.Message);
			}
			// From here on, combo handlers respond to user changes.
			ispr_inif=1;
		}

		//------ テキストボックスとラベルの凡例初期化
		private void SetTempIniSet(){
			// Rows 0..3 are always shown, and rows 4..18 follow the range combo; see TemDispLabel.
			textb[0]=setprttexB11;
			textb[1]=setprttexB12;
			textb[2]=setprttexB13;
			textb[3]=setprttexB14;
			textb[4]=setprttexB15;
			textb[5]=setprttexB16;
			textb[6]=setprttexB17;
			textb[7]=setprttexB18;
			textb[8]=setprttexB19;
			textb[9]=setprttexB20;
			textb[10]=setprttexB21;
			textb[11]=setprttexB22;
			textb[12]=setprttexB23;
			textb[13]=setprttexB24;
			textb[14]=setprttexB25;
			textb[15]=setprttexB26;
			textb[16]=setprttexB27;
			textb[17]=setprttexB28;
			textb[18]=setprttexB29;
			//------
			labelt[0]=label11;
			labelt[1]=label12;
			labelt[2]=label13;
			labelt[3]=label14;
			labelt[4]=label15;
			labelt[5]=label16;
			labelt[6]=label17;
			labelt[7]=label18;
			labelt[8]=label19;
			labelt[9]=label20;
			labelt[10]=label21;
			labelt[11]=label22;
			labelt[12]=label23;
			labelt[13]=label24;
			labelt[14]=label25;
			labelt[15]=label26;
			labelt[16]=label27;
			labelt[17]=label28;
			labelt[18]=label29;
		}
		//--------- 絞込みでないときのＩＤを設定
		private int setida2da(){
			int icoun,iinde;
			// Keeps the filter selection below the number of filters for this sensor type, falling
			// back to 0. The result is the filter's offset plus the number-combo index, e.g.
			// offset 10 and index 3 give 13.
			iinde=comb1indn(setprtcomB1.SelectedIndex);
			setprtcomB5.SelectedIndex=(setprtcomB5.SelectedIndex<iinde)?
				setprtcomB5.SelectedIndex:0;
			icoun=comb2cdan(0,setprtcomB5.SelectedIndex,setprtcomB1.SelectedIndex);
			iinde=comb2cdan(1,setprtcomB5.SelectedIndex,setprtcomB1.SelectedIndex);
			setprtcomB2.SelectedIndex=(setprtcomB2.SelectedIndex<iinde)?
				setprtcomB2.SelectedIndex:0;
			return icoun+setprtcomB2.SelectedIndex;
		}
		//---------
		private void setcomb2Item(int i2st,int i2id){
			// Rebuilds the number combo with i2id entries starting at global index i2st, with item
			// text supplied by the parent window.
			setprtcomB2.Items.Clear();
			for(int i=i2st;i<i2st+i2id;i++){
				setprtcomB2.Items.Add(mainWind.setcomb2MItm(
					i,setprtcomB1.SelectedIndex));
			}
		}
		//------
		private void SPCombSet34(int isel,int sind){
			int iinde;
			iinde=0;
			// Limits match the item counts: 36 start temperatures (-80..270℃) and 16 ranges
			// (30..180℃).
			if(isel==0){
				iinde=36;
			}
			else{
				iinde=16;
			}
			sind=(sind<iinde)?sind:0;
			sind=(sind<0)?0:sind;
			if(isel==0){
				setprtcomB3.SelectedIndex=sind;
			}
			else{
				setprtcomB4.SelectedIndex=sind;
			}
		}
		//--------
		public void SetsetprtStr(string std,int indx){
			// Lets the caller preset the three coefficient fields by index 0..2; any other index
			// is ignored.
			if(indx==0){setprttexB1.Text=std;}
			if(indx==1){setprttexB2.Text=std;}
			if(indx==2){setprttexB3.Text=std;}
		}
		//------ 凡例の温度ラベルとテキストボックスを消す
		private void TemDispLabel(){
			try{
				int i;
				for(i=0;i<19;i++){
					labelt[i].Text="";
					textb[i].Text="";
					textb[i].Enabled=false;
				}
				int i0;
				// Example: start index 8 gives i0=0, so rows 0..3 read 0, 10, 20, 30℃. With range
				// index 2, rows 4 and 5 read 40 and 50℃, giving 4+index rows in all (at most 19)
				// and disabling the rest.
				i0=setprtcomB3.SelectedIndex*10-80;
				for(i=0;i<4;i++){
					labelt[i].Text=(i0+i*10).ToString()+"℃";
					textb[i].Enabled=true;
				}
				for(i=0;i<setprtcomB4.SelectedIndex;i++){
					labelt[i+4].Text=(i0+i*10+40).ToString()+"℃";
					textb[i+4].Enabled=true;
				}
			}
			catch(Exception e){
				MessageBox.Show("Error6204: "+e.Message);
			}
		}
		//テキストボックスの値消し
		private void rttexclea(){
			// Clears text only; unlike TemDispLabel it leaves each row's Enabled state as it was.
			for(int i=0;i<19;i++){
				labelt[i].Text="";
				textb[i].Text="";
			}
		}
		//------ 登録センサーのＲ－Ｔ表の温度表示
		private void rtsuchitSet(){
			rttexclea();
			// The first query turns isprt_ida2 into a value that is passed to the next two. Their
			// results act as a start in tens of degrees and as a count, and in1-1 rows are
			// labelled, capped at 19.
			int it=mainWind.rtsuchitdat(setprtcomB1.SelectedIndex,isprt_ida2,0);
			int i0=mainWind.rtsuchitdat(setprtcomB1.SelectedIndex,it,1);
			int in1=mainWind.rtsuchitdat(setprtcomB1.SelectedIndex,it,2);
			// The rows SenserDisp's range covers: start to start+(n-2), in 10℃ steps.
			for(int i=0;i<in1-1 && i<19;i++){
				labelt[i].Text=((i0+i)*10).ToString()+"℃";
			}
		}
		//------ センサー設定のチェック表示の切り替え、ラベル表示設定
		private void SPRTDispSet2(){
			try{
				// Everything is reset first, so each mode below only sets what differs; only mode
				// 3 enables the file buttons and the two range combos.
				setprtbut6.Enabled=false;
				setprtbut7.Enabled=false;
				setprtcomB3.Enabled=false;
				setprtcomB4.Enabled=false;
				setprtbut1.BackColor=System.Drawing.SystemColors.Control;
				setprtbut8.BackColor=System.Drawing.SystemColors.Control;
				label5.Text="";
				label1.Text="";
				label8.Text="";
				label9.Text="";
				// Setting Checked from code does not raise the Click handler, so this does not
				// re-enter setprtcheckB2_Click.
				setprtcheckB2.Checked=false;
				if(ispr_sele==3){
					setprtcheckB2.Checked=true;
					setprtbut6.Enabled=true;
					setprtbut7.Enabled=true;
					setprtcomB3.Enabled=true;
					setprtcomB4.Enabled=true;
				}
				if(ispr_sele==1){
					setprtbut1.BackColor=System.Drawing.Color.DeepSkyBlue;
					label1.Text="Ｂ定数";
					label8.Text="基準温度(℃)";
					label9.Text="基準抵抗(Ω)";
					label5.Text="Ｂ定数を設定";
				}
				if(ispr_sele==2){
					setprtbut8.BackColor=System.Drawing.Color.DeepSkyBlue;
					label1.Text="ａ定数";
					label8.Text="     ｂ定数";
					label9.Text="     ｃ定数";
					label5.Text="Steinhart-Hartを設定";
				}
				if(ispr_sele==0){
					label5.Text="登録済みサーミスタを設定";
				}
			}
			catch(Exception e){
				MessageBox.Show("Error6202: "+e.Message);
			}
		}
		//--------
		public string GetsetprtStr(int indx){
			// Index 0 gives the three coefficient texts joined with commas. Any other index gives
			// the table string taken on the last successful OK with the checkbox set.
			if(indx==0){
				return setprttexB1.Text+","
					+setprttexB2.Text+","
					+setprttexB3.Text;
			}
			else{
				return ssprt_kogs;
			}
		}
		public int GetsetprtDat(int indx){
			// -1 reads the OK flag. 0 gives the sensor code: the type-combo index in mode 0, else
			// a fixed code per mode. 1 gives the registered-sensor id, or (range<<8)+start in mode
			// 3.
			if(indx==(-1)){
				return isprt_nflg;
			}
			if(indx==0){
				isprt_ida1=setprtcomB1.SelectedIndex;
				if(ispr_sele==1){
					isprt_ida1=0x6040;
				}
				if(ispr_sele==2){
					isprt_ida1=0x6080;
				}
				if(ispr_sele==3){
					isprt_ida1=0x4000;
				}
				return isprt_ida1;
			}
			int iseti;
			if(indx==1){
				if(ispr_sele==3){
					iseti=setprtcomB4.SelectedIndex;
					iseti=iseti<<8;
					iseti=iseti+setprtcomB3.SelectedIndex;
					return iseti;
				}
				return isprt_ida2;
			}
			if(indx==2){
				// Packs (mode<<16)|(range<<8)|start; e.g. mode 3, range 2, start 8 gives 0x30208.
				// Readers extract the mode with 0xf0000.
				iseti=ispr_sele<<8;
				iseti=iseti+setprtcomB4.SelectedIndex;
				iseti=iseti<<8;
				iseti=iseti+setprtcomB3.SelectedIndex;
				return iseti;
			}
			return 0;
		}
		//------------
		public double Getsetprtdou(int indx){
			// Index must be 0..3, or the array access throws.
			return dodnsd[indx];
		}
		//============ 【設定】 ボタン
		private void setprtbutOK_Click(object sender, System.EventArgs e)
		{
			//【設定】ボタンを押したときの処理
			isprt_nflg=(-1);
			// The flag starts at -1 here, so a parse exception or a rejected table leaves it at
			// -1; the button's DialogResult still closes the form.
			try{
				// The texts and packed selection are saved before any parsing, so unparsable text
				// is also kept for the next opening.
				RegistryCon.SetRegData("SetRTL8S","DpBJyous",setprttexB1.Text);
				RegistryCon.SetRegData("SetRTL8S","DpRefTmp",setprttexB2.Text);
				RegistryCon.SetRegData("SetRTL8S","DpRefReg",setprttexB3.Text);
				RegistryCon.SetRegData("SetRTL8S","DpSelect",GetsetprtDat(2));
				if(ispr_sele==1 || ispr_sele==2){
					dodnsd[0]=System.Convert.ToDouble(setprttexB1.Text);
					dodnsd[1]=System.Convert.ToDouble(setprttexB2.Text);
					dodnsd[2]=System.Convert.ToDouble(setprttexB3.Text);
					dodnsd[3]=0;
				}
				if(setprtcheckB2.Checked==true){	//ＲとＴだけでセンサ設定
					// A validated table string is non-empty on success and "" on failure, so the
					// length test decides acceptance.
					ssprt_kogs=SPRTDispGet(1);
					if(ssprt_kogs.Length>=3){
						isprt_nflg=0;
					}
				}
				else{
					isprt_nflg=0;
				}
			}
			catch(Exception f){
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。"
					+f.Message);
			}
		}
		//＜記録条件の登録または更新＞チェックボックスのクリック
		private void setprtcheckB2_Click(object sender, System.EventArgs e)
		{
			//＜記録条件の登録または更新＞チェックボックスのクリック
			ispr_sele=0;
			// The checkbox alone switches between table mode (3) and registered-sensor mode (0).
			if(setprtcheckB2.Checked){ispr_sele=3;}
			SPRTDispSet2();
		}
		//＜センサータイプ＞コンボのアイテム選択
		private void setprtccomB1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//＜センサータイプ＞コンボのアイテム選択
			if(ispr_inif!=1){return;}
			// Choosing another sensor type drops back to registered-sensor mode and clears the
			// table rows.
			ispr_sele=0;
			
			comB1ColSet(1);
			SPRTDispSet2();
			rttexclea();
		}
		//＜絞込み＞コンボのアイテム選択
		private void setprtcomB5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//＜絞込み＞コンボのアイテム選択
			if(ispr_inif!=1){return;}
			int i1m1,ic2m2;
			i1m1=comb2cdan(0,setprtcomB5.SelectedIndex,setprtcomB1.SelectedIndex);
			ic2m2=comb2cdan(1,setprtcomB5.SelectedIndex,setprtcomB1.SelectedIndex);
			// Items.Clear resets the selection to -1, so the following selection of item 0 raises
			// the number combo's handler before isprt_ida2 is recomputed here.
			setcomb2Item(i1m1,ic2m2);
			//----------
			setprtcomB2.SelectedIndex=0;
			isprt_ida2=setida2da();
			ispr_sele=0;
			SPRTDispSet2();
			rttexclea();
		}
		//＜半導体設定#＞コンボのアイテム選択
		private void setprtcomB2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//＜半導体設定#＞コンボのアイテム選択
			if(ispr_inif!=1){return;}
			// The global sensor id is the filter's offset plus the position inside that filter.
			isprt_ida2=comb2cdan(0,setprtcomB5.SelectedIndex,setprtcomB1.SelectedIndex);
			isprt_ida2=isprt_ida2+setprtcomB2.SelectedIndex;
			ispr_sele=0;
			SPRTDispSet2();
			rtsuchitSet();
		}
		//＜温度＞コンボのアイテム選択
		private void setprtcomB3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//＜温度＞コンボのアイテム選択
			TemDispLabel();
		}
		//＜温度範囲＞コンボのアイテム選択
		private void setprtcomB4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//＜温度範囲＞コンボのアイテム選択
			TemDispLabel();
		}
		//--------
		private string bjouconv(double doaddt){	//Ｂ定数の変換
			try{
				// Computes R = R0·exp(B·(1/T − 1/T0)) in kelvin. Example: B=3435, T0=25℃ (298.15
				// K), R0=10000 Ω and T=0℃ give exp(1.0544)·10000 ≈ 28703 Ω.
				dokijr=(1/(dotem+doaddt)-1/doda1)*doBjou;
				dopara=Math.Exp(dokijr)*doda2;
				return string.Format("{0:F3}",dopara);
			}
			catch{}
			return "";
		}
		//【Ｂ定数】 にチェック
		private void setprtbut1_Click(object sender, System.EventArgs e)
		{
			//【Ｂ定数】 にチェック
			try{
				ispr_sele=1;
				SPRTDispSet2();
				// The mode switches even when the fields are too short; in that case no rows are
				// computed. The length minimums are 2, 1 and 3 characters.
				if(setprttexB1.Text.Length>1
					&& setprttexB2.Text.Length>0
					&& setprttexB3.Text.Length>2){
					
					doBjou=System.Convert.ToDouble(setprttexB1.Text);
					// The reference temperature is entered in ℃ and moved to kelvin here.
					doda1=System.Convert.ToDouble(setprttexB2.Text)+273.15;
					doda2=System.Convert.ToDouble(setprttexB3.Text);
					// Start temperature in kelvin from the start combo (index 8 gives 273.15). The
					// rows below use offsets 0, 10, 20, 30, then 40 upward, matching
					// TemDispLabel's layout.
					dotem=setprtcomB3.SelectedIndex*10-80+273.15;
					for(int i=0;i<4;i++){
						textb[i].Text=bjouconv(10*i);
					}
					for(int i=4;i<19;i++){
						textb[i].Text="";
					}
					for(int i=0;i<setprtcomB4.SelectedIndex;i++){
						textb[i+4].Text=bjouconv(10*i+40);
					}
				}
			}
			catch(Exception f){
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。"
					+f.Message);
			}
		}
		//--------
		private string Steinhconv(double doaddt){	//Steinhart-Hartの変換
			try{
				// Inverts 1/T = a + b·lnR + c·(lnR)³ by the cubic formula: with x=(a−1/T)/c and
				// y=√((b/3c)³+x²/4), lnR = ∛(y−x/2) − ∛(y+x/2). Here doBjou, doda1 and doda2 hold
				// a, b and c.
				dokijr=(doBjou-1/(dotem+doaddt))/doda2;
				dostex=Math.Sqrt(Math.Pow(doda1/(3*doda2),3)+dokijr*dokijr/4);
				doda3=Math.Pow(dostex-dokijr/2,1.0/3)-Math.Pow(dostex+dokijr/2,1.0/3);
				dopara=Math.Exp(doda3);
				return string.Format("{0:F2}",dopara);
			}
			catch{}
			return "";
		}
		//【Steinhart-Hart】 にチェック
		private void setprtbut8_Click(object sender, System.EventArgs e)
		{
			//【Steinhart-Hart】 にチェック
			try{
				ispr_sele=2;
				SPRTDispSet2();
				if(setprttexB1.Text.Length>0
					&& setprttexB2.Text.Length>0
					&& setprttexB3.Text.Length>0){
					
					// The three fields are reused for the a, b and c coefficients; unlike the
					// B-constant path, no kelvin shift is applied to them.
					doBjou=System.Convert.ToDouble(setprttexB1.Text);
					doda1=System.Convert.ToDouble(setprttexB2.Text);
					doda2=System.Convert.ToDouble(setprttexB3.Text);
					dotem=setprtcomB3.SelectedIndex*10-80+273.15;
					for(int i=0;i<4;i++){
						textb[i].Text=Steinhconv(10*i);
					}
					for(int i=4;i<19;i++){
						textb[i].Text="";
					}
					for(int i=0;i<setprtcomB4.SelectedIndex;i++){
						textb[i+4].Text=Steinhconv(10*i+40);
					}
				}
			}
			catch(Exception f){
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。"
					+f.Message);
			}
		}
		//------ テキストボックスの取り出し、１以内はＳＳやＴＴ
		public string SPRTDispGet(int ierc){
			string sstr;
			sstr="";
			int ix,idax;
			int icomx=2140000;
			// Rows read match the rows TemDispLabel enables: 4 plus the range index.
			int icoms=setprtcomB4.SelectedIndex+4;
			try{
				for(ix=0;ix<icoms;ix++){
					if(ierc==1){
						dopara=System.Convert.ToDouble(textb[ix].Text);
						idax=(int)dopara;
						// The integer part of each row must lie in 100..2,000,000. The cast
						// truncates, so 100.9 passes as 100.
						if(idax>2000000 || idax<100){
							MessageBox.Show("抵抗値は２Ｍ～１００Ωにしてください。");
							return "";
						}
						// Rows must strictly fall as temperature rises. The start value sits above
						// the allowed maximum, so row 0 passes this test; for example, 30000
						// followed by 30000 fails.
						if(idax>=icomx){
							MessageBox.Show("温度に対する抵抗値が逆転しています。");
							return "";
						}
						icomx=idax;
					}
					// With ierc 0 the raw texts are joined unchecked, e.g.
					// "30000,20000,12000,8000".
					sstr=sstr+textb[ix].Text;
					if(ix<icoms-1){
						sstr=sstr+",";
					}
				}
			}
			catch{
				MessageBox.Show("テーブルの抵抗値が変換できません。");
				return "";
			}
			return sstr;
		}
		//------------ 記録時の条件でデフォルト指定
		private void setprtbut3_Click(object sender, System.EventArgs e)
		{
			DialogResult dlre;
			dlre=MessageBox.Show("センサーの条件を記憶しますか？","",
				MessageBoxButtons.YesNoCancel);
			// Yes and No both delete the stored default file; No also clears the green mark, and
			// Cancel changes nothing.
			if(dlre==DialogResult.No || dlre==DialogResult.Yes){
				try{	//デフォルトファイルの削除
					File.Delete(mainWind.MaiGetFilDef(7));
					if(dlre==DialogResult.No){
						setprtbut3.BackColor=System.Drawing.SystemColors.Control;
						setprtbut4.BackColor=System.Drawing.SystemColors.Control;
					}
				}
				catch{
				}
			}
			if(dlre==DialogResult.Yes){
				// Stored slots: 0 the type index, 1 the sensor id or range, 2 the packed
				// mode/range, text 0 the coefficients, text 1 the table unvalidated.
				mainWind.main_SetDefint(0,setprtcomB1.SelectedIndex);
				mainWind.main_SetDefint(1,GetsetprtDat(1));
				mainWind.main_SetDefint(2,GetsetprtDat(2));
				mainWind.main_Setdefstr(0,GetsetprtStr(0));
				mainWind.main_Setdefstr(1,SPRTDispGet(0));
				mainWind.MaidispWritDef(7);
				setprtbut3.BackColor=System.Drawing.Color.LawnGreen;
				setprtbut4.BackColor=System.Drawing.Color.LawnGreen;
			}
		}
		//----------- 前回の条件読み込み
		private void setprtbut4_Click(object sender, System.EventArgs e)
		{
			//前回の条件読み込み
			if(mainWind.MaidispReadDef(7)==0){
				// With ispr_inif set, changing the type here runs its handler, which resets the
				// mode to 0; the mode is restored below from the packed value.
				setprtcomB1.SelectedIndex=mainWind.main_GetDefint(0);
				isprt_ida2=mainWind.main_GetDefint(1);
				comB1ColSet(1);
				int iseti=mainWind.main_GetDefint(2);
				// Bits 16..19 hold the mode, as packed by GetsetprtDat(2).
				ispr_sele=(iseti & 0xf0000)>>16;
				SPRTDispSet2();
				int idd1,idd2;
				idd1=iseti & 0xff;
				SPCombSet34(0,idd1);
				idd2=(iseti & 0xff00)>>8;
				SPCombSet34(1,idd2);
				TemDispLabel();
				//----
				string[] stdas;
				stdas=mainWind.main_Getdefstr(0).Split(',');
				// Fewer than three parts leaves the current coefficient texts untouched.
				if(stdas.Length>=3){
					setprttexB1.Text=stdas[0];
					setprttexB2.Text=stdas[1];
					setprttexB3.Text=stdas[2];
				}
				stdas=mainWind.main_Getdefstr(1).Split(',');
				for(int ix=0;ix<stdas.Length;ix++){
					if(stdas[ix]==null){return;}
				}
				if(stdas.Length<3){return;}
				// The table is applied only with at least 3 entries, and at most 19 are copied.
				int imts=(stdas.Length>19)?19:stdas.Length;
				for(int ix=0;ix<imts;ix++){
					textb[ix].Text=stdas[ix];
				}
			}
		}
		//-------------- ファイル読み出し SR
		private void setprtbut6_Click(object sender, System.EventArgs e)
		{
			try{
				int ix,imtx;
				int icount=0;
				int iseti=0;
				string strc;
				string strg;
				// Remembered name and folder default to tempdata.rtt and the parent's memo
				// directory.
				strc=RegistryCon.GetRegData("SetRTL8S","SaveFiNa");
				if(strc.Length<1){
					strc="tempdata.rtt";
				}
				strg=RegistryCon.GetRegData("SetRTL8S","SavDiret");
				if(strg.Length<1){
					strg=mainWind.main_GetMemoDire();
				}
				OpenFileDialog opfiDlg=new OpenFileDialog();
				opfiDlg.InitialDirectory=strg;
				opfiDlg.Filter="RTT files (*.rtt)|*.rtt|All files (*.*)|*.*";
				opfiDlg.FileName=strc;
				if(opfiDlg.ShowDialog()==(DialogResult.OK)){
					FileStream mstrmae=
						new FileStream(opfiDlg.FileName,
							FileMode.Open,
							FileAccess.Read);
					BinaryReader readseq=new BinaryReader(mstrmae);
					// Layout matches setprtbut7: an Int32 packed mode/range, then two
					// length-prefixed strings (coefficients, then table). A short or malformed
					// file is ignored without error.
					if(mstrmae.Length>=4){
						mstrmae.Seek(0,SeekOrigin.Begin);
						try{
							iseti=readseq.ReadInt32();
							strc=readseq.ReadString();
							strg=readseq.ReadString();
						}
						catch{
							strg=null;
						}
						// A table of under 4 characters is treated as invalid, and the loaded
						// values are not applied.
						if(strg!=null && strg.Length>=4){
							icount=1;
						}
					}
					readseq.Close();
					mstrmae.Close();
					if(icount==1){
						// Decoded the same way as the stored default in setprtbut4.
						ispr_sele=(iseti & 0xf0000)>>16;
						SPRTDispSet2();
						ix=iseti & 0xff;
						SPCombSet34(0,ix);
						ix=(iseti & 0xff00)>>8;
						SPCombSet34(1,ix);
						TemDispLabel();
						//----
						string[] stdas;
						stdas=strc.Split(',');
						if(stdas.Length>=3){
							setprttexB1.Text=stdas[0];
							setprttexB2.Text=stdas[1];
							setprttexB3.Text=stdas[2];
						}
						stdas=strg.Split(',');
						bool bnull=false;
						for(ix=0;ix<stdas.Length;ix++){
							if(stdas[ix]==null){bnull=true;break;}
						}
						if(!bnull && stdas.Length>=3){
							imtx=(stdas.Length>19)?19:stdas.Length;
							for(ix=0;ix<imtx;ix++){
								textb[ix].Text=stdas[ix];
							}
							//----------- ファイル名、ディレクトリ保存
							ix=opfiDlg.FileName.LastIndexOf(Path.DirectorySeparatorChar);
							// The name and folder are remembered only after a table was actually
							// loaded.
							strc=opfiDlg.FileName.Remove(0,ix+1);
							RegistryCon.SetRegData("SetRTL8S","SaveFiNa",strc);
							strg=opfiDlg.FileName.Remove(ix,opfiDlg.FileName.Length-ix);
							RegistryCon.SetRegData("SetRTL8S","SavDiret",strg);
						}
					}
				}
				opfiDlg.Dispose();
			}
			catch(Exception f){
				MessageBox.Show("Error6206: "+f.Message);
			}
		}
		//------------------- SR 名前を付けて保存
		private void setprtbut7_Click(object sender, System.EventArgs e)
		{
			try{
				int icount=0;
				int ix;
				string strd="";
				string strf;
				strf=RegistryCon.GetRegData("SetRTL8S","SaveFiNa");
				SaveFileDialog svfiDlg=new SaveFileDialog();
				strd=RegistryCon.GetRegData("SetRTL8S","SavDiret");
				if(strd.Length<1){
					strd=mainWind.main_GetMemoDire();
				}
				svfiDlg.InitialDirectory=strd;
				svfiDlg.Filter="RTT files (*.rtt)|*.rtt|All files (*.*)|*.*";
				svfiDlg.FileName=strf;
				// Overwriting is confirmed by the Yes/No prompt below instead of the dialog's own.
				svfiDlg.OverwritePrompt=false;
				if(svfiDlg.ShowDialog()==(DialogResult.OK)){
					bool bover=true;
					if(File.Exists(svfiDlg.FileName)){
						DialogResult dlr=MessageBox.Show("既存ファイルに上書きしますか？","",
							MessageBoxButtons.YesNo);
						if(dlr==DialogResult.No){
							bover=false;
						}
					}
					if(bover){
						icount=1;
						ix=svfiDlg.FileName.LastIndexOf(Path.DirectorySeparatorChar);
						strf=svfiDlg.FileName.Remove(0,ix+1);
						RegistryCon.SetRegData("SetRTL8S","SaveFiNa",strf);
						strd=svfiDlg.FileName.Remove(ix,svfiDlg.FileName.Length-ix);
						RegistryCon.SetRegData("SetRTL8S","SavDiret",strd);
						strf=svfiDlg.FileName;
					}
				}
				svfiDlg.Dispose();
				if(icount==1){
					// FileMode.Create truncates an existing file first, so a shorter save leaves
					// no old trailing bytes.
					System.IO.FileStream pks=new System.IO.FileStream(strf,System.IO.FileMode.Create,System.IO.FileAccess.Write);
					pks.Close();
					//
					FileStream mstrmae=
						new FileStream(
						strf,
						FileMode.Open,
						FileAccess.Write);
					//
					BinaryWriter writeseq=new BinaryWriter(mstrmae);
					//
					mstrmae.Seek(0,SeekOrigin.Begin);
					// The table is written unvalidated, and the mode bits let a later load restore
					// the mode.
					writeseq.Write(GetsetprtDat(2));
					writeseq.Write(GetsetprtStr(0));
					writeseq.Write(SPRTDispGet(0));
					writeseq.Close();
					mstrmae.Close();
				}
			}
			catch(Exception f){
				MessageBox.Show("Error6207: "+f.Message);
			}
		}
		//---------- センサータイプにあわせて絞込みの箇所数を返す
		private int comb1indn(int icob1){
			// Number of filter entries per type-combo index 0..13, used to bound the filter
			// selection; any other index throws.
			int[] icobm1={1,1,6,5,2,3,9,1,3,12,8,18,14,0};
			return icobm1[icob1];
		}
		//---------- 絞込みのコンボのIDを返す
		//戻り値　絞込み内での＃リストIDにするためのオフセット
		//isis 0:オフセット　1:項目数　ind:絞込みコンボの先頭からのインデックス
		//icob1:＃表示コンボで選択されたＩＤ
		private int comb2cdan(int isis,int ind,int icob1){
			// Each type index 0..12 has a pair of arrays indexed by filter position: isis 0
			// returns the start offset and any other value the item count. Example: type 2, filter
			// 2 gives offset 10 and count 19, so the number combo lists ids 10..28.
			int[] pp1cmz={0,0};
			int[] pp1crz={4,0};
			//---
			int[] pp2cmz={0,0};
			int[] pp2crz={6,0};
			//---
			int[] pp5cmz={0,2,10,29,44,59,0};	//半導体タイプコンボの先頭位置で絞り込む
			int[] pp5crz={2,8,19,15,15,7,0};
			int[] star1={0,19,43,62,71,0};		//絞込み、#幅、startの始まり
			int[] pp5cmd={19,24,19,9,8,0};
			//---
			int[] pp7cmz={0,11,0};
			int[] pp7czi={11,1,0};
			//---
			int[] pp8cmz={0,6,35,0};
			int[] pp8crz={6,29,23,0};			//
			//---
			int[] pp9cmz={0,9,14,34,51,56,84,91,93,0};	//絞込み、同じ＃幅
			int[] pp9star={9,5,20,17,5,28,7,2,3,0};		//絞込みの項目数
			//---
			int[] ppacmz={0,0};
			int[] ppacrz={6,0};
			//---
			int[] pprmz={0,3,8,0};
			int[] pprm={3,5,6,0};				//
			//---
			int[] pp5cmzd={0,10,27,29,38,49,58,61,68,72,79,96,0};//絞込みにない＃幅
			int[] pp5crzd={10,17,2,9,11,9,3,7,4,7,17,5,0};		//絞込みにない＃項目数
			//---
			int[] ppacmzd={0,12,22,30,35,44,50,87,0};	//絞込みにない＃幅
			int[] ppacrzd={12,10,8,5,9,6,37,29,0};		//絞込みにない項目数
			//---
			int[] errmd={0,7,20,32,46,58,78,83,86,96,106,115,125,136,145,160,170,177,0};
			int[] errmw={7,13,12,14,12,20,5,3,10,10,9,10,11,9,15,10,7,9,0};
			//---
			int[] fdrmd={0,6,7,29,33,44,51,54,61,67,72,81,94,109,0};
			int[] fdrmw={6,1,22,4,11,7,3,7,6,5,9,13,15,4,0};
			//----
			if(icob1==0){
				if(isis==0){
					return pp1cmz[ind];
				}
				else{
					return pp1crz[ind];
				}
			}
			if(icob1==1){
				if(isis==0){
					return pp2cmz[ind];
				}
				else{
					return pp2crz[ind];
				}
			}
			if(icob1==2){
				if(isis==0){
					return pp5cmz[ind];
				}
				else{
					return pp5crz[ind];
				}
			}
			if(icob1==3){
				if(isis==0){
					return star1[ind];
				}
				else{
					return pp5cmd[ind];
				}
			}
			if(icob1==4){
				if(isis==0){
					return pp7cmz[ind];
				}
				else{
					return pp7czi[ind];
				}
			}
			if(icob1==5){
				if(isis==0){
					return pp8cmz[ind];
				}
				else{
					return pp8crz[ind];
				}
			}
			if(icob1==6){
				if(isis==0){
					return pp9cmz[ind];
				}
				else{
					return pp9star[ind];
				}
			}
			if(icob1==7){
				if(isis==0){
					return ppacmz[ind];
				}
				else{
					return ppacrz[ind];
				}
			}
			if(icob1==8){
				if(isis==0){
					return pprmz[ind];
				}
				else{
					return pprm[ind];
				}
			}
			if(icob1==9){
				if(isis==0){
					return pp5cmzd[ind];
				}
				else{
					return pp5crzd[ind];
				}
			}
			if(icob1==10){
				if(isis==0){
					return ppacmzd[ind];
				}
				else{
					return ppacrzd[ind];
				}
			}
			if(icob1==11){
				if(isis==0){
					return errmd[ind];
				}
				else{
					return errmw[ind];
				}
			}
			if(icob1==12){
				if(isis==0){
					return fdrmd[ind];
				}
				else{
					return fdrmw[ind];
				}
			}
			// Type indexes outside 0..12 give 0 for both offset and count.
			return 0;
		}
	}
}
