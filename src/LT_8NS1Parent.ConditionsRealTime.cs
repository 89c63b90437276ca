/*
 * Reads an LT-200S logger's measurement conditions over an FTDI USB link, or takes them from the
 * current document's stored bytes. It shows them in one of two condition dialogs, chosen by the
 * adapter code, and can send edited conditions back as a 110-byte frame with an additive checksum.
 * It also starts a real-time run: the user picks a save file, the device state is read, the
 * document arrays are rebuilt from the 128-byte reply, display settings come from defaults, the
 * registry or a dialog, and a start command is sent before a graph window opens. RealkoDatasav
 * then takes one sample frame per call, scales each channel and acknowledges it. GetEndbutchk
 * sends the end command and closes the port. The shared buffers ltC3t (outgoing), ltC3r (incoming)
 * and the status bytes in ltC3s, plus the flag main_sffg[117], carry results between these steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using FTD2XX_NET;

namespace LT_8NS1
{
	// 
	// <summary>全てのWindowの親(MDI使用時/MDI不使用時)</summary>
    // 
    public partial class LT_8NS1Parent : System.Windows.Forms.Form
	{
		// LT－２００Ｓ測定条件取り出し  iifg 1:文書の計測した条件の表示（通信・書込みなし）
        private void LtCondiSet(int iifg)
		{
	      // Any exception in reading, parsing or writing ends the method with an "Error1013"
	      // message box.
	      try{
            // Starting at 0x99 keeps the final write at the end skipped when the adapter code
            // matches neither dialog branch. Only a completed frame sets ir to 0.
            int ir = 0x99;                         // 値毎の一時記憶
		    int lb;            // ＬＴ－２００Ｓ返値
		    if (iifg == 1) {
				// In display mode the document's saved 128 bytes stand in for the device reply,
				// and lb = 0 lets the display code below run without any communication.
				Array.Copy(Docum_byte, ltC3r, 128); lb = 0;
		    } else {
		    for (lb = 0; lb < 128; lb++) { ltC3r[lb] = 0x00; }
		    // lb = -1 makes a failed first write end the method at the lb != 0 check.
		    lb = -1;
		    // ここからＬＴ－２００Ｓとの通信

            if (EGCommOpen(10) != true){
			    MessageBox.Show("ＬＴ－２００Ｓを接続してください。");return;
			}
		    SetCommand(0x00);                        // ＬＴ測定状態読込み
		    ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
		    if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
			    lb = GetLTCommand(0x00);
			    // GetLTCommand returns 0 on success. A result of 2 or more gets one resend after
			    // 200 ms, and that retry is read with argument 100.
			    if (lb >= 2) {                       // 返事がない時１回だけ再試行
			        DelayMSec(200);
				    ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
				    if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
					    MessageBox.Show("再設定:"+lb);
					    lb = GetLTCommand(100);      // 設定条件読込み
				    }
			    }
            }
			// The port is closed before the result checks, so every early return below leaves it
			// closed.
			EGCommClose(0, 0);
		    // This status check comes before the lb check, so its message takes priority over the
		    // generic connect message.
		    if ((ltC3s[2] == 0x08)&&(ltC3s[4] == 0xA5)) {
			    MessageBox.Show("計測中で接続できません。" );return;
			}
		    if (lb != 0) {
			     MessageBox.Show("ＬＴ－２００Ｓを接続してください。:");return;
 			}
		    }
		    if (lb == 0) {                           // キャンセルなら何もしない
				int lc, la;
				double da;
				string sa0 = "";
				string sa1 = "";
				string sa2 = "";
		      // The low 6 bits of the word at offset 86 choose the dialog: 10 gives the
		      // two-channel LT-200S form, and 1 to 5 give SetofCond. Any other value shows
		      // nothing.
		      la=TByteuiInt(ltC3r,86);                // 測定系
			  lc=la&0x3f;                             // 測定アダプター
			  if(lc == 10){                           // ＬＴ－２００Ｓ(測定ヘッド無)
				// The 4-byte value at offset 96 is appended as four digits, e.g. 37 gives
				// "No.0037".
				SetofLT2Co kate = new SetofLT2Co(this, iifg); lb=T4BytetiInt(ltC3r, 96);
				kate.Text += "  No."+string.Format("{0:D4}", lb);
				kate.Setsetlt2Str(1,SetBCDtoTSt(ltC3r, 0));
				kate.Setsetlt2Str(0,SetBCDtoTSt(ltC3r, 7));
				// Two words at offsets 48 and 50 are scaled by 0.001 and joined with a comma, e.g.
				// 1500 and 250 give "1.5,0.25".
				lc=TByteuiInt(ltC3r, 48);da=0.001*lc;sa0=da.ToString()+",";
				lc=TByteuiInt(ltC3r, 50);da=0.001*lc;sa0+=da.ToString();
				kate.Setsetlt2Str(2,sa0);
				kate.Setsetlt2Int(0,ltC3r[14]);kate.Setsetlt2Int(1,ltC3r[15]);
				kate.Setsetlt2Int(2,ltC3r[17]);kate.Setsetlt2Int(3,ltC3r[16]);
				kate.Setsetlt2Int(4,TByteuiInt(ltC3r,88));kate.Setsetlt2Int(5,TByteuiInt(ltC3r,90));
				kate.Setsetlt2Int(6,TByteuiInt(ltC3r,92));kate.Setsetlt2Int(7,la);
				kate.Setsetlt2Int(8,T4BytetiInt(ltC3r,100));
				// Eight word pairs from offsets 32 and 104 fill dialog slots 10–17 and 18–25.
				for(lb=0;lb<8;lb++){
				  kate.Setsetlt2Int(lb+10,TByteuiInt(ltC3r,((lb*2)+32)));
  				  kate.Setsetlt2Int(lb+18,TByteuiInt(ltC3r,((lb*2)+104)));
				}
		     	// -1 keeps the write skipped if the dialog is cancelled or fails its own check.
		     	ir= -1;                       // 初期誤値
				kate.SLT2DisSet(0);
				// A frame is built only when the user pressed OK, the dialog's own check
				// Getsetlt2Dat(-1) returns 0, and this is not display mode.
				if (kate.ShowDialog() == DialogResult.OK && kate.Getsetlt2Dat(-1) == 0 && iifg == 0) {
					DelayMSec(500);
					int[] timbf=new int[6];
					SetCommand(0x01);                    // 測定条件書込み
					// Bytes 6–109 are zeroed so any field not set below goes out as 0. Byte 2
					// holds the frame length 110.
					for(lb=6;lb<110;lb++){ltC3t[lb]=0x00;}
					ltC3t[2]=110;
					ir=kate.Getsetlt2Dat(1);             // タイマー動作
					// With timer bit 0x10 set, the six values parsed from the timer text go as BCD
					// in reverse order into bytes 13–15 and 17–19, and byte 16 is fixed. Only the
					// first value is reduced modulo 100.
					if((ir & 0x10)!=0){                 // タイマーから数値への変換
					  for(lb=0;lb<6;lb++){timbf[lb]=0;}
					  GetTimSttoInt(kate.Getsetlt2Str(0),ref timbf);
					  ltC3t[13]=TimeBcd(timbf[5]);        // 2012
					  ltC3t[14]=TimeBcd(timbf[4]);        // 06
					  ltC3t[15]=TimeBcd(timbf[3]);        // 28
					  ltC3t[16]=0x01;                     // 01(ダ)
					  ltC3t[17]=TimeBcd(timbf[2]);        // 12
					  ltC3t[18]=TimeBcd(timbf[1]);        // 05
					  ltC3t[19]=TimeBcd(timbf[0]%100);    // 17
					}
					// The byte casts keep only the low 8 bits of each dialog value.
					ltC3t[20]=((byte)kate.Getsetlt2Dat(0));  
					ltC3t[21]=((byte)ir);  
					ltC3t[23]=((byte)kate.Getsetlt2Dat(2));     // 足数
					ltC3t[22]=((byte)kate.Getsetlt2Dat(3));     // 時間

					string[] kano=kate.Getsetlt2Str(2).Split(new char[]{','});
					// Each 16-bit value is stored low byte first, e.g. 0x1234 puts 0x34 at offset
					// 38 and 0x12 at 39.
					for(lb=0;lb<2;lb++){
					  	la=kate.Getsetlt2Dat(lb+10);                        // 1.000 2002/12
					  	ltC3t[((lb*2)+38)]=((byte)(la&0x00ff));
					  	ltC3t[((lb*2)+39)]=((byte)((la&0xff00)>>8));
					  	la=kate.Getsetlt2Dat(lb+18);                        // 1.000 2002/12
						ltC3t[((lb*2)+92)]=((byte)(la&0x00ff));
					  	ltC3t[((lb*2)+93)]=((byte)((la&0xff00)>>8));
						if(kano.Length > lb){
							// The text value is scaled by 1000 and rounded, so "1.5" becomes
							// 1500 and "1.005" 1005. Bits above 16 are lost, and a non-numeric
							// entry throws, which is caught by the outer handler.
							da=Convert.ToDouble(kano[lb])*1000;    
							la=(int)Math.Round(da);                                        
						  	ltC3t[((lb*2)+54)]=((byte)(la&0x00ff));
					  		ltC3t[((lb*2)+55)]=((byte)((la&0xff00)>>8));  
						}
					}
					// The checksum is the sum of bytes 0–107, stored low byte first in 108 and
					// 109. For example, a sum of 0x1A3F gives 0x3F then 0x1A, and bits above 16
					// are dropped.
					ir=0;
					for(lb=0;lb<108;lb++){
						ir += ltC3t[lb];   
					}
					ltC3t[108]=((byte)(ir&0x00ff));           // sum
					ltC3t[109]=((byte)((ir&0xff00)>>8));
					// ir = 0 marks the frame as ready for the send at the end of the method.
					ir=0;  
				}
                kate.Dispose();
			  }

		      else if((lc > 0)&&(lc < 6)){
		 		// Codes 1–3 add an SA/SB/SC suffix to the title. Codes 4 and 5 get only the
		 		// number.
		 		sa0="";
 				SetofCond kate = new SetofCond(this, iifg); lb=T4BytetiInt(ltC3r, 96);
				if(lc==1){kate.Text += "SA";}
 				if(lc==2){kate.Text += "SB";}
 				if(lc==3){kate.Text += "SC";}
				kate.Text += string.Format("{0:D4}", lb);
				kate.SetsetofcInt(10,la);
				kate.SetsetofcStr(1,SetBCDtoTSt(ltC3r, 0));
				kate.SetsetofcStr(0,SetBCDtoTSt(ltC3r, 7));
				for(lb=0;lb<8;lb++){
					// Three comma lists are built. sa0 holds eight unsigned words from offset 48
					// times 0.001. sa2 holds eight signed words from offset 64 times 0.001, plus a
					// ninth from offset 80 times 0.1. sa1 holds the BCD bytes 22–29 as text. For
					// example, a signed word of -250 shows as "-0.25".
					lc=TByteuiInt(ltC3r, ((lb*2)+48));da=0.001*lc;sa0+=da.ToString();
					la=TBytetiInt(ltC3r, ((lb*2)+64));da=0.001*la;sa2=sa2+da.ToString()+",";
					sa1+=SubBcdtstri(ltC3r[lb+22]);
					if(lb<7){sa0+=",";sa1+=",";}
				}
				lc=TBytetiInt(ltC3r, 80);da=0.1*lc;sa2+=da.ToString();
				kate.SetsetofcStr(2,sa0);kate.SetsetofcStr(3,sa1);kate.SetsetofcStr(4,sa2);
				kate.SetsetofcInt(0,ltC3r[14]);kate.SetsetofcInt(1,ltC3r[15]);
				kate.SetsetofcInt(2,ltC3r[16]);kate.SetsetofcInt(3,ltC3r[17]);
				kate.SetsetofcInt(4,ltC3r[82]);kate.SetsetofcInt(5,TBytetiInt(ltC3r,84));
 				kate.SetsetofcInt(6,TByteuiInt(ltC3r,88));kate.SetsetofcInt(7,TByteuiInt(ltC3r,90));kate.SetsetofcInt(8,TByteuiInt(ltC3r,92));
				kate.SetsetofcInt(9,TByteuiInt(ltC3r,94));
				kate.SetsetofcInt(11,T4BytetiInt(ltC3r,100));
				for(lb=0;lb<8;lb++){
				  kate.SetsetofcInt(lb+12,TByteuiInt(ltC3r,((lb*2)+32)));
  				  kate.SetsetofcInt(lb+20,TByteuiInt(ltC3r,((lb*2)+104)));
				}
		     	// This branch leaves ir at its initial 0x99 on cancel, which also skips the send.
		     	int chs = -1;
				kate.SOCDispSet(0);
				if (kate.ShowDialog() == DialogResult.OK && kate.GetsetofcDat(-1) == 0 && iifg == 0) {
					DelayMSec(500);
					int[] timbf=new int[6];
					SetCommand(0x01);                    // 測定条件書込み
					for(lb=6;lb<110;lb++){ltC3t[lb]=0x00;}
					ltC3t[2]=110;
					chs=kate.GetsetofcDat(1);             // タイマー動作
					if((chs & 0x10)!=0){                 // タイマーから数値への変換
					  for(lb=0;lb<6;lb++){timbf[lb]=0;}
					  GetTimSttoInt(kate.GetsetofcStr(0),ref timbf);
					  ltC3t[13]=TimeBcd(timbf[5]);        // 2012
					  ltC3t[14]=TimeBcd(timbf[4]);        // 06
					  ltC3t[15]=TimeBcd(timbf[3]);        // 28
					  ltC3t[16]=0x01;                     // 01(ダ)
					  ltC3t[17]=TimeBcd(timbf[2]);        // 12
					  ltC3t[18]=TimeBcd(timbf[1]);        // 05
					  ltC3t[19]=TimeBcd(timbf[0]%100);    // 17
					}
					ltC3t[20]=((byte)kate.GetsetofcDat(0));  
					ltC3t[21]=((byte)chs);  
					ltC3t[22]=((byte)kate.GetsetofcDat(2));     // 足数
					ltC3t[23]=((byte)kate.GetsetofcDat(3));     // 時間

					// The three lists are parsed back. hyou gives BCD bytes 28–35, kano gives
					// bytes 54–69 scaled by 1000, and the first eight hyuu entries give bytes
					// 70–85 scaled by 1000. Missing entries stay zero.
					string[] kano=kate.GetsetofcStr(2).Split(new char[]{','});
					string[] hyou=kate.GetsetofcStr(3).Split(new char[]{','});
					string[] hyuu=kate.GetsetofcStr(4).Split(new char[]{','});
					for(lb=0;lb<8;lb++){
						if(hyou.Length > lb){            
					    	ltC3t[(lb+28)]=SubstrtoBcd(hyou[lb]);             // 測定パターン
						}
					  	lc=kate.GetsetofcDat(lb+12);                        // 1.000 2002/12
					  	ltC3t[((lb*2)+38)]=((byte)(lc&0x00ff));
					  	ltC3t[((lb*2)+39)]=((byte)((lc&0xff00)>>8));
					  	lc=kate.GetsetofcDat(lb+20);                        // 1.000 2002/12
						ltC3t[((lb*2)+92)]=((byte)(lc&0x00ff));
					  	ltC3t[((lb*2)+93)]=((byte)((lc&0xff00)>>8));
						if(kano.Length > lb){
							da=Convert.ToDouble(kano[lb])*1000;    
							lc=(int)Math.Round(da);                                        
						  	ltC3t[((lb*2)+54)]=((byte)(lc&0x00ff));
					  		ltC3t[((lb*2)+55)]=((byte)((lc&0xff00)>>8));  
						}
						if(hyuu.Length > lb){
							da=Convert.ToDouble(hyuu[lb])*1000;    
							lc=(int)Math.Round(da);                                        
						  	ltC3t[((lb*2)+70)]=((byte)(lc&0x00ff));
					  		ltC3t[((lb*2)+71)]=((byte)((lc&0xff00)>>8));  
						}
					}
					// The ninth hyuu entry reverses its 0.1 display scale, e.g. "12.3" gives 123
					// in bytes 86–87.
					if(hyuu.Length>8){
						da=Convert.ToDouble(hyuu[8])*10;    
						lc=(int)Math.Round(da);                                        
						ltC3t[86]=((byte)(lc&0x00ff));
					  	ltC3t[87]=((byte)((lc&0xff00)>>8));  
					}

					ltC3t[88]=((byte)kate.GetsetofcDat(4));  // 測定モード
					ltC3t[89]=0;                             // 派生測定状態
					lc=kate.GetsetofcDat(5);
					ltC3t[90]=((byte)(lc&0x00ff));
					ltC3t[91]=((byte)((lc&0xff00)>>8));
					ir=0;
					for(lb=0;lb<108;lb++){
						ir += ltC3t[lb];   
					}
					ltC3t[108]=((byte)(ir&0x00ff));           // sum
					ltC3t[109]=((byte)((ir&0xff00)>>8));
					ir=0;  
				}
                kate.Dispose();
			  }
			  // main_sffg[117] is cleared first. It ends at 1 or -1 from the confirmation byte,
			  // and stays 0 if the port, the write or the reply fails.
			  if (ir == 0) {
				main_sffg[117]=0;
                // A port that will not open here ends the method without a message.
                if (EGCommOpen(10) != true) { return; }
				
				ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 110, ref ma_BytesW);
				if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
					// Only a reply with byte 4 equal to 0xa3 counts as accepted.
					if(GetLTCommand(-1)==0){   //-1 は測定条件設定読み返し
							if(ltC3s[4] != 0xa3){
                            main_sffg[117]=-1;}
							else{main_sffg[117]=1;}
				}
			  }
		      EGCommClose(0, 0);
			  }
		    }
         }
   		 catch (System.Exception e) {
	   	   MessageBox.Show("Error1013: " + e.Message);
		 }
		}

		// ＬＴ１５ 青 再生 Ｄ＆Ｄ
        private void ltcRealTimeMenuI_Click(object sender, System.EventArgs e)
		{
		 // Both the menu item and the toolbar button start the same real-time sequence.
		 LtRealTiStat();
		}
        // リアルタイム測定開始
        private void toolB1RealMBut_Click(object sender, System.EventArgs e)
		{
		 LtRealTiStat();
		}

		// 記録時テキストファイルを作成 の切替え
		private void ltcTextSaveMenuI_Click(object sender, System.EventArgs e)
		{
			// XOR toggles bit 2. The registry stores 0 or 2, and LtRealTiStat reads the bit to
			// decide whether limits are asked for.
			main_chk1 ^= 2;
			ltcTextSaveMenuI.Checked = (main_chk1 & 2) == 2;
			RegistryCon.SetRegData("MainL8S", "TextSave", main_chk1 & 2);
		}

		// リアルタイム条件をスキップ の切替え
		private void ltcRealCSkipMenuI_Click(object sender, System.EventArgs e)
		{
			// Bit 4 lets LtRealTiStat use default settings without dialogs when no stored setting
			// exists.
			main_chk1 ^= 4;
			ltcRealCSkipMenuI.Checked = (main_chk1 & 4) == 4;
			RegistryCon.SetRegData("MainL8S", "RealSkip", main_chk1 & 4);
		}
		// アイコンリアル開始
        private void LtRealTiStat()
		{
	     try{
			int lb, la, lc;
			// hasid becomes 1 only when the text-save limits are accepted. haited becomes 1 only
			// when a save path is chosen.
			int hasid=0;               // 外部と保存ファイル 0：開始しない
			int haited=0;              // 外部と保存ファイル
		    // ir stays -1 unless the settings step finishes, and that gates the start block at the
		    // end.
		    int ir = -1;               // 値毎の一時記憶
		    // sel is the channel count sent with the start command. It is replaced by the low byte
		    // of the first setting.
		    int sel=3;                 // 選択部の一時記憶
				
		    // ここからＬＴ－２００Ｓとの通信
			string saDsn=RegistryCon.GetRegData("RealTL8S","SavFiNam");
			SaveFileDialog sfd1 = new SaveFileDialog();   
	        // A stored name has its extension replaced, e.g. "run1.dat" becomes "run1.ls8". A name
	        // whose only dot is at index 0, or with no dot, just gets ".ls8" appended.
	        if (saDsn.Length < 1) { 
				saDsn = "tempdata.ls8";	
			} else {
		        la = saDsn.LastIndexOf('.');
			    if (la > 0) { saDsn = saDsn.Remove(la, (saDsn.Length - la)); }	
			    saDsn += ".ls8";
			}
			string saDret=RegistryCon.GetRegData("RealTL8S","SavDiret");
			if(saDret.Length < 1){
				saDret=mast_Data;   // ソフトの存在するディレクトリ
			}
		    sfd1.InitialDirectory = saDret;
		    sfd1.Filter = "LT-200S Data files (*.ls8)|*.ls8||";
		    sfd1.FileName = saDsn;
		    if (sfd1.ShowDialog() == DialogResult.OK) {
				saDsn= sfd1.FileName;
				RegistryCon.SetRegData("RealTL8S","SavFiNam",saDsn);
				// The chosen directory is the path up to the last separator, which a full path
				// from SaveFileDialog always contains.
				la = saDsn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			    // For example, "C:\data\run1.ls8" gives "C:\data".
			    saDret = saDsn.Remove(la, (saDsn.Length - la));
                RegistryCon.SetRegData("RealTL8S", "SavDiret", saDret);
		        // 設定がＯＫなら次に進む
				haited=1;
		     }
             sfd1.Dispose();
		     // LT保存ファイル初期値取得
		    if (haited==1){
				
				// This repeats LtCondiSet's status read, including the single retry, so the
				// document starts from the device's current conditions.
				for(lb=0;lb<128;lb++){ltC3r[lb]=0x00;}
				lb=-1;
                if (EGCommOpen(10) != true)
                {
						MessageBox.Show("ＬＴ－２００Ｓを接続してください。");return;
				}
				SetCommand(0x00);                        // ＬＴ測定状態読込み
				ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
				if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
					lb = GetLTCommand(0x00);
					if (lb >= 2) {                       // 返事がない時１回だけ再試行
						DelayMSec(200);
						ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
						if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
							MessageBox.Show("再設定:"+lb);
							lb = GetLTCommand(100);      // 設定条件読込み
						}
					}
				}
				EGCommClose(0, 0);
				if ((ltC3s[2] == 0x08)&&(ltC3s[4] == 0xA5)) {
					MessageBox.Show("計測中で接続できません。" );return;
				}
				if (lb != 0) {
					MessageBox.Show("ＬＴ－２００Ｓを接続してください。");return;
				}
				if(lb == 0) {                         // キャンセルなら何もしない
				  // datsvreIni1 closes the old document and rebuilds the document arrays from this
				  // reply before any settings are applied.
				  datsvreIni1(saDsn,ltC3r);
				  if((main_chk1 & 2) == 2){            // 表示条件設定がある場合
					// A result of 0 from MaidispReadDef means no stored limits, so the defaults
					// are offered instead of the registry values.
					lc = MaidispReadDef(13);           // 保存データ
					// The 4 bit of main_chk1 together with an empty stored setting means the defaults
					// are used without asking the user.
					if((main_chk1 & 4) == 4&&lc == 0){ // 測定設定有り保存無し
						docdis_int[40] = defdis_int[0];  // 上限値
						docdis_int[41] = defdis_int[1];  // 下限値
					    hasid=1;
					} else{
						ConSavTxet ritu = new ConSavTxet(this);
						if (lc == 0) {
						 ritu.SetcosvtxtInt(0, defdis_int[0]);
						 ritu.SetcosvtxtInt(1, defdis_int[1]);
						} else {
						 ritu.SetcosvtxtInt(0, RegistryCon.RegGetCosvTxt(0));
						 ritu.SetcosvtxtInt(1, RegistryCon.RegGetCosvTxt(1));
						}
	 					ritu.CosvTxtSet(lc);
						if (ritu.ShowDialog() == DialogResult.OK&&ritu.GetcosvtxtDat(-1)==0) {
						  docdis_int[40] = ritu.GetcosvtxtDat(0);
			  			  docdis_int[41]=ritu.GetcosvtxtDat(1);
					      hasid=1;
			 			}
                        ritu.Dispose();
					}
					// Declining the limits dialog abandons the start with nothing sent to the
					// device.
					if(hasid==0){return;} 
				  }
			    // The same stored-or-default choice is made for the real-time display settings.
			    lc = MaidispReadDef(8);
				if((main_chk1 & 4) == 4&&lc == 0){  //測定設定有り保存無し
				  DocdispRdAJo(2);                  // 集計ウィンドウ状態初期化
				  docdis_stri[0] = RegistryCon.RegGetViNGRSt(0);  // 原稿作製者
				  SetDoc_IniG(1);                   // 文字列型の値を格納
				  // The first setting packs two fields. For example, 0x0203 gives sel = 3 and
				  // docdis_int[0] = 2.
				  sel = defdis_int[0] & 0x00ff;
				  docdis_int[0] = (defdis_int[0]&0x0f00)>>8;
				  docdis_int[1] = 7+defdis_int[1];  // 集計単位
				  docdis_int[3]= defdis_int[3];     // 目盛り最大最小
				  docdis_int[4]= defdis_int[4];
				  docdis_int[6]= defdis_int[2];     // 測定間隔
			 	  for(lb=17;lb<26;lb++){
				    docdis_int[lb]=defdis_int[lb];
				  }
				  docdis_stri[1] = "0";  // グラフラベル出力
				  docdis_stri[2] = defdis_stri[0];
				  docdis_stri[3] = defdis_stri[1];
				  docdis_stri[4] = defdis_stri[2];
				  docdis_stri[6]= defdis_stri[3];
				  docdis_stri[7]= defdis_stri[4];
				  ir=0;
				  // Setting values 0–4 are kept in Docum_int[206–210] and 17–25 in
				  // Docum_int[211–219], with the five strings in header slots 5–9. The dialog path
				  // below stores them the same way.
				  for(lb=0;lb<5;lb++){                // 文書保存記憶
				    Docum_int[lb+206]=defdis_int[lb]; 
				  }
			 	  for(lb=17;lb<26;lb++){
				    Docum_int[lb+194]=defdis_int[lb];           
				  }
				  for(lb=0;lb<5;lb++){              // 文書保存名       
				    doc_Headary[lb+5]=defdis_stri[lb]; 
				  }	
				  ir=0;
				} else{
				 // The dialog is filled from the defaults when nothing is stored, otherwise from
				 // the registry.
				 RealTimeM kob = new RealTimeM(this, GetKisHlong(0),0);
				 if (lc == 0) {
				   for(lb=0;lb<5;lb++){
				    kob.SetrealtiInt(lb,defdis_int[lb])   ;    
				   }
			 	   for(lb=17;lb<26;lb++){
				    kob.SetrealtiInt(lb,defdis_int[lb]);           
				   }
				   for(lb=0;lb<5;lb++){
				    kob.SetrealtiStr(lb,defdis_stri[lb]);     
				   }
				 } else {
				   for(lb=0;lb<5;lb++){
				    kob.SetrealtiInt(lb, RegistryCon.RegGetRealTime(lb));
				   }
			 	   for(lb=17;lb<26;lb++){
				    kob.SetrealtiInt(lb, RegistryCon.RegGetRealTime(lb));
				   }
				   for(lb=0;lb<5;lb++){
				    kob.SetrealtiStr(lb,RegistryCon.RegGetRealTiSt(lb));         
				   }
				 }
				 kob.RealTimSet(lc);
				 if (kob.ShowDialog() == DialogResult.OK&&kob.GetrealtiDat(-1)==0) {
				   DocdispRdAJo(2);               // 集計ウィンドウ状態初期化
				   // When DocdispRead returns nonzero, the window layout values 0–7 and 15–25 and
				   // the author name come from the registry before the dialog's values overwrite
				   // part of them.
				   if(DocdispRead(1,1,2)!=0){     // デフォルト名称で
					 // マクロ値の取り込み
					for(lb=0;lb<8;lb++){
                        docdis_int[lb] = RegistryCon.RegGetViwNGR(lb);

				    }
					for(lb=15;lb<26;lb++){
                        docdis_int[lb] = RegistryCon.RegGetViwNGR(lb);
					}
					docdis_stri[0]= RegistryCon.RegGetViNGRSt(0);
					SetDoc_IniG(1);
				   }
				   sel = kob.GetrealtiDat(0) & 0x00ff;
				   docdis_int[0] = (kob.GetrealtiDat(0)&0x0f00)>>8;
				   docdis_int[1] = 7+kob.GetrealtiDat(1);// 条件のキャンセルは無視
				   docdis_int[3]= kob.GetrealtiDat(3);
				   docdis_int[4]= kob.GetrealtiDat(4);
				   docdis_int[6]= kob.GetrealtiDat(2);
				   for(lb=17;lb<26;lb++){
				     docdis_int[lb]=kob.GetrealtiDat(lb);
				   }
				   // 原稿表示条件記憶
				   docdis_stri[1] = "0";  // グラフラベル出力
				   docdis_stri[2] = kob.GetrealtiStr(0); // docdis_int[3]のｆｒｏｍ
				   docdis_stri[3] = kob.GetrealtiStr(1); // docdis_int[3]のｔｏ
				   docdis_stri[4] = kob.GetrealtiStr(2); // docdis_int[4]のｆｒｏｍ
				   docdis_stri[6]= kob.GetrealtiStr(3);  // 名称　年月日
				   docdis_stri[7]= kob.GetrealtiStr(4);  // 名称　年月日
				   
				   ir=0;
				   for(lb=0;lb<5;lb++){
				     Docum_int[lb+206]=kob.GetrealtiDat(lb); 
				   }
			 	   for(lb=17;lb<26;lb++){
				     Docum_int[lb+194]=kob.GetrealtiDat(lb);           
				   }
				   for(lb=0;lb<5;lb++){
				     doc_Headary[lb+5]=kob.GetrealtiStr(lb);     
				   }
				 }
                 kob.Dispose();
				}    // 文書保存ファイル初期値に表示条件設定取り込み完了
			  }
			}
		    // Reached with ir == 0 only after a path succeeds. It sets the running flag, stamps
		    // the start time, sends the start command with sel channels, waits 100 ms, then opens
		    // a graph window numbered by the incremented idiscoun[2].
		    if (ir == 0) {
				// リアルスタート　ＬＴへ
				main_sffg[120]=1;
				Docum_long[1]=0x02;
			    datsvreIni2(sel, System.DateTime.Now);
			    SetLTRealCab(sel, 0x34);             // ＬＴ コマンド送信
			    DelayMSec(100);
				idiscoun[2] += 1;
				ViewGraf seib = new ViewGraf(this, idiscoun[2], viewList.Count,GetKisHlong(0)+256);
                viewList.Add(seib);
				seib.Show();
		    }
         }
   		 catch (System.Exception e) {
	   	   MessageBox.Show("Error1015: " + e.Message);
		 }
		}
		// 測定中データの取り込み(1回)   			
        public int RealkoDatasav()
		{
		   // The number of bytes waiting decides below whether a whole frame can be read.
		   BytesR = 0; myFtdiDevice.GetRxBytesAvailable(ref BytesR); ma_usbbun = (int)BytesR;  // 送信と受信データ数
           int rv0 = -2;            // 戻り値（エラー番号）
           int rtm, rii, rio;
		   // One frame is chb + 2 bytes with chb = 4 × channels + 6. That is 8 channels → 40
		   // bytes, or 2 channels for code 10 → 16 bytes.
		   int cha=8;
		   int chb=4*cha+6;   //38
		   if((Docum_long[120]&0x00ff) == 10){        // LT-200Sの場合（MS不要）
				cha=2;                                // 測定チャンネル数
				chb=4*cha+6;     //14
		   }
          // Too few bytes returns -1 without reading, so the caller can poll again. More than 3000
          // waiting returns -10.
          if (BytesR < (uint)(chb+2)) { return -1; }
          if (BytesR > 3000) { return -10; }
          ma_BytesW = 0; ftStatus = myFtdiDevice.Read(ltC3r, (uint)(chb+2), ref ma_BytesW);
          if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
              // A frame with the wrong header values falls through to the buffer handling and
              // returns -2.
              if ((ltC3r[0] == 0x99)&&(ltC3r[1] == 0x99)&&(ltC3r[4] == 0x11)) { 
                rii=0;
			    for(rtm=0;rtm < chb;rtm++){
                  rii+=ltC3r[rtm];
                }
                // Only the low byte of the sum of bytes 0 to chb-1 is compared with byte chb. A
                // mismatch gives -3.
                if((byte)(rii&0x000000ff) != ltC3r[chb]){
				  rv0=-3;   // チェックサムエラー
                } else {
				  for(rtm=0;rtm<cha;rtm++){
					 rio=(rtm*4)+6;
					 // Each channel is 4 bytes, low byte first, from offset 6. For example, 10 27
					 // 00 00 gives 10000, and FF FF FF FF gives -1 through int wraparound.
					 rii=ltC3r[rio+3];rii=rii<<8;rii+=ltC3r[rio+2]; rii=rii<<8;rii+=ltC3r[rio+1]; rii=rii<<8;rii+=ltC3r[rio];
					 m_doubbf[rtm]=rii;        
                     // A temperature value of 10000 becomes 10.0. Other channels use the factor
                     // datsIni1Sub stored in Docum_doub[51 + channel].
                     if (GetTempVolt(rtm) == 1) {m_doubbf[rtm]*=0.001;}// 温度の場合
                     else {m_doubbf[rtm] *= Docum_doub[rtm+51];            }    // 最小桁係数だけ
				  }
				  // Each good frame is acknowledged. Only a successful acknowledgement returns 0
				  // and skips the buffer handling.
				  SetCommand(0x08);    // 集計返事
                  ma_BytesW = 0; 
				  ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
				  if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
					 rv0= -4;	// 返事できずエラストップかも
				  } else { 
					 return 0; 
				  }
				}
			  }
          }
         // Every failed read after the size checks passes through GetUSNDataOut before returning.
         GetUSNDataOut();                          // 受信バッファー修正
	  return rv0;      // 送信表示 ワーニングは入らない
	}
		// 標準ＬＴコマンドを送る
		private void SetLTRealCab(int isyu,byte bsel)
		{
			int lb,sum=0;
			main_sffg[117]=0;
			SetCommand(0x05);        // LT装置のリアルタイムモードを継続停止へ
			// Only the low 8 bits of isyu fit in byte 6. Bytes 0–7 are summed into bytes 8 and 9,
			// low byte first.
			ltC3t[2]=10;             // リアル開始なら４０を送ればよい
			ltC3t[6]=(byte)(isyu&0x0000ffff);      // リアル動作チャンネル数
			ltC3t[7]=bsel;          // 34 リアル開始 cc リアル中継続停止 AA リアル終了, ab 治具のみ
			for(lb=0;lb<8;lb++){
				sum+=ltC3t[lb];   
			}
			ltC3t[8]=((byte)(sum&0x000000ff));           // sum
			ltC3t[9]=((byte)((sum&0x0000ff00)>>8));
			
			// The port is left open here, and RealkoDatasav reads from it while the run lasts.
			if (EGCommOpen(10) != true){ return; }
			
			ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 10, ref ma_BytesW);
			if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
              if(GetLTCommand(5)==0){   
				// main_sffg[117] ends at 1 only if byte 4 of the reply equals 0xa3, at -1 for any
				// other reply, and stays 0 when no reply is read.
				if(ltC3s[4] != 0xa3){main_sffg[117]=-1;return;}
				else{main_sffg[117]=1;}              // 正常終了
			  }
			}
		}
		// Realstoｐボタンのsett
        public void SetStopBLabe(string stda)
        {
          DiStopB.disstobLab(stda);                        // 経過時間表示
	    }
		// Realスとっぷの値
        public int GetStopBFlag()
        {
		  return DiStopB.GetdisstbDat();
		}
		// リアルタイム測定処理読み込み終了処理
        public void GetEndbutchk(int ierr)              // 読み出しエラー番号
        {
			// The stop window may never have been created, so it is hidden only if it exists.
			if(DiStopB != null){
				DiStopB.Visible=false;
			}

		  SetLTRealCab(0x04,0xab);                         // ＬＴ コマンド送信
		  main_sffg[120]=0;
		  // The file menu and toolbar are re-enabled only when the run ended without an error
		  // number.
		  if(ierr == 0){              // 中止無しの場合   
		  	filMenuSet(1);
		  	toolBActivChek(1);
		  }
		  GetUSNDataOut();                               // 最終のバイトアウト
		  // Closing here releases the port that SetLTRealCab opened at the start.
		  EGCommClose(0, 0);                       // リアルタイム終了での受信バッファー修正
		}

		// 文書作成中の測定条件の初期化・作製はオリジナルのLIS-200D3の形式を踏む
		private void datsvreIni1(string filn,byte[] bc3r)
        {
          int lb;
          DocViewClose();                           // それまでの文書を閉じる
          // Every document array is zeroed and the header list is rebuilt with 128 empty strings,
          // so no value from the previous document survives.
          for(lb=0;lb<Docum_int.Length;lb++){Docum_int[lb]=0;}
	      for(lb=0;lb<Docum_long.Length;lb++){Docum_long[lb]=0;}
	      for(lb=0;lb<Docum_doub.Length;lb++){Docum_doub[lb]=0;}
	      for(lb=0;lb<Docum_byte.Length;lb++){Docum_byte[lb]=0;}
		  doc_Headary.Clear();
	      for(lb=0;lb<128;lb++){doc_Headary.Add("");}
	   	   int la = filn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);   
   		   String ki = filn.Remove(la, (filn.Length - la));
		   // The save file's directory becomes the next starting folder for opening files.
		   RegistryCon.SetRegData("OpenFL8S","SavDiret",ki);     // 次回はこのディレクトリから
          Docum_savnam=filn;                        // 記憶文書に表示	
          ClrDoc_AryLon13All(1);                    // 記録の先頭とマークはロガーから読んだものだけ
          ClrDoc_AryLon13All(3);
          filItemAdd(filn,0);    // file下部の名称追加  datsIni1()(名称で記憶するだけ)
          // datsIni1Sub must run first because the check below reads the Docum_long[120] value it
          // sets. Docum_int[3] then becomes 3 or 9, which RealkoDatasav and datsvreIni2 use as a
          // count.
          datsIni1Sub(TByteuiInt(bc3r,86),bc3r);     // LT-200S測定条件取り出し
	      if((Docum_long[120]&0x00ff) == 10){
		 	Docum_int[3]= 3;                           // MSなしなので代用場所
		  } else {
		 	Docum_int[3]= 9;                           // MSなしなので代用場所
		  }
		  // LtCondiSet in display mode reads these saved bytes back.
		  for(lb=0;lb<128;lb++){
		    Docum_byte[lb]=bc3r[lb];               // 送信データはＬＴ－２００ただし下２バイトは３倍になっている
		  }
		}
		
		private void datsIni1Sub(int iksy,byte[] bc3r)
		{
		  int lb,ir;
		  // Indexes 0–9 give factors from 10^-6 to 10^3, and indexes 10–14 give 1.
		  double[] docm=new double[] {0.000001,0.00001,0.0001,0.001,0.01,0.1,1,10,100,1000,
											   1,1,1,1,1};// 温度の時 小数点以下は丸める
		  int cha=8;
		  Docum_long[120]=iksy;                               // 測定系統
		  if((Docum_long[120]&0x00ff) == 10){
			 cha=2;			// ＬＴ－２００Ｓの場合
		  }
		  for(lb=0;lb<cha;lb++){
		   // Each channel packs the word at offset 104 + 2ch into the upper 32 bits and the word
		   // at 32 + 2ch into the lower bits.
		   Docum_long[lb+101]=TByteuiInt(bc3r,((lb*2)+104));   // CH設定
		   Docum_long[lb+101] = Docum_long[lb+101] << 32;
		   Docum_long[lb+101] += TByteuiInt(bc3r, ((lb * 2) + 32));
		   // When bits 13–15 of the low word are 001, bits 6–9 pick the factor, e.g. 0x2080 gives
		   // index 2 and 0.0001. Any other pattern sets Docum_long[109] to 1.
		   if((Docum_long[lb+101]&0xe000) == 0x2000) {	
             ir=(int)(Docum_long[lb + 101] & 0x03c0) >> 6;// 係数の０から９
			 Docum_doub[lb+51]=docm[ir];
           }else{
			 Docum_long[109]=1;
		   }
		  }
        }
		// 纏めウィンドウでスタートを押したときに実行
		// datesave()と同時に動作時間初期値を設定
		// この設定が失敗したらどの処理もしない
        private void datsvreIni2(int isyu,DateTime dtim)
		{
        	int ly;
        	// 1000 stays as the interval if docdis_stri[2] is not a number, because the conversion
        	// exception is swallowed.
        	long time=1000;// ms
			int[] timbf=new int[6];
        	for(ly=0;ly<6;ly++){timbf[ly]=0;}
		    GetTimSttoInt(dtim.ToString(),ref timbf);  // 年月日の文字列からint型に	
			for(ly=0;ly<6;ly++){Docum_int[21+ly]=timbf[ly];    // 年月日を可変に
			}
			SetDoc_IniG(1);
			// The saved graph size is restored only when the stored grafsiz2 value is positive.
			ly=RegistryCon.GetRegData("RealTi8S","grafsiz2",0);
			if(ly >0){
			 docdis_int[10]=RegistryCon.GetRegData("RealTi8S","grafsiz0",0);
			 docdis_int[11]=RegistryCon.GetRegData("RealTi8S","grafsiz1",0);
			 docdis_int[12]=ly;
			 docdis_int[13]=RegistryCon.GetRegData("RealTi8S","grafsiz3",200);
			}
	        filMenuSet(2);
			Docum_int[2]=isyu;            // 測定系統
			Docum_byte[14]=(byte)isyu;    // LT200S save形式
            
		    // グラフタイトルのLT自身
			try{
              time=Convert.ToInt64(docdis_stri[2]);   // 内容はDocum_int[1]*1000と同じ
			}catch{
			}
	 		InitDocmSet(time);            // ここで条件が取り出され、chk2,3も行う
		    doc_ofmminiset(0);            // 測定条件の一部					   
			// 集計データ等の初期化
			for(ly=0;ly<Docum_int[3];ly++){m_readbf[ly]=0;}
		    Docum_long[0]=0x01;             // 最後まで行けば測定文書保存
     
	   	    // ストップボタン使用
		    if (DiStopB == null) {
				DiStopB = new DispStopB(this);
				DiStopB.Show();
			    DiStopB.Setdisisel(0); 
				DiStopB.SetDesktopLocation(25, 25);
			} else {
				DiStopB.disstobLab("");
				DiStopB.Resetdisstbfg();
		       	DiStopB.Setdisisel(0);       // ストップ初期化
				DiStopB.Visible=true;
			    DiStopB.disstobBEnb(true);
			}
	        DiStopB.disstobBCol(Color.Red);            // ストップボタン赤
			DiStopB.disstobBut("終了");
	        DiStopB.disstobTit(" リアルタイム終了");   // １行表示の場合
		    DiStopB.SetProgBVis(false);                // プログレスバー不要
			// Two file starts are followed by the header write, in that order.
			FWritd(0,0,-1,0,0);    // file開始 通常は下部の履歴に入っている
            FWritd(1,0,-1,0,0);            // file開始 
			FWritd(0,0,0,0,0);             // ヘッダー書込み
		}
	}
}
