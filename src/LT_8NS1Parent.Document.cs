/*
 * Runs the temperature-sensor calibration of the connected LT-200S over an FTDI USB link, exports
 * recorded document data to a tab- or comma-separated text file, and supplies the file, lookup and
 * accessor helpers the rest of the form uses. Calibration starts in the menu handler, which
 * queries the device and shows the settings dialog; it then either sends an enable or disable
 * command, or starts timer1, whose ticks gather readings into m_wridbf and finally send a 54-byte
 * result packet. Text export runs in a chain: textconvert shows the dialog, DocConvText builds the
 * channel list in doc_arrayl6 and sets main_sffg[120] to 1, and textconvert pumps messages until
 * DocConvTextSub moves that flag to 0 or -1. The methods share docdis_int and docdis_stri as
 * scratch settings, the read and write buffers m_readbf and m_wridbf, and the main_sffg flag
 * array; slot 120 marks a running calibration or export.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using FTD2XX_NET;

namespace LT_8NS1
{
	public partial class LT_8NS1Parent : System.Windows.Forms.Form
	{
		#region ＬＴ－２００Ｓ
		//温度センサー校正
		private void ltctemproofMenuI_Click(object sender, System.EventArgs e)
		{
			try {
			int Chka0=0;
			int MTy=0;
			disprooffg=1;
			int ii;
			// ltC3r is cleared so that model bytes left from an earlier exchange cannot pass the
			// model check below.
			for(ii=0;ii<128;ii++){ltC3r[ii]=0;}
			// Starting at -1 means a failed first write is reported by the ii!=0 test below as a
			// failed exchange.
			ii=-1;
			if(!EGCommOpen(10)){
				MessageBox.Show("ＬＴ－２００Ｓを接続してください。");
				return;
			}
			SetCommand(0);
			ma_BytesW=0;
			ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
			if(ftStatus==FTDI.FT_STATUS.FT_OK){
				ii=GetLTCommand(0);
				// A result of 2 or more from GetLTCommand triggers one resend after 200 ms, and
				// the second result replaces ii.
				if(ii>=2){//２回目送信
					DelayMSec(200);
					ma_BytesW=0;
					ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
					if(ftStatus==FTDI.FT_STATUS.FT_OK){
						MessageBox.Show("再設定:"+ii);
						ii=GetLTCommand(100);
					}
				}
			}
			// The link is closed before the reply is examined; later steps reopen it through
			// SetLTRealCab or the timer.
			EGCommClose(0,0);
			// This reply pattern is tested before ii, so the device's "measuring" answer wins over
			// the generic connection message.
			if(ltC3s[2]==8 && ltC3s[4]==165){
				MessageBox.Show("計測中で接続できません。");return;
			}
			if(ii!=0){//送受信失敗
				MessageBox.Show("ＬＴ－２００Ｓを接続してください。");
				return;}
			if(ii==0){//送受信成功
				// The model code is the low six bits of the value at reply offset 86; only codes 1
				// and 2 continue.
				MTy=TByteuiInt(ltC3r,86)&0x03f;
				if(MTy<1 || MTy >2){	//Ｌｔ－２００Ｓではないとき
					MessageBox.Show("接続している機種では校正できません。");return;}
				//Ｌｔ－２００Ｓ
				{
					datsIni1Sub(MTy,ltC3r);
					DispProgre2 dprf= new DispProgre2(this, MTy, ltC3r[18]);
					// MaidispReadDef returns 0 when the remembered file for dialog 9 was read, so
					// the dialog is seeded from defdis_*; otherwise it is seeded from the
					// registry.
					int Disocofg=MaidispReadDef(9);//設定読み込み
					if(Disocofg==0){
						for(ii=0;ii<3;ii++){
							dprf.SetdisprfInt(ii,defdis_int[ii]);}
						for(ii=0;ii<2;ii++){
							dprf.SetdisprfStr(ii,defdis_stri[ii]);}
					}else{
						for(ii=0;ii<3;ii++){
							dprf.SetdisprfInt(ii,RegistryCon.RegGetDisPrf(ii));}
						for(ii=0;ii<2;ii++){
							dprf.SetdisprfStr(ii,RegistryCon.RegGetDiPrfSt(ii));}
					}
					dprf.DisProfSet(Disocofg);
					if(dprf.ShowDialog()==DialogResult.OK){
						// GetdisprfDat(-1) gives the chosen action: 0 confirms and copies three
						// numbers and two strings into docdis_*, and n>0 becomes Chka0=n+1, so 1
						// becomes 2 (enable) and 2 becomes 3 (disable).
						int DOKnum=dprf.GetdisprfDat(-1);
						if(DOKnum==0){//確認
							for(ii=0;ii<3;ii++){//設定保存
								docdis_int[ii]=dprf.GetdisprfDat(ii);}
							for(ii=0;ii<2;ii++){//設定保存
								docdis_stri[ii]=dprf.GetdisprfStr(ii);}
							Chka0=1;
						}
						if(DOKnum>0){Chka0=DOKnum+1;}//消去、有効、無効
					}//そのまま終了
					dprf.Dispose();
				}
				// Every outcome except a confirmed start ends here; only 2 and 3 send a command,
				// and which message appears depends on main_sffg[117].
				if(Chka0!=1){//終了
					if(Chka0==2){SetLTRealCab(4,0x53);}
					if(Chka0==3){SetLTRealCab(4,0x54);}
					filMnSubSet();//メニュー設定
					EGCommClose(0,0);
					if(main_sffg[117]==1){//正常処理
						if(Chka0==2){MessageBox.Show("既存の校正データを有効にしました。");}
						if(Chka0==3){MessageBox.Show("既存の校正データを無効にしました。");}
					}else{
						MessageBox.Show("設定できません。");
					}
					return;
				}
				if(Chka0==1){//温度センサー校
					filMenuSet(2);
					// main_sffg[120]=1 marks calibration as busy, which blocks the text-export
					// entry points until the timer clears it.
					main_sffg[120]=1;
					// The stop window is created once and reused on later runs, with its label,
					// flag and button reset.
					if(DiStopB==null){
						DiStopB=new DispStopB(this);
						DiStopB.Show();DiStopB.Setdisisel(1);
						DiStopB.SetDesktopLocation(25,25);
					}else{
						DiStopB.disstobLab("");
						DiStopB.Resetdisstbfg();
						DiStopB.Setdisisel(1);
						DiStopB.Visible=true;
						DiStopB.disstobBEnb(true);
					}
					DiStopB.SetProgBVis(false);
					DiStopB.disstobBCol(SystemColors.Control);
					// docdis_int[0] selects the mode: 0 is one-point, anything else is two-point,
					// which needs a low and then a high button press.
					if(docdis_int[0]==0){
						DiStopB.disstobTit("温度校正　１点");
						DiStopB.disstobBut("校 正");
					}else{
						DiStopB.disstobTit("温度校正　２点");
						DiStopB.disstobBut("低 温");
						MessageBox.Show("低温状態が安定してから”低温”ボタンを押してください。");
					}
					// docdis_int[6] is the stage, [7] counts samples in the current stage, [8]
					// counts ticks since the last good read, and [9] sets the timeout base.
					docdis_int[6]=0;docdis_int[7]=0;docdis_int[8]=0;	//調整段階
					docdis_int[9]=5;	//５秒溜め
					//校正データ消去
					for(ii=0;ii<=30;ii++){
						// Slots 10-17 collect low sums and 20-27 high sums per channel; 19 and 29
						// later hold their averages and 9 holds the live average.
						m_wridbf[ii]=0.0;}//0基準,10-17低,20-27高
					//低温送信;
					SetLTRealCab(3,0x52);
					timer1.Enabled=true;
				}
			}
			}catch(Exception EX){
				MessageBox.Show("Error1016: "+EX.Message);
			}
		}
		//温度センサー校正処理
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			int ii;
			// The counter is reset only after a successful read, so with [9]=5, thirty ticks in a
			// row without data stop calibration without sending any result.
			docdis_int[8]++;
			if(docdis_int[8]>=(docdis_int[9]+25)){//タイムアウト
				timer1.Enabled = false;
				DiStopB.Visible=false;
				main_sffg[120]=0;
				filMnSubSet();
				EGCommClose(0,0);
				return;
			}
			// Each button press advances the stage: 0 to 1 starts the low (or single) collection,
			// and 2 to 3 starts the high collection.
			if(DiStopB.GetdisstbDat()==1){//校正開始
				DiStopB.Resetdisstbfg();
				DiStopB.disstobBEnb(false);
				docdis_int[6]++;	//１点１、２点２
				docdis_int[7]=0;
				if(docdis_int[6]==1 || docdis_int[6]==3){
				DiStopB.disstobBut("校正中");}
			}
			// Colours show the stage (pink for high, blue for low); they turn green once a read
			// succeeds in any active stage.
			if(docdis_int[6]>=2){
			DiStopB.disstobBCol(Color.DeepPink);
			}else if(docdis_int[6]==1){
				DiStopB.disstobBCol(Color.SteelBlue);
			}
			//データの処理
			if(RealkoDatasav() < 0){//データ取得失敗
				return;
			}
			if(docdis_int[6]>0){
			DiStopB.disstobBCol(Color.LawnGreen);
			}
			docdis_int[8]=0;
			//選択ｃｈの平均値
			int ichkd=1;int isuD=0;
			m_wridbf[9]=0;
			for(ii=0;ii<8;ii++){//平均温度を調べる
				if((docdis_int[1] & ichkd) != 0){
					m_wridbf[9]+=m_doubbf[ii];
					isuD++;
				}
				ichkd <<=1;
			}
			double ddat=m_wridbf[9] / isuD;
			DiStopB.disstobLab("基準温度: "+string.Format("{0:F3}",ddat)+"℃");
			// Stages 1 and 3 add every channel's reading to the low or high sum slots; after ten
			// samples the stage advances to 2 or 4.
			if(docdis_int[6]==1 || docdis_int[6]==3) {
				isuD=10;
				if(docdis_int[6]==3) {isuD=20;}//校正、低１０−１７、高２０−２７
				for(ii=0;ii<8;ii++){//データを加算
					m_wridbf[isuD+ii]+=m_doubbf[ii];
				}
				docdis_int[7]++;
				if(docdis_int[7]>=10){//校正、低１０−１７、高２０−２７
					// In two-point mode, finishing stage 1 re-enables the button as "high", and
					// the next press moves to stage 3.
					if(docdis_int[0]==1 && docdis_int[6]==1){
						DiStopB.disstobBut("高 温");
						DiStopB.disstobBEnb(true);
					}
					docdis_int[6]++;
				}
			}
			// One-point mode finishes at stage 2 and two-point mode at stage 4.
			if(docdis_int[6]>3 || (docdis_int[0]==0 && docdis_int[6]>1)){	//校正時は４，その以下
				//校正終了
				timer1.Enabled = false;
				DelayMSec(100);
				// Command 0xab is sent before the result is computed, and the busy flag is
				// cleared.
				SetLTRealCab(4,0xab);
				main_sffg[120]=0;
				filMnSubSet();
				//平均値の和
				for(ii=10;ii<28;ii++){
					m_wridbf[ii]/=10;
				}
				ichkd =1;isuD=0;
				for(ii=0;ii<8;ii++){
					if((docdis_int[1] & ichkd) != 0){
						// The low and high references are the mean of the per-channel means over
						// the channels selected in docdis_int[1].
						m_wridbf[19]+=m_wridbf[10+ii];
						m_wridbf[29]+=m_wridbf[20+ii];
						isuD++;
					}
					ichkd <<=1;
				}
				m_wridbf[19]/=isuD;	//10〜17の和,低
				m_wridbf[29]/=isuD;	//20〜27の和,高
				// Values are stored in thousandths: 25.0374 becomes (int)(25037.4+0.5)=25037.
				docdis_int[58]=(int)(m_wridbf[19]*1000.0+0.5);	//平均低
				docdis_int[68]=(int)(m_wridbf[29]*1000.0+0.5);	//平均高
				//温度
				try{
					// The reference temperatures come from the dialog strings; if a string fails
					// to parse, the remaining slots keep their earlier contents.
					ddat=Convert.ToDouble(docdis_stri[0]);
					docdis_int[59]=(int)(ddat*1000.0+0.5);
					docdis_int[69]=0;
					if(docdis_int[0]==1){
						ddat=Convert.ToDouble(docdis_stri[1]);
						docdis_int[69]=(int)(ddat*1000.0+0.5);
					}
				}catch{
				}
				ichkd =1;isuD=0;
				for(ii=0;ii<8;ii++){
					docdis_int[50+ii]=0;
					docdis_int[60+ii]=0;
					// Offsets are computed only for temperature channels set in the docdis_int[2]
					// mask; for example, reference 25.000 minus channel mean 24.650 gives 350.
					if(GetTempVolt(ii)==1 && (docdis_int[2] & ichkd) != 0){	//温度チャンネル指定
						m_wridbf[10+ii]=m_wridbf[19]-m_wridbf[10+ii];
						docdis_int[50+ii]=(int)(m_wridbf[10+ii]*1000.0+0.5);
						// Any offset beyond ±10000 thousandths (±10 °C) is counted, and one such
						// offset stops the packet from being sent.
						if(docdis_int[50+ii]>10000 || docdis_int[50+ii]<-10000){isuD++;}
						if(docdis_int[0]==1){//高温
							m_wridbf[20+ii]=m_wridbf[29]-m_wridbf[20+ii];
							docdis_int[60+ii]=(int)(m_wridbf[20+ii]*1000.0+0.5);
							if(docdis_int[60+ii]>10000 || docdis_int[60+ii]<-10000){isuD++;}
						}
					}
					ichkd <<=1;
				}
				// The success flag is cleared here and set again only after the device
				// acknowledges with 0xa3 in reply byte 4.
				main_sffg[117]=0;	//タイムアウト、メニューは校正不可
				if(isuD>0){
					MessageBox.Show("校正による値が±１０℃を超え補正できません。");
				}else{//保存
					// The offsets leave four bytes for each LongtoC3t value and two for each
					// InttoC3t value: low offsets at 20-34, high offsets at 36-50, and a checksum
					// at 52, for 54 bytes.
					SetCommand(7);
					ltC3t[2]=0x36;
					ltC3t[6]=0x55;//個人識別
					ltC3t[7]=(byte)docdis_int[0];//１点２点
					LongtoC3t(docdis_int[58],8);//平均値低
					LongtoC3t(docdis_int[68],12);//平均値高
					InttoC3t(docdis_int[59],16);//基準温度１
					InttoC3t(docdis_int[69],18);//２
					for(ii=0;ii<8;ii++){
						InttoC3t(docdis_int[50+ii],20+ii*2);//低
						InttoC3t(docdis_int[60+ii],36+ii*2);//高
					}
					ichkd=0;
					// The checksum is the integer sum of bytes 0 to 51, written as the last two
					// bytes.
					for(ii=0;ii<52;ii++){
						ichkd+=ltC3t[ii];
					}
					InttoC3t(ichkd,52);//整合
					DelayMSec(500);
					GetUSNDataOut();
					ma_BytesW=0;
					ftStatus = myFtdiDevice.Write(ltC3t, 54, ref ma_BytesW);
					if(ftStatus==FTDI.FT_STATUS.FT_OK && GetLTCommand(7)==0 && ltC3s[4]==0xa3){
						main_sffg[117]=1;//終了時
					}
				}
				//ＳＴＯＰボタン削除
				DiStopB.Visible=false;
				EGCommClose(0,0);
				if(main_sffg[117]==1){
					MessageBox.Show("温度センサーの校正が終了しました。");
				}
			}
		}
		#endregion

		#region 共通1
		//Ｔｅｘｔ変換
		private void dapTextConvMenuI_Click(object sender, System.EventArgs e)
		{
			// Export is refused while main_sffg[120] is nonzero, which means calibration or
			// another export is running.
			if(main_sffg[120]==0){
				textconvert();
			}
		}
		private void toolB1TextCBut_Click(object sender, System.EventArgs e)
		{
			// This is the same guard as the menu entry, for the toolbar button.
			if(main_sffg[120]==0){
				textconvert();
			}
		}
		private void textconvert()
		{
			try {
			ConvertText DOCTXT= new ConvertText(this, 0);
			int ii;
			int Chatg=0;
			// A return of 0 means remembered file values are in defdis_*; otherwise the registry
			// supplies the defaults.
			int Discov=MaidispReadDef(0);//設定読み込み
			if(Discov==0){
				for(ii=0;ii<3;ii++){
					DOCTXT.SetcovtxtInt(ii,defdis_int[ii]);
					DOCTXT.SetcovtxtStr(ii,defdis_stri[ii]);
				}
			}else{
				for(ii=0;ii<3;ii++){
					DOCTXT.SetcovtxtInt(ii,RegistryCon.RegGetCovTxt(ii,0));
					DOCTXT.SetcovtxtStr(ii,RegistryCon.RegGetCvTxtSt(ii,0));
				}
			}
			DOCTXT.ConvTxtSet(Discov);
			if(DOCTXT.ShowDialog()==DialogResult.OK){
				int DOKnum=DOCTXT.GetcovtxtDat(-1);
				if(DOKnum==0){//ＯＫいいえではok
					for(ii=0;ii<3;ii++){//設定保存
						// After confirmation, docdis_int[0] holds the packed format flags, [1] the
						// decimal places and [2] the channel mask; the strings hold the range
						// start, range end and output path.
						docdis_int[ii]=DOCTXT.GetcovtxtDat(ii);
						docdis_stri[ii]=DOCTXT.GetcovtxtStr(ii);
					}
					Chatg=1;
				}
			}//そのまま終了
			DOCTXT.Dispose();
			if(Chatg==1){//テキスト変換開始
				main_setSetFlg(1);
				DocConvText();
				// The loop ends when DocConvTextSub sets the flag to 0 or -1; if DocConvText finds
				// no channels, the flag is still 0 and the loop exits at once.
				while(main_sffg[120]==1){Application.DoEvents();}
				Doc_progresVfals();
				main_sffg[120]=0;
				// The view flags are reset to 0 and every MDI child is redrawn.
				main_setEndSet(0,true,0);
			}
			}catch(Exception EX){
				MessageBox.Show("Error1017: "+EX.Message);
			}
		}
		//Ｔｅｘｔ変換開始
		private void DocConvText()
		{
			try {
			int ii;
			//チャンネル指定
			int Chkdis=1;
			// doc_arrayl6 holds pairs (channel 1-9, temperature flag); bit 8 of the mask adds
			// channel 9, the average, without checking for an input.
			doc_arrayl6.Clear();
			for(ii=0;ii<9;ii++){
				if((docdis_int[2] & Chkdis) != 0){
					if(ii==8 || Docum_long[101+ii]!=0){
						doc_arrayl6.Add(ii+1);//チャンネル
						doc_arrayl6.Add(GetTempVolt(ii));//温度電圧指定
					}
				}
				Chkdis<<=1;
			}
			if(doc_arrayl6.Count<1){//対象がない
				MessageBox.Show("指定のデータは存在しません。");
				main_setEndSet(0,false,0);
				return;
			}
			//変換処理
			Doc_progressDs(0);
			// Setting the flag to 1 is what holds textconvert in its wait loop.
			main_sffg[120]=1;
			ProgForm.DisProstrsta(0);
			}catch(Exception EX){
				MessageBox.Show("Error1018: "+EX.Message);
			}
		}
		//Ｔｅｘｔ変換実行
		public void DocConvTextSub()
		{
			int imo=0;
			// The number of output columns is half the pair count.
			int im0=doc_arrayl6.Count/2;
			try {
			// The high byte of docdis_int[1] gives decimals for voltages and the low byte gives
			// decimals for temperatures; 0x0302 yields "{0:F3}" and "{0:F2}".
			int dec1=(docdis_int[1]&0xff00)>>8;
			string fmt1="{0:F"+dec1.ToString()+"}";
			string fmt2="{0:F"+(docdis_int[1]&0x00ff).ToString()+"}";
			// docdis_int[0] bits 0-3 hold the time unit, 4-7 the separator, 8-11 the stamp type,
			// and bit 12 requests a header line.
			int Setdl=(docdis_int[0]&0xf0)>>4;//区切り（0:タブ，1:カンマ）
			int Setds=(docdis_int[0]&0x0f00)>>8;//時刻の表示形式
			int iuni=docdis_int[0]&0x0f;//時間の単位
			long Romu;
			long Roml=0;
			// An empty start resolves to point 0 and an empty end to the last point; the end is
			// clamped to the point count.
			long km0=DocGetDisPoi(docdis_stri[0],iuni,0);
			Romu=Docum_long[0];
			long km1=DocGetDisPoi(docdis_stri[1],iuni,Romu-1);
			if(km1>=Romu){km1=Romu-1;}
			// When both ends resolve to 0, the whole recording is exported instead of a single
			// point.
			if(km0==0 && km1==0){km1=Romu-1;}//１行ダブる
			double dmxmi=0;//最大、最小、平均の処理
			//ファイルの用意
			using(FileStream fs = new System.IO.FileStream(docdis_stri[2], FileMode.Create,FileAccess.Write))
			using(StreamWriter sw = new StreamWriter(fs)){
			string ssttr="";
			if((docdis_int[0] & 0x1000)==0x1000){
				ssttr=GetTxAddTx(Setds,Setdl);//スタンプ設定
				for(int jj=0;jj<im0;jj++){//１行目Ｃｈａ
					int ich=(int)doc_arrayl6[jj*2];
					if(ich==9){ssttr+="Average";
					}else{
					ssttr+=ich+"ch";}
					if(jj<im0-1){ssttr+=GetCsvTabS(Setdl);}
				}
				sw.Write(ssttr+"\r\n");
			}
			// Every 20 points the abort flag is checked and progress is shown; with range 0-999,
			// point 500 shows 500*100/1000 = 50%.
			for(Romu=km0;Romu<=km1;Romu++){//データの読み取り
				if(Romu % 20 ==0){//表示
					if(ProgForm.GetProgreAbflg()==1){imo=1;break;}
					int iper=(int)((Romu-km0)*100/(km1-km0+1));
					ssttr=iper.ToString()+"％";
					ProgForm.DisProgrePer(iper);
					ProgForm.DisProgreLab(ssttr);
				}
				ssttr="";
				// Each record is Docum_int[3] doubles; slot 0 holds the time used by the stamp and
				// channel n is at slot n.
				FReadd(1,0,Romu*Docum_int[3],Docum_int[3],0);
				for(int jj=0;jj<im0;jj++){
					dmxmi=main_GetAvDat((int)doc_arrayl6[jj*2],0);
					// Temperature columns go through the Open/Short check, and voltage columns use
					// the plain format.
					if((int)doc_arrayl6[jj*2+1]==1){//温度プローブ
						ssttr+=mainDoTDiOpSh(dmxmi,fmt2);
					}else{
						ssttr+=string.Format(fmt1,dmxmi);
					}
					if(jj<im0-1){ssttr+=GetCsvTabS(Setdl);}
				}
				ssttr+="\r\n";//行データ終了
				Roml++;
				// Roml numbers the written rows from 1 for the "conversion count" stamp.
				sw.Write(DocDaTimeSt(Setdl,Setds,0,Romu,Roml)+ssttr);
			}//データ読み終了
			}
			if(imo==0){main_sffg[120]=0;}
			}catch(Exception EX){
				MessageBox.Show("Error1019: "+EX.Message);
			}
			// An abort leaves -1 and any other ending leaves 0; either value releases
			// textconvert's wait loop.
			if(imo==1){main_sffg[120]=-1;}else{main_sffg[120]=0;}
		}
		#endregion

		#region ヘルプ
		//バージョン情報
		private void hlpVersionMenuI_Click(object sender, System.EventArgs e)
		{
			AboutBox abox = new AboutBox();
			abox.ShowDialog();
		}
		#endregion

		#region パブリック 共通1
		public void main_Setsffg(int indx, int ida)
		{
			main_sffg[indx]=ida;
		}
		public int main_Getsffg(int indx)
		{
			return main_sffg[indx];
		}
		public void SetDocm_Hlong(int indx, long ldat)
		{
			Docum_long[indx]=ldat;
		}
		public void SetDocm_wridb(int indx, double ddat)
		{
			m_wridbf[indx]=ddat;
		}
		public void SetDocm_readdb(int indx, double ddat)
		{
			m_readbf[indx]=ddat;
		}
		public int Getmain_chk1()
		{
			return main_chk1;
		}
		public int GetDocm_Hint(int indx)
		{
			return Docum_int[indx];
		}
		public long GetDocm_Hlong(int indx)
		{
			return Docum_long[indx];
		}
		public string GetFull_FileNa()
		{
			return Docum_savnam;
		}
		public string GetDocm_FileNa()
		{
			// Shows the full path when the title option is checked, otherwise only the part after
			// the last path separator.
			if(graTitlePMenuI.Checked){return Docum_savnam;}
			string STFUL0=Docum_savnam;
			int WTII0=STFUL0.LastIndexOf(Path.DirectorySeparatorChar);
			// Only a separator after position 0 trims the path; otherwise the full name is
			// returned.
			if(WTII0>0){STFUL0=STFUL0.Remove(0,WTII0+1);}
			return STFUL0;
		}
		public double GetDocm_readdb(int indx)
		{
			return m_readbf[indx];
		}
		public void SetDoc_Dint(int indx, int ndat)
		{
			docdis_int[indx]=ndat;
		}
		public void SetDoc_Dlong(int indx, long ldat)
		{
			docdis_long[indx]=ldat;
		}
		public void SetDoc_Dstr(int indx, string sdat)
		{
			// Null is stored as an empty string, so readers of docdis_stri get "" rather than
			// null.
			if(sdat==null){sdat="";}
			docdis_stri[indx]=sdat;
		}
		public double GetDoc_doub(int indx)
		{
			return docdis_dou[indx];
		}
		public int GetDoc_Dint(int indx)
		{
			return docdis_int[indx];
		}
		public long GetDoc_Dlong(int indx)
		{
			return docdis_long[indx];
		}
		public string GetDoc_Dstr(int indx)
		{
			return docdis_stri[indx];
		}
		public double GetDoc_DaSodu(int indx)
		{
			return m_doubbf[indx];
		}
		public int GetDoc_Usbbun()
		{
			return ma_usbbun;
		}
		public int GetDoc_WinMin()
		{
			return ma_WinMin;
		}
		//ArrayList処理
		public long GetDoc_AryLon13(int indx, int isel)
		{
			// Selector 0 reads doc_arrayl0, 1 reads doc_arrayl1, and any other value reads
			// doc_arrayl3; the items must be boxed longs.
			if(isel==0){
				return (long)doc_arrayl0[indx];
			}
			if(isel==1){
			return (long)doc_arrayl1[indx];
			}
			return (long)doc_arrayl3[indx];
		}
		public string GetDoc_AryStr24(int indx, int isel)
		{
			// Selector 2 reads doc_arrayl2 and any other value reads doc_arrayl4.
			if(isel==2){
				return (string)doc_arrayl2[indx];
			}
			return (string)doc_arrayl4[indx];
		}
		public int GetDoc_ArrayC(int isel)
		{
			// Selectors 1-3 name their lists, and any other value, including 0, returns the count
			// of doc_arrayl4.
			if(isel==1){
				return doc_arrayl1.Count;
			}else if(isel==2){
				return doc_arrayl2.Count;
			}else if(isel==3){
				return doc_arrayl3.Count;
			}
			return doc_arrayl4.Count;
		}
		public void SetDoc_AryStr24(int indx, int isel, string stda)
		{
			// Only selectors 2 and 4 act; any other value changes nothing, and the same holds for
			// the remove and insert methods below.
			if(isel==2){
				doc_arrayl2[indx]=stda;
			}
			if(isel==4){
				doc_arrayl4[indx]=stda;
			}
		}
		public void RemDoc_AryLon13(int indx, int isel)
		{
			if(isel==1){
				doc_arrayl1.RemoveAt(indx);
			}
			if(isel==3){
				doc_arrayl3.RemoveAt(indx);
			}
		}
		public void RemDoc_AryStr24(int indx, int isel)
		{
			if(isel==2){
				doc_arrayl2.RemoveAt(indx);
			}
			if(isel==4){
				doc_arrayl4.RemoveAt(indx);
			}
		}
		public void InsDoc_AryLon13(int indx, int isel, long ldat)
		{
			if(isel==1){
				doc_arrayl1.Insert(indx,ldat);
			}
			if(isel==3){
				doc_arrayl3.Insert(indx,ldat);
			}
		}
		public void InsDoc_AryStr24(int indx, int isel, string stda)
		{
			if(isel==2){
				doc_arrayl2.Insert(indx,stda);
			}
			if(isel==4){
				doc_arrayl4.Insert(indx,stda);
			}
		}
		public void ClrDoc_AryLon13All(int isel)
		{
			// Selector 1 clears lists 0-2 and deletes their _tii/_tig/_tim side files; any other
			// value clears lists 3-4 and deletes _mak/_mam.
			if(isel==1){
			doc_arrayl0.Clear();
			doc_arrayl1.Clear();
			doc_arrayl2.Clear();
			//２Ｇファイル削除
			File.Delete(GetFilPTM(0));
			File.Delete(GetFilPTM(1));
			File.Delete(GetFilPTM(2));
			}else{
			doc_arrayl3.Clear();
			doc_arrayl4.Clear();
			File.Delete(GetFilPTM(3));
			File.Delete(GetFilPTM(4));
			}
		}
		public void SetDoc_IniG(int indx)
		{
			int ii;int jj;
			ii=ClientSize.Width;jj=ClientSize.Height;
			int KK=SystemInformation.CaptionHeight;
			// The vertical step wraps once it reaches half the client height; with height 600 and
			// caption 20, indx 16 gives 320 >= 300 and becomes 16-16=0.
			if((KK*indx)>=jj/2){indx-=(jj/2/KK+1);}
			docdis_int[10]=KK*indx;
			docdis_int[12]=ii/2;
			docdis_int[11]=docdis_int[10]*3/2;
			docdis_int[13]=jj/2;
			docdis_int[14]=0;
		}
		#endregion

		#region プライベート 共通3
		//ファイル名の後にタグ付加
		private string GetFilPTM(int isel)
		{
			string WSTRA=Docum_savnam;
			// Each selector adds its own suffix to the document path; selectors outside 0-4 return
			// the bare path.
			if(isel==0){WSTRA+="_tii";}
			if(isel==1){WSTRA+="_tig";}
			if(isel==2){WSTRA+="_tim";}
			if(isel==3){WSTRA+="_mak";}
			if(isel==4){WSTRA+="_mam";}
			return WSTRA;
		}
		//ファイル書き出し
		public int ALWrite(int isel, ArrayList arli)
		{
			try {
			// Selectors 0, 1 and 3 are written as Int64 and 2 and 4 as length-prefixed strings;
			// this must match ALRead.
			if(isel<0 || isel>4){return(-1);}
			int iout=-1;	//書き出し成功判断
			FileStream fss=new FileStream(GetFilPTM(isel), FileMode.Create, FileAccess.Write);
			BinaryWriter bw=new BinaryWriter(fss);
			int INN=arli.Count;
			if(INN>0){
				try {
					for(int KK=0;KK<INN;KK++){
						if(isel==0 || isel==1 || isel==3){
							bw.Write((long)arli[KK]);
						}
						if(isel==2 || isel==4){
							if((string)arli[KK]==null){
								bw.Write("");
							}else{
								bw.Write((string)arli[KK]);}
						}
					}
					// An empty list still creates an empty file but returns -1, because success is
					// set only after writing items.
					iout=0;
				}catch (Exception EX) {
					MessageBox.Show("Error1020: "+EX.Message);
				}
			}
			bw.Close();
			fss.Close();
			return iout;
			}catch(Exception EX){
				MessageBox.Show("Error1021: "+EX.Message);
				return -1;
			}
		}
		//ファイル読み込み
		public int ALRead(int isel, ArrayList arli)
		{
			try {
			if(isel<0 || isel>4){return(-1);}
			FileStream fss=new FileStream(GetFilPTM(isel), FileMode.Open, FileAccess.Read);
			BinaryReader br=new BinaryReader(fss);
			int INN=0;
			string stre;
			int dw0;
			// An empty file returns 0 and leaves the list untouched; otherwise the list is cleared
			// and items are read until the end of the stream.
			if(fss.Length>0){
				try {
					arli.Clear();
					fss.Seek(0, SeekOrigin.Begin);
					dw0=0;
					while(dw0==0){
						if(isel==0 || isel==1 || isel==3){
							arli.Add(br.ReadInt64());
						}
						if(isel==2 || isel==4){
							stre=br.ReadString();
							if(stre==null){
								arli.Add("");
							}else{
								arli.Add(stre);}
						}
						INN++;
						if(br.BaseStream.Position>=fss.Length){dw0=1;}
					}
				}catch (Exception EX) {
					MessageBox.Show("Error1022: "+EX.Message);
				}
			}
			br.Close();
			fss.Close();
			return INN;
			}catch{
				// A missing or unopenable file returns -1.
				return -1;
			}
		}
		//最大最小
		private void doc_ofmminiset(int iplu)
		{
			// Slots iplu+0..8 hold running sums, +10..18 maxima starting at MinValue, and +20..28
			// minima starting at MaxValue.
			for(int jj=0;jj<9;jj++){
				workdobf[jj+iplu]=0;
				workdobf[jj+10+iplu]=double.MinValue;
				workdobf[jj+20+iplu]=double.MaxValue;
			}
		}
		//中間値に保存
		public void doc_ofmxmi1ds(int chcu, double dda)
		{
			// chcu already includes the caller's iplu offset; the same channel index plus 10 and
			// plus 20 reaches its maximum and minimum.
			workdobf[chcu]+=dda;
			chcu+=10;
			workdobf[chcu]=(dda>workdobf[chcu]?dda:workdobf[chcu]);
			chcu+=10;
			workdobf[chcu]=(dda<workdobf[chcu]?dda:workdobf[chcu]);
		}
		//最終値に代入
		private void doc_ofmxmiens(int iadf, int iplu)
		{
			// Channel 0 is skipped; only channels 1-8 are copied into Docum_doub.
			for(int jj=1;jj<9;jj++){
				Docum_doub[jj+iadf]=workdobf[jj+iplu];
				Docum_doub[jj+iadf+10]=workdobf[jj+10+iplu];
				Docum_doub[jj+iadf+20]=workdobf[jj+20+iplu];
			}
		}
		//開始日時
		private void InitDocmSet(long ladp)
		{
			try{
				// An invalid stored date or time falls back to the current time, so later time
				// arithmetic still has a base.
				docum_STim= new DateTime(Docum_int[21],Docum_int[22],Docum_int[23],Docum_int[24],Docum_int[25],Docum_int[26]);
			}catch{
				docum_STim=DateTime.Now;
			}
			Doc_IniOpSu(ladp);
		}
		//終了日時の書き出し
		public void Doc_IniOpSu(long ladp)
		{
			long lng0;int iplus;
			// The lengths are widths for text fields: [101] point count, [102] record count, [103]
			// mark count minus 2, and [105] last time in ms.
			string strtxt = (Docum_long[0]+ladp).ToString();
			docdis_int[101]=strtxt.Length;
			strtxt = doc_arrayl1.Count.ToString();
			docdis_int[102]=strtxt.Length;
			strtxt = (doc_arrayl3.Count-2).ToString();
			docdis_int[103]=strtxt.Length;
			FReadd(1,0,(Docum_long[0]-1)*Docum_int[3],1,0);
			// The last point's time is read from slot 0 of the final record and extended by ladp
			// samples at the sample rate.
			lng0=(long)m_readbf[0]+ladp*DocGetSamplR(Docum_int[2]);
			strtxt = lng0.ToString();
			docdis_int[104]=0;
			docdis_int[105]=strtxt.Length;
			docdis_int[106]=0;
			// Rate indices below 3 show tenths of a second, below 10 a seconds field, and below 17
			// a minutes field; Doc_TimDob reads these flags.
			if(Docum_int[2]<3){docdis_int[106]=1;}
			iplus=docdis_int[106]*2;
			lng0/=1000;strtxt = lng0.ToString();
			docdis_int[107]=strtxt.Length+iplus;
			docdis_int[108]=0;
			if(Docum_int[2]<10){docdis_int[108]=2;}
			iplus=iplus+docdis_int[108]+docdis_int[108]/2;
			lng0/=60;strtxt = lng0.ToString();
			docdis_int[109]=strtxt.Length+iplus;
			docdis_int[110]=0;
			if(Docum_int[2]<17){docdis_int[110]=2;}
			iplus=iplus+docdis_int[110]+docdis_int[110]/2;
			lng0/=60;strtxt = lng0.ToString();
			docdis_int[111]=strtxt.Length+iplus;
			docdis_int[112]=2;
			lng0/=24;strtxt = lng0.ToString();
			// For a last time of 7200000 ms at index 3, the widths come out as 4 ("7200"), 6
			// ("120:00"), 7 ("2:00:00") and 10 ("0 02:00:00").
			docdis_int[113]=strtxt.Length+3+iplus;
		}
		//進捗状況初期設定
		private void Doc_progressDs(int disS)
		{
			string[] MessK ={"テキストに変換","ＬＴ２００の計測データを保存","ＬＴ２の計測データを保存",""};
			// One progress window is created and then only shown again; its title comes from MessK
			// by index.
			if(ProgForm==null){
				ProgForm= new DispProgres(this);
				ProgForm.Show();ProgForm.SetDesktopLocation(10,90);
			}else{
				ProgForm.Visible=true;}
			ProgForm.Text =" "+MessK[disS];
		}
		//進捗状況非表示
		private void Doc_progresVfals()
		{
			if(ProgForm != null) {
				ProgForm.Visible=false;
			}
		}
		//サンプリング値を数値で与える
		public int DocGetSamplR(int indx)
		{
			int[] samprate={100,200,500,1000,2000,3000,5000,10000,20000,30000,60000,120000,180000,300000,600000,1200000,1800000,3600000,7200000,2000};
			// Indices 0-18 are sample periods in ms, and index 19 or any out-of-range index gives
			// 2000.
			if(indx<0 || indx>19){return 2000;}
			return samprate[indx];
		}
		//データファイル名、ｂｅｆｏｒｅ変換、０はＢａｄ
		private string GetFilDD(int dase,int iplu)
		{
			string stra=Docum_savnam;
			int WTII0;bool btmp=false;
			// For iplu>0 the extension is replaced: rec.ls8 with iplu 2 becomes rec_2.ls8, and
			// dase 1 adds "_eeu".
			if(iplu>0){
				WTII0=Docum_savnam.LastIndexOf('.');
				if(WTII0>0){
					stra=Docum_savnam.Remove(WTII0,Docum_savnam.Length-WTII0);
				}
				stra=stra+"_"+iplu.ToString()+".ls8";
			}
			if(dase==0){btmp=true;}
			if(dase==1){
				stra+="_eeu";
				btmp=true;}
			if(btmp){return stra;}
			// Any dase other than 0 or 1 returns the fixed BadData2 path in mast_Data.
			return mast_Data+"\\BadData2";
		}
		#endregion

		#region 文書
		// 文書ファイル書込み isel 0:ヘッダー 1:データ  iplu 0:文書 n:記録nの文書  imode -1:新規作成
		// データは m_wridbf の count 個を値位置 offset に書く  0:成功
		public int FWritd(int isel, int iplu, int imode, int count, long offset)
		{
			try {
				// imode -1 only creates or truncates the file; otherwise OpenOrCreate keeps
				// existing data outside the written range.
				using (FileStream fs = new FileStream(GetFilDD(isel, iplu), imode == -1 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
				using (BinaryWriter bw = new BinaryWriter(fs)) {
					if (imode == -1) return 0;
					// The header order (ints, longs, doubles, bytes, string count, strings) must
					// match FReadd exactly.
					if (isel == 0) {
						fs.SetLength(0);
						foreach (int ida in Docum_int) bw.Write(ida);
						foreach (long lda in Docum_long) bw.Write(lda);
						foreach (double dda in Docum_doub) bw.Write(dda);
						bw.Write(Docum_byte);
						bw.Write(doc_Headary.Count);
						foreach (object ob in doc_Headary) bw.Write((string)ob ?? "");
					} else {
						// offset counts doubles, so it is multiplied by 8 to give a byte position.
						fs.Seek(offset * 8, SeekOrigin.Begin);
						for (int i = 0; i < count; i++) bw.Write(m_wridbf[i]);
					}
				}
				return 0;
			} catch (Exception EX) {
				MessageBox.Show("Error1030: " + EX.Message);
				return -1;
			}
		}

		// 文書ファイル読込み isel 0:ヘッダー 1:データ（ibuf 0:m_readbf 1:m_wridbf へ count 個、0は65536個）
		// 読めない部分は0  戻り値:読んだ値の数（ヘッダーは1、文書でなければ-1）
		public int FReadd(int isel, int iplu, long offset, int count, int ibuf)
		{
			double[] dbuf = ibuf == 1 ? m_wridbf : m_readbf;
			int i = 0;
			if (isel == 1) {
				// The target slots are zeroed first, so values past the end of the file or after a
				// failed read stay 0.
				if (count <= 0) count = 65536;
				Array.Clear(dbuf, 0, count);
			}
			try {
				using (FileStream fs = new FileStream(GetFilDD(isel, iplu), FileMode.Open, FileAccess.Read))
				using (BinaryReader br = new BinaryReader(fs)) {
					if (isel == 0) {
						for (i = 0; i < Docum_int.Length; i++) Docum_int[i] = br.ReadInt32();
						for (i = 0; i < Docum_long.Length; i++) Docum_long[i] = br.ReadInt64();
						for (i = 0; i < Docum_doub.Length; i++) Docum_doub[i] = br.ReadDouble();
						br.Read(Docum_byte, 0, Docum_byte.Length);
						doc_Headary.Clear();
						for (i = br.ReadInt32(); i > 0; i--) doc_Headary.Add(br.ReadString());
						// The header counts as valid only if the file ends exactly after the
						// header strings.
						return fs.Position == fs.Length ? 1 : -1;
					}
					if (offset < 0) return 0;
					fs.Seek(offset * 8, SeekOrigin.Begin);
					// Reading stops at the first incomplete 8-byte value; the count actually read
					// is returned.
					for (i = 0; i < count && fs.Position + 8 <= fs.Length; i++) dbuf[i] = br.ReadDouble();
				}
			} catch {
				if (isel == 0) return -1;
			}
			return i;
		}

		// ビューの表示条件（docdis_int[0..25], docdis_stri[0..7]）を文書に記憶
		// 文書名_dis種類_番号  ikind 0:数値 2:グラフ
		public void DocdispWrit(int item, int isel, int ikind)
		{
			try {
				// One file per view item and kind stores 26 ints and 8 strings, the layout
				// DocdispRead expects.
				using (BinaryWriter bw = new BinaryWriter(new FileStream(Docum_savnam + "_dis" + ikind + "_" + item, FileMode.Create, FileAccess.Write))) {
					for (int i = 0; i < 26; i++) bw.Write(docdis_int[i]);
					for (int i = 0; i < 8; i++) bw.Write(docdis_stri[i] ?? "");
				}
			} catch (Exception EX) {
				MessageBox.Show("Error1031: " + EX.Message);
			}
		}

		// 記憶したビューの表示条件の読込み 0:読込み 1:記憶なし
		public int DocdispRead(int item, int isel, int ikind)
		{
			try {
				using (BinaryReader br = new BinaryReader(new FileStream(Docum_savnam + "_dis" + ikind + "_" + item, FileMode.Open, FileAccess.Read))) {
					// A read that fails partway returns 1 after the earlier slots have already
					// been overwritten.
					for (int i = 0; i < 26; i++) docdis_int[i] = br.ReadInt32();
					for (int i = 0; i < 8; i++) docdis_stri[i] = br.ReadString();
				}
				return 0;
			} catch {
				return 1;
			}
		}

		// 集計ウィンドウ状態初期化（新しい文書の記憶したビューを消す）
		public void DocdispRdAJo(int ikind)
		{
			try {
				// Every file matching name_dis<kind>_* beside the document is deleted, and errors
				// are ignored.
				foreach (string fn in Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(Docum_savnam)), Path.GetFileName(Docum_savnam) + "_dis" + ikind + "_*"))
					File.Delete(fn);
			} catch {
			}
		}

		// 時間単位の文字列 iuni 0:データ数 1:秒数 2:分数 3:時間数 4:日数 5:時刻
		public string Doc_TimDob(long lpoi, double dtim, int iuni)
		{
			if (iuni == 0) return lpoi.ToString();
			if (iuni == 5) return Doc_DaTiD(dtim).ToString();
			// With all flags on, 3723400 ms in unit 3 becomes "1:02:03.4"; in unit 4 it becomes "0
			// 01:02:03.4".
			long lms = (long)Math.Round(dtim);
			string sdec = docdis_int[106] != 0 ? "." + (lms / 100 % 10) : "";		// 1/10秒
			if (iuni == 1) return (lms / 1000) + sdec;
			string stda = docdis_int[108] == 2 ? ":" + (lms / 1000 % 60).ToString("00") + sdec : "";
			if (iuni == 2) return (lms / 60000) + stda;
			stda = docdis_int[110] == 2 ? ":" + (lms / 60000 % 60).ToString("00") + stda : "";
			if (iuni == 3) return (lms / 3600000) + stda;
			return (lms / 86400000) + " " + (lms / 3600000 % 24).ToString("00") + stda;
		}

		// Doc_TimDob の文字列のデータ位置（時刻以上の最初の点） 空:ldef 読めない:-600000未満
		public long DocGetDisPoi(string stda, int iuni, long ldef)
		{
			double dms = 0;
			long[] lmul = { 86400000, 3600000, 60000, 1000 };
			if (stda == null || stda.Trim() == "") return ldef;
			try {
				// Unit 0 is taken as a point number directly, with no search.
				if (iuni == 0) return Convert.ToInt64(stda.Trim());
				if (iuni == 5) {
					dms = (DateTime.Parse(stda) - docum_STim).TotalMilliseconds;
				} else {
					string[] sfld = stda.Trim().Replace(' ', ':').Split(':');
					// Fields line up from the largest unit of iuni: for unit 3, "1:02:03" uses
					// lmul[1..3] and gives 3723000 ms; too many fields throw and return -1000000.
					for (int i = 0; i < sfld.Length; i++) dms += Convert.ToDouble(sfld[i]) * lmul[4 - iuni + i];
				}
			} catch {
				return -1000000;
			}
			long lsta = 0, lend = Docum_long[0];
			// The binary search reads each probed record's time into m_readbf[0], so m_readbf is
			// overwritten; it returns the point count when every time is earlier.
			while (lsta < lend) {								// 時刻の二分探索
				long lmid = (lsta + lend) / 2;
				FReadd(1, 0, lmid * Docum_int[3], 1, 0);
				if (m_readbf[0] < dms - 0.5) lsta = lmid + 1; else lend = lmid;
			}
			return lsta;
		}

		// 最終データの時刻
		public DateTime main_GetEndtiDaTi()
		{
			// m_readbf[0] is replaced by the last record's time.
			FReadd(1, 0, (Docum_long[0] - 1) * Docum_int[3], 1, 0);
			return Doc_DaTiD(m_readbf[0]);
		}

		// 指定チャンネル数（入力のあるもの）
		public int DocSetInMaCh(int imsk)
		{
			int i = 0;
			while (DocSetIndIn(imsk, i) != 0) i++;
			return i;
		}

		// indx 番目の指定チャンネル（1～8、9:平均温度） 無し:0
		public int DocSetIndIn(int imsk, int indx)
		{
			for (int ich = 1; ich <= 9; ich++) {
				// indx is decremented only for channels that pass the mask and input tests; with
				// mask 0b1010 and both inputs present, indx 1 gives 4.
				if ((imsk & (1 << (ich - 1))) != 0 && (ich == 9 ? GetTempVolt(8) : DocGetKobisI(ich)) == 1 && indx-- == 0) return ich;
			}
			return 0;
		}

		// m_readbf[ibase] からのデータのチャンネル値 ichn 9:温度チャンネルの係数付き平均
		public double main_GetAvDat(int ichn, int ibase)
		{
			// Channel 9 is a weighted average over temperature channels, using weights from the
			// registry; its values sit one slot above the index i.
			if (ichn != 9) return m_readbf[ibase + ichn];
			double dsum = 0, dcoe = 0;
			for (int i = 0; i < 8; i++) {
				if (GetTempVolt(i) != 1) continue;
				double dk = Convert.ToDouble(RegistryCon.RegGetAvergSt(i));
				dsum += dk * m_readbf[ibase + i + 1];
				dcoe += dk;
			}
			return dsum / dcoe;
		}

		// チャンネルごとの表示条件の読込み（文書名_amp番号）  imode 0:ia[0..101]と全条件 1:記憶した現在の条件だけ（ia はそのまま）
		// 戻り値:al に入れた値の数
		public int AmpDRead(int idis, int inub, int[] ia, ArrayList al, int imode)
		{
			al.Clear();
			try {
				using (BinaryReader br = new BinaryReader(new FileStream(Docum_savnam + "_amp" + inub, FileMode.Open, FileAccess.Read))) {
					int[] iw = new int[102];
					int i, ist = 0, ik;
					for (i = 0; i < 102; i++) iw[i] = br.ReadInt32();
					while (br.BaseStream.Position < br.BaseStream.Length) al.Add(br.ReadDouble());
					if (imode == 0) {
						iw.CopyTo(ia, 0);
						return al.Count;
					}
					// The low four bits of iw[100] pick a group; iw[0..ik-1] count the five-value
					// entries before it. For iw = {3,1,4}, ik 2 keeps values 20-39.
					ik = iw[100] & 0xf;
					for (i = 0; i < ik; i++) ist += iw[i] * 5;
					al.RemoveRange(ist + iw[ik] * 5, al.Count - ist - iw[ik] * 5);
					al.RemoveRange(0, ist);
				}
			} catch {
				// Any failure, including a missing file, returns an empty list and 0.
				al.Clear();
			}
			return al.Count;
		}

		// チャンネルごとの表示条件の記憶  ia[0..101] の後に al の値（5個ずつ）
		public void AmpDWrite(int idis, int inub, int[] ia, ArrayList al)
		{
			try {
				using (BinaryWriter bw = new BinaryWriter(new FileStream(Docum_savnam + "_amp" + inub, FileMode.Create, FileAccess.Write))) {
					for (int i = 0; i < 102; i++) bw.Write(ia[i]);
					// The items in al must be boxed doubles, and they are written after the 102
					// ints.
					foreach (object ob in al) bw.Write((double)ob);
				}
			} catch (Exception EX) {
				MessageBox.Show("Error1061: " + EX.Message);
			}
		}

		// 既存の番号の一覧 "1-3,5,7-9" に inum を加える  isr[0] 0:続きなし 1:１個 2:２個以上続く  isr[1] 1:記入あり
		public string DocdnutofalS(int[] isr, int inum, bool bpre, string stda)
		{
			// This is called once per number in order; for 1,2,3 present, 4 absent, 5 present, 6
			// absent, the result is "1-3,5". A final call with bpre false closes an open range.
			if (bpre) {
				if (isr[0] == 0) {
					if (isr[1] == 1) stda += ",";
					stda += inum.ToString();
					isr[1] = 1;
				} else if (isr[0] == 1) {
					stda += "-";
				}
				isr[0] = isr[0] == 0 ? 1 : 2;
			} else {
				if (isr[0] == 2) stda += (inum - 1).ToString();
				isr[0] = 0;
			}
			return stda;
		}

		// マーク位置（doc_arrayl3）の lpoi 以上の最初の番号（先頭の0は除く）  無し:-1  全て小さい:個数
		public int DocMakSearM(long lpoi, int ihin)
		{
			return DocSearM(doc_arrayl3, lpoi, ihin);
		}

		// 記録の先頭（doc_arrayl1）で同じ
		public int DocTmiSearM(long lpoi, int ihin)
		{
			return DocSearM(doc_arrayl1, lpoi, ihin);
		}

		// ihin（前回の結果）から探し始める
		private int DocSearM(ArrayList al, long lpoi, int ihin)
		{
			if (al.Count == 0) return -1;
			// The search starts at the hint or at 1; index 0 is never examined. For
			// [0,100,250,400] and lpoi 260 it returns 3.
			int i = ihin > 0 && ihin < al.Count ? ihin : 1;
			while (i > 1 && (long)al[i - 1] >= lpoi) i--;
			while (i < al.Count && (long)al[i] < lpoi) i++;
			return i;
		}

		// ジャンプ先の選択 isel 1:複数記録の先頭 3:マーク  戻り値:点の番号 取消し:-1
		public long DocMaTiJamp(int isel)
		{
			long lret = -1;
			// Flag 106 is raised while the dialog is open; registry slots 0-1 serve record heads
			// and slots 2-3 serve marks.
			main_sffg[106] = 1;		// ダイアログ表示中
			MTJampC mtj = new MTJampC(this, isel);
			mtj.SetmatjapInt(0, RegistryCon.RegGetMaTiJap(isel == 3 ? 2 : 0));
			mtj.SetmatjapInt(1, RegistryCon.RegGetMaTiJap(isel == 3 ? 3 : 1));
			mtj.MaTiJampSet();
			if (mtj.ShowDialog() == DialogResult.OK && mtj.GetmatjapDat(-1) == 0 && mtj.GetmatjapDat(0) >= 0) {	// 空の一覧では移動しない
				lret = GetDoc_AryLon13(mtj.GetmatjapDat(0), isel);
			}
			mtj.Dispose();
			main_sffg[106] = 0;
			return lret;
		}

		// 0で埋めた iwid 桁の数字（小数点以下 idec 桁）
		public string Doc_EGDaTDi(long ldat, int iwid, int idec)
		{
			string sw = Math.Abs(ldat).ToString();
			if (idec > 0) {
				// For 5 with two decimals the result is "0.05"; for -1234 with width 7 and two
				// decimals it is "-012.34", where the sign uses one of the seven places.
				sw = sw.PadLeft(idec + 1, '0');
				sw = sw.Insert(sw.Length - idec, ".");
			}
			sw = sw.PadLeft(ldat < 0 ? iwid - 1 : iwid, '0');
			return ldat < 0 ? "-" + sw : sw;
		}

		// 文字列中の ch1, ch2 を全て除く（cmod 'A'、他の指定は使われていない）
		public string DocstTrimAll(string stda, char ch1, char ch2, char cmod)
		{
			return stda.Replace(ch1.ToString(), "").Replace(ch2.ToString(), "");
		}

		// テキストの付加情報（区切り付き） isyu 0:なし 1:変換数 2～7:データ数,秒数,分数,時間数,日数,時刻 8:変換数＋時刻
		public string DocDaTimeSt(int isep, int isyu, int ibase, long lpoi, long lrow)
		{
			if (isyu == 0) return "";
			if (isyu == 1) return lrow + GetCsvTabS(isep);
			if (isyu == 8) return lrow + GetCsvTabS(isep) + Doc_TimDob(lpoi, m_readbf[ibase], 5) + GetCsvTabS(isep);
			// isyu 2-7 map to Doc_TimDob units 0-5, and the time comes from m_readbf[ibase].
			return Doc_TimDob(lpoi, m_readbf[ibase], isyu - 2) + GetCsvTabS(isep);
		}

		// 付加情報の見出し（区切り付き）
		public string GetTxAddTx(int isyu, int isep)
		{
			if (isyu == 0) return "";
			if (isyu == 1) return "変換数" + GetCsvTabS(isep);
			if (isyu == 8) return "変換数" + GetCsvTabS(isep) + RegistryCon.RegGetTimUni(5, 0).Trim() + GetCsvTabS(isep);
			// The headings follow the same isyu mapping as DocDaTimeSt, so the header line matches
			// the stamp columns.
			return RegistryCon.RegGetTimUni(isyu - 2, 0).Trim() + GetCsvTabS(isep);
		}

		// ダイアログ毎の記憶ファイル（作業ディレクトリ）
		public string MaiGetFilDef(int inum)
		{
			return Path.Combine(mast_Memo, "LT_8NS1Def" + inum + ".def");
		}

		// 記憶ファイルの読込み 0:読込み 1:記憶なし
		public int MaidispReadDef(int inum)
		{
			// The defaults are cleared first, so a missing file leaves zeros and empty strings,
			// and a short file leaves the unread slots cleared.
			for (int i = 0; i < defdis_int.Length; i++) defdis_int[i] = 0;
			for (int i = 0; i < defdis_stri.Length; i++) defdis_stri[i] = "";
			try {
				using (BinaryReader br = new BinaryReader(new FileStream(MaiGetFilDef(inum), FileMode.Open, FileAccess.Read))) {
					for (int i = 0; i < defdis_int.Length; i++) defdis_int[i] = br.ReadInt32();
					for (int i = 0; i < defdis_stri.Length; i++) defdis_stri[i] = br.ReadString();
				}
				return 0;
			} catch {
				return 1;
			}
		}

		// 記憶ファイルの書込み
		public void MaidispWritDef(int inum)
		{
			try {
				using (BinaryWriter bw = new BinaryWriter(new FileStream(MaiGetFilDef(inum), FileMode.Create, FileAccess.Write))) {
					for (int i = 0; i < defdis_int.Length; i++) bw.Write(defdis_int[i]);
					for (int i = 0; i < defdis_stri.Length; i++) bw.Write(defdis_stri[i] ?? "");
				}
			} catch (Exception EX) {
				MessageBox.Show("Error1032: " + EX.Message);
			}
		}

		// 記録時刻
		public DateTime Doc_DaTiD(double dtim)
		{
			// dtim is milliseconds after the recording start.
			return docum_STim.AddMilliseconds(dtim);
		}

		public DateTime main_GetStartDaTi()
		{
			return docum_STim;
		}

		public string main_GetStartTime()
		{
			return docum_STim.ToString();
		}

		// 機種コード（10:２チャンネル）
		public int GetKisHlong(int indx)
		{
			// The model code is the low six bits of the stored value.
			return (int)(Docum_long[120 + indx] & 0x3f);
		}

		// 1:温度チャンネル（chn 8は平均温度）
		public int GetTempVolt(int chn)
		{
			// A channel counts as temperature when its slot is nonzero and bits 13-15 are not 001;
			// 0x4005 gives 1 and 0x2005 gives 0.
			return (Docum_long[101 + chn] != 0 && (Docum_long[101 + chn] & 0xe000) != 0x2000) ? 1 : 0;
		}

		// 1:入力存在 (chn 1～8)
		public int DocGetKobisI(int chn)
		{
			// chn 1-8 reads the same slots that GetTempVolt reads for chn-1.
			return Docum_long[100 + chn] != 0 ? 1 : 0;
		}

		// Open Short 表示
		public string mainDoTDiOpSh(double dw, string sfr)
		{
			// The larger threshold is tested first; 20000 gives "Open" and 40000 gives "Short".
			if (dw > 30000) return "Short";
			if (dw > 10000) return "Open";
			return string.Format(sfr, dw);
		}

		// 区切り文字 0:txt（タブ） その他:csv（カンマ）
		public string GetCsvTabS(int isep)
		{
			return isep == 0 ? "\t" : ",";
		}

		// ページ設定ダイアログの余白（1/100インチ）を記憶単位（1/10mm）に
		public Margins DocMargToMiri(Margins marg)
		{
			// Multiplying by 2.54 turns 1/100 inch into 1/10 mm; 100 becomes 254.
			return new Margins((int)Math.Round(marg.Left * 2.54), (int)Math.Round(marg.Right * 2.54),
				(int)Math.Round(marg.Top * 2.54), (int)Math.Round(marg.Bottom * 2.54));
		}

		// 各ビューのフラグ設定
		public void main_setSetFlg(int iflg)
		{
			// Only the first viewList.Count flags are set; higher slots such as 106, 117 and 120
			// are left unchanged.
			for (int i = 0; i < viewList.Count; i++) main_sffg[i] = iflg;
		}

		// 処理終了後のビューのフラグ設定と再表示
		public void main_setEndSet(int iflg, bool bred, int ix)
		{
			main_setSetFlg(iflg);
			if (bred) foreach (Form fm in MdiChildren) fm.Invalidate();
		}

		public int main_GetDefint(int indx)
		{
			return defdis_int[indx];
		}

		public void main_SetDefint(int indx, int ida)
		{
			defdis_int[indx] = ida;
		}

		public string main_Getdefstr(int indx)
		{
			return defdis_stri[indx] ?? "";
		}

		public void main_Setdefstr(int indx, string stda)
		{
			defdis_stri[indx] = stda;
		}
		#endregion
	}
}
