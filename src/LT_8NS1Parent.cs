/*
 * Downloads recorded measurements from a two-channel or eight-channel logger over an FTDI USB link
 * and stores them as an .ls8 document, then manages the menus, recent-file list and MDI views that
 * display that document. A download first sends a status query (LtDataSavStat), then requests
 * pages from the device. Each 8-byte or 32-byte slot is decoded into time-plus-channel rows in
 * m_wridbf, which are flushed in blocks to the main data file and, when there are several records,
 * to per-record segment files. Header means and optional text, CSV and event files are written
 * after that. The public arrays are the state the views and helper methods share. main_sffg[120]
 * is the logger status flag: 1 while busy, 0 on success, -1 on user abort, -2 on failure. Handlers
 * refuse logger or view actions while it is nonzero. main_sffg[116] carries a one-shot command to
 * the active view.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Drawing.Printing;
using FTD2XX_NET;

namespace LT_8NS1
{
	public partial class LT_8NS1Parent : System.Windows.Forms.Form
	{
		/// <summary>
		/// Command frame. SetCommand fills the fixed part. The request methods fill bytes 2 and 6
		/// to 11 and send 12 bytes; the status query sends 8.
		/// </summary>
		public byte[] ltC3t = new byte[128];          // 送信フレーム
		/// <summary>
		/// Reply buffer that every parser indexes. The final drain of the receive queue caps its
		/// read at this buffer's 1024 bytes.
		/// </summary>
		public byte[] ltC3r = new byte[1024];         // 受信データ本体
		public byte[] ltC3s = new byte[8];            // 受信ヘッダー
		/// <summary>
		/// Besides the comment's ranges, [120] is the logger status flag described above, [116] is
		/// a command code read by the active view (1 record jump, 2 mark jump, 3 display
		/// conditions, 16 print), and [106] is 1 while the realtime-condition dialog is open.
		/// </summary>
		public int[] main_sffg = new int[1024];       // フラグ（[104]～[120]は共通、他はウィンドウ別）
		/// <summary>
		/// The constructor ORs the two registry values in unchanged, so each option takes effect
		/// only if its stored value carries the bit value 2 or 4.
		/// </summary>
		public int main_chk1;                         // オプション 2:記録時テキスト 4:リアルタイム条件スキップ
		public int[] Docum_int = new int[256];
		public long[] Docum_long = new long[128];
		public double[] Docum_doub = new double[112];
		public byte[] Docum_byte = new byte[128];
		public string Docum_savnam = "";              // 文書（.ls8）の名称
		public DateTime docum_STim, dtemp_STim;        // 文書の開始時刻・記録の開始時刻
		public ArrayList doc_arrayl0 = new ArrayList(), doc_arrayl1 = new ArrayList(), doc_arrayl2 = new ArrayList(),
			doc_arrayl3 = new ArrayList(), doc_arrayl4 = new ArrayList(), doc_arrayl6 = new ArrayList();
		public ArrayList doc_Headary = new ArrayList();
		public int[] docdis_int = new int[256];
		public long[] docdis_long = new long[32];
		public double[] docdis_dou = new double[3];
		public string[] docdis_stri = new string[8];
		public int[] defdis_int = new int[32];
		public string[] defdis_stri = new string[8];
		/// <summary>
		/// FReadd fills this buffer. The text export reads one row from it and takes channels from
		/// index 1 upward, because index 0 holds the time.
		/// </summary>
		public double[] m_readbf = new double[65536 * 2];
		/// <summary>
		/// Staging buffer for decoded rows: one time value then the channels, so 3 values per row
		/// for two channels and 9 for eight. It is flushed once 8000 values are reached.
		/// </summary>
		public double[] m_wridbf = new double[65536];
		public double[] m_doubbf = new double[8];
		public double[] workdobf = new double[64];
		/// <summary>
		/// datasvicu &gt; 1 makes the download split the data into per-record segment files; with
		/// exactly 1, the first empty slot ends the download. iotemsiz counts pages including the
		/// header page. ioivnsiz is the difference of two status fields and drives the event-list
		/// export.
		/// </summary>
		public int datasvicu, iotemsiz, ioivnsiz;     // 記録数・読込みページ数・イベントページ数
		public uint ma_BytesW, BytesR, getlt_num;
		public FTDI.FT_STATUS ftStatus;
		public FTDI myFtdiDevice = new FTDI();
		public int ma_usbbun, ma_WinMin, disprooffg;
		public string mast_Data, mast_Memo;           // ソフトの存在するディレクトリ・作業ディレクトリ
		/// <summary>
		/// Highest item number opened so far for each view kind. New views are numbered one past
		/// it, and DocViewClose resets both to 0.
		/// </summary>
		public int[] idiscoun = new int[4];           // [1]数値 [2]グラフ ウィンドウ数
		public ArrayList viewList = new ArrayList();
		public DispStopB DiStopB;
		public DispProgres ProgForm;
		public PrinterSettings maiprnset = new PrinterSettings();

		public LT_8NS1Parent()
		{
			InitializeComponent();
			// Start the string slots as empty strings, so concatenation and the != "" tests never
			// meet null.
			for (int i = 0; i < docdis_stri.Length; i++) { docdis_stri[i] = ""; defdis_stri[i] = ""; }
			// Pre-size the header list so indexed reads such as doc_Headary[lb + 5] work before
			// any document is loaded.
			for (int i = 0; i < 128; i++) { doc_Headary.Add(""); }
			mast_Data = Application.StartupPath;
			// Working directory under the user's local application data. Directory.CreateDirectory
			// does nothing if the directory already exists.
			mast_Memo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LT_8NS1");
			Directory.CreateDirectory(mast_Memo);
			filMenuSet(0);
			toolBActivChek(0);
			filGrafrecMenuI.Checked = RegistryCon.GetRegData("MainL8S", "GrafRecn", 0) == 1;
			graTitlePMenuI.Checked = RegistryCon.GetRegData("MainL8S", "TitlPath", 0) == 1;
			// An empty name adds nothing; it only loads the four remembered files from the
			// registry into the menu.
			filItemAdd("", 0);
			main_chk1 |= RegistryCon.GetRegData("MainL8S", "TextSave", 0) | RegistryCon.GetRegData("MainL8S", "RealSkip", 0);
			ltcTextSaveMenuI.Checked = (main_chk1 & 2) == 2; ltcRealCSkipMenuI.Checked = (main_chk1 & 4) == 4;
		}

		// 計測データの読み込み（２チャンネル機）
		public void GetDaSavLT2Sub()
		{
			// Two-channel download. ierr records a user abort and ig a communication, write or
			// exception failure; both are turned into the status flag after the try block. A page
			// holds 8 slots of 8 bytes. A slot whose bytes 3 and 2 are 80 and 87 starts a new
			// record header; otherwise the slot is two signed 32-bit channel values.
			int ierr = 0, ig = 0;
			try
			{
				int i, j, k, m, cnt1 = 0, ist0, ist1;
				int icwrt = 0, n1 = 1;
				long dsmtim, cnt0 = 0, ssmtim = 0, dwcvt = 0, dwcvt0 = 0, ssmtim0 = 0;
				double del_tim = 0, ctim;
				string sttmp, sttmp2;

				main_sffg[120] = 1;
				// If the port cannot be opened, the method returns at once. No closing command is
				// sent because no download was started.
				if (EGCommOpen(10) == false) { main_sffg[120] = -2; return; }
				// Page 0 is the header. GetLTDataSav waits for its reply, so ltC3r holds the
				// header that DaSavLT2Sub1 parses next.
				if (GetLTDataSav(0, 0) > 0) { ig = 1; goto Outd; }
				DaSavLT2Sub1(0);
				dsmtim = DocGetSamplR(Docum_int[2]);
				// Number format built from the low byte of docdis_int[1]; for example, 3 gives
				// "{0:F3}".
				sttmp2 = "{0:F" + (docdis_int[1] & 0xff) +
					"}";
				// ist0 (bits 4 to 7) chooses .txt when 0 and .csv otherwise, and is passed to the
				// separator and time-string helpers. ist1 (bits 8 to 11) is passed to those
				// helpers as well.
				ist0 = (docdis_int[0] & 0xf0) >> 4;
				ist1 = (docdis_int[0] & 0xf00)>> 8;
				// The first record's start time becomes the document origin. Later record starts
				// are measured in milliseconds from here.
				docum_STim = dtemp_STim;
				FWritd(0, 0, 0, 0, 0);
				// For several records, the segment-1 header and data are prepared, list files 0 to
				// 4 are deleted, and the lists are reseeded. Lists 0, 1 and 2 then hold the
				// interval, the starting sample index 0 and an empty label.
				if (datasvicu > 1)
				{
					doc_ofmminiset(30);
					FWritd(0, 1, -1, 0, 0);
					FWritd(1, 1, -1, 0, 0);
					File.Delete(GetFilPTM(0));
					File.Delete(GetFilPTM(1));
					File.Delete(GetFilPTM(2));
					File.Delete(GetFilPTM(3));
					File.Delete(GetFilPTM(4));
					doc_arrayl0.Clear();
					doc_arrayl1.Clear();
					doc_arrayl2.Clear();
					doc_arrayl3.Clear();
					doc_arrayl4.Clear();
					doc_arrayl0.Add(dsmtim);
					doc_arrayl1.Add(cnt0);
					doc_arrayl2.Add("");
				}
				DelayMSec(2);
				// Starts at page 1 because page 0 was the header.
				for (j = 1; j < iotemsiz; j++)
				{
					if (ProgForm.GetProgreAbflg() == 1)
					{
						ierr = 1;
						break;
					}
					// Progress reaches 100 % here, or 70 % when a text or event export follows.
					// For example, page 50 of 200 with k = 70 shows 17 %.
					k = 100;
					if ((ioivnsiz > 0) || ((main_chk1 & 2) > 0))
						k = 70;
					m = (j * k) / iotemsiz;
					sttmp = m + "％";
					ProgForm.DisProgrePer(m);
					ProgForm.DisProgreLab(sttmp);
					// A fresh page request is sent on page 1 and every 60th page. A positive
					// GetLTCommand(12) result ends the page loop early and keeps the rows read so
					// far.
					if ((j == 1) || ((j % 60) == 0))
					{
						if (GetLTDataSPr(j) > 0) { ig = 1; goto Outd; }
					}
					if (GetLTCommand(12) > 0) break;
					for (k = 0; k < 8; k++)
					{
						// cnt1 counts slots still to skip. After a record header it is set to 8,
						// so the header's whole page is passed over.
						if (cnt1 > 0) goto Skip;
						i = k * 8;
						if ((k == 0) && (ltC3r[3] == 80) && (ltC3r[2] == 87))
						{
							// Closing the previous record flushes its pending rows twice. They go
							// to the main file at value offset ssmtim, then, with times made
							// relative to the record start by subtracting del_tim, to segment n1
							// at offset dwcvt. DataSaveSub2 then writes that segment's means.
							if (icwrt > 0)
							{
								if (FWritd(1, 0, 0, icwrt, ssmtim) != 0) { ig = 1; goto Outd; }
								ssmtim = cnt0 * 3;
								for (i = 0; i < icwrt / 3; i++)
									m_wridbf[i * 3] -= del_tim;
								if (FWritd(1, n1, 0, icwrt, dwcvt) != 0) { ig = 1; goto Outd; }
							}
							DataSaveSub2(n1, dwcvt0, 3);
							dwcvt = 0;
							dwcvt0 = 0;
							icwrt = 0;
							// The next segment's header is parsed from this page with the
							// offset-30 set active. Its start time, taken relative to docum_STim,
							// continues the running timestamp ssmtim0.
							n1++;
							DaSavLT2Sub1(n1);
							dsmtim = DocGetSamplR(Docum_int[2]);
							ctim = (dtemp_STim - docum_STim).TotalMilliseconds;
							del_tim = ctim;
							ssmtim0 = (long)ctim;
							cnt1 = 8;
							// List entries for the new record: its sample interval, the index of
							// its first sample in the main file, and an empty label.
							doc_arrayl0.Add(dsmtim);
							doc_arrayl1.Add(cnt0);
							doc_arrayl2.Add("");
						}//fin_if
						else
						{
							// Bytes 2 and 3 both 0xaa mark an empty slot. With a single record
							// this ends the whole download: j is pushed to iotemsiz, so the outer
							// loop also stops.
							if ((ltC3r[i + 2] == 0xaa) && (ltC3r[i + 3] == 0xaa))
							{
								if (datasvicu == 1) { j = iotemsiz; break; }
								goto Skip;
							}//fin_if
							// Writes the timestamp and two scaled values at m_wridbf[icwrt]
							// onward. DataSaveSub2 later divides workdobf at the same indices (1
							// to 2, or 31 to 32 for segments) by the sample count.
							SaveDataSet(icwrt, i, ssmtim0, 2);
							for (i = 1; i < 3; i++)
								doc_ofmxmi1ds(i, m_wridbf[icwrt + i]);
							if (datasvicu > 1)
							{
								for (i = 1; i < 3; i++)
									doc_ofmxmi1ds(i + 30, m_wridbf[icwrt + i]);
								dwcvt0++;
							}//fin_if
							cnt0++;
							icwrt += 3;
							ssmtim0 += dsmtim;
							// Flush point. Rows of 3 reach 8001 values after 2667 rows, which is
							// well inside the 65536-value buffer.
							if (icwrt >= 8000)
							{
								if (FWritd(1, 0, 0, icwrt, ssmtim) != 0) { ig = 1; goto Outd; }
								// ssmtim becomes the main-file value offset right after every row
								// written so far, so the next flush appends.
								ssmtim = cnt0 * 3;
								if (datasvicu > 1)
								{
									for (i = 0; i < icwrt / 3; i++)
										m_wridbf[i * 3] -= del_tim;
									if (FWritd(1, n1, 0, icwrt, dwcvt) != 0) { ig = 1; goto Outd; }
									// Same append offset, counted within the current segment.
									dwcvt = dwcvt0 * 3;
								}
								icwrt = 0;
							}
						}
Skip:
						if (cnt1 > 0) cnt1--;
					}
				}
				// Writes rows left over from a page loop that ended between flush points.
				if (icwrt > 0)
				{
					if (FWritd(1, 0, 0, icwrt, ssmtim) != 0) { ig = 1; goto Outd; }
					if (datasvicu > 1)
					{
						for (i = 0; i < icwrt / 3; i++)
							m_wridbf[i * 3] -= del_tim;
						if (FWritd(1, n1, 0, icwrt, dwcvt) != 0) { ig = 1; goto Outd; }
					}
				}
				// Closing list entries: the last sample index is cnt0 - 1. The lists are written
				// to their files and the final segment's means are stored.
				if (datasvicu > 1)
				{
					doc_arrayl0.Add(dsmtim);
					doc_arrayl1.Add(cnt0 - 1);
					doc_arrayl2.Add("");
					ALWrite(0, doc_arrayl0);
					ALWrite(1, doc_arrayl1);
					ALWrite(2, doc_arrayl2);
					DataSaveSub2(n1, dwcvt0, 3);
				}//fin_if
				// Reloads the header before DataSaveSub2(0, ...) writes whole-file means and the
				// total count cnt0 into it.
				FReadd(0, 0, 0, 0, 0);
				DataSaveSub2(0, cnt0, 3);
				if ((main_chk1 & 2) == 2)
				{
					Doc_IniOpSu(0);
					sttmp = Docum_savnam;
					// The export name replaces the extension; for example, "data.ls8" becomes
					// "dataTEXT.csv". A dot at index 0 is not treated as an extension.
					i = Docum_savnam.LastIndexOf('.');
					if (i > 0) sttmp = Docum_savnam.Remove(i,
					    Docum_savnam.Length - i);
					if (ist0 == 0) sttmp = sttmp + "TEXT.txt";
					else sttmp = sttmp + "TEXT.csv";
					FileStream afs0 = new FileStream(sttmp,
						FileMode.Create, FileAccess.Write);
					StreamWriter wfs0 = new StreamWriter(afs0);
					sttmp = "";
					// Bit 0x1000 of docdis_int[0] adds a column-title row.
					if ((docdis_int[0] & 0x1000) == 0x1000)
					{
						sttmp = GetTxAddTx(ist1, ist0);
						for (i = 1; i < 3; i++)
						{
							sttmp += i + "ch";
							if (i < 2) sttmp += GetCsvTabS(ist0);
						}
						wfs0.Write(sttmp + "\r\n");
					}//fin_if
					// ssmtim is reused as the row index. Each row is read back from the data file,
					// with Docum_int[3] used as both the row stride and the value count.
					for (ssmtim = 0; ssmtim < cnt0; ssmtim++)
					{
						// The abort check and progress update run every 20 rows, covering 70 to
						// 100 %, or 70 to 85 % when an event list follows. For example, row 500 of
						// 1000 at scale 30 shows 85 %.
						if ((ssmtim % 20) == 0)
						{
							if (ProgForm.GetProgreAbflg() == 1)
							{
								ierr = 1;
								break;
							}
							i = 30;
							if (ioivnsiz > 0)
								i = 15;
							m = (int)((ssmtim * i) / cnt0) + 70;
							sttmp = m + "％";
							ProgForm.DisProgrePer(m);
							ProgForm.DisProgreLab(sttmp);
						}//endm_if
						sttmp = "";
						FReadd(1, 0, ssmtim * Docum_int[3], Docum_int[3], 0);
						for (i = 1; i < 3; i++)
						{
							del_tim = m_readbf[i];
							sttmp += mainDoTDiOpSh(del_tim, sttmp2);
							if (i < 2) sttmp += GetCsvTabS(ist0);
						}//fin_for
						sttmp += "\r\n";
						wfs0.Write(DocDaTimeSt(ist0, ist1, 0, ssmtim, ssmtim) + sttmp);
					}//fin_for
					wfs0.Close();
					afs0.Close();
				}//fin_if
				// Reads and discards up to 1024 bytes still waiting in the receive queue, into
				// ltC3r, so they are not left in it.
				BytesR = 0;
				myFtdiDevice.GetRxBytesAvailable(ref BytesR);
				if (BytesR > 0)
				{
					ma_BytesW = 0;
					BytesR = (BytesR > 1024) ? 1024 : BytesR;
					ftStatus = myFtdiDevice.Read(ltC3r, BytesR, ref ma_BytesW);
				}
				// Success is flagged only when the whole sequence ran; a jump to Outd skips this,
				// and ig and ierr below turn it into -2 for a failure or -1 for a user abort.
				main_sffg[120] = 0;
				Outd:
				DelayMSec(10);
				// The closing command always goes to the device, including after an error jump or
				// an exception (below), so the logger leaves download mode.
				GetLTDataSav(0, 0x8000);
				EGCommClose(0, 0);
			}//foo_try
			catch (Exception er)
			{
				MessageBox.Show("Error1014: " + er.Message);
				ig = 1;
				GetLTDataSav(0, 0x8000);
				EGCommClose(0, 0);
			}//fin_try
			// Checked in this order, a user abort (-1) overrides a failure (-2) and the 0 set on a
			// completed run.
			if (ig > 0) main_sffg[120] = -2;
			if (ierr == 1) main_sffg[120] = -1;
		}

		/// <summary>
		/// Marks the logger busy and starts the progress form. LtDataSavStat reads main_sffg[120]
		/// after this call returns to decide whether to open a graph.
		/// </summary>
		private void GetDataSave()
		{
			Doc_progressDs(1);
			main_sffg[120] = 1;
			ProgForm.DisProstrsta(1);
		}

		// 計測データの読み込み（８チャンネル機）
		public void GetDataSaveSub()
		{
			// Eight-channel download. It follows the two-channel method, with 32-byte slots, 8
			// channels and rows of 9 values, plus two differences. Bit 0x02 of header byte 5
			// (i2ch) gives each data slot a following slot with its own time. Finished records are
			// also exported as an event list.
			int ierr = 0, ig = 0;
			try
			{
				int i, j, k, m, n, cnt1 = 0;
				int ist0, ist1;
				// On page 0 the first 6 slots are the header, so data starts at slot 6. It drops
				// to 0 once the page-1 request is sent.
				int i1 = 6;
				int icwrt = 0, n1 = 1;
				int[] datinf = new int[6];
				long dsmtim, cnt0 = 0, ssmtim = 0, dwcvt = 0, dwcvt0 = 0, ssmtim0 = 0, i2ch;
				double del_tim = 0, ctim;
				string sttmp, sttmp2, sttmp3;

				main_sffg[120] = 1;
				if (EGCommOpen(10) == false) { main_sffg[120] = -2; return; }
				if (GetLTDataSav(0, 0) > 0) { ig = 1; goto Outd; }
				// Whole 32-byte slots in the reply, counting the 2 bytes beyond them as not part
				// of any slot.
				n = (int)(getlt_num - 2) / 32;
				DataSaveSub1(0);
				dsmtim = DocGetSamplR(Docum_int[2]);
				i2ch = Docum_int[4] & 0x02;
				i = (docdis_int[1] & 0xff00) >> 8;
				// Format for channels whose GetTempVolt result is not 1. Its decimals come from
				// the high byte of docdis_int[1], while sttmp2 uses the low byte.
				sttmp3 = "{0:F" + i +
					"}";
				sttmp2 = "{0:F" + (docdis_int[1] & 0xff) +
					"}";
				ist0 = (docdis_int[0] & 0xf0) >> 4;
				ist1 = (docdis_int[0] & 0xf00)>> 8;
				docum_STim = dtemp_STim;
				FWritd(0, 0, 0, 0, 0);
				if (datasvicu > 1)
				{
					doc_ofmminiset(30);
					FWritd(0, 1, -1, 0, 0);
					FWritd(1, 1, -1, 0, 0);
					File.Delete(GetFilPTM(0));
					File.Delete(GetFilPTM(1));
					File.Delete(GetFilPTM(2));
					File.Delete(GetFilPTM(3));
					File.Delete(GetFilPTM(4));
					doc_arrayl0.Clear();
					doc_arrayl1.Clear();
					doc_arrayl2.Clear();
					doc_arrayl3.Clear();
					doc_arrayl4.Clear();
					doc_arrayl0.Add(dsmtim);
					doc_arrayl0.Add(i2ch);
					doc_arrayl1.Add(cnt0);
					doc_arrayl2.Add("");
				}
				DelayMSec(2);
				for (j = 0; j < iotemsiz; j++)
				{
					if (ProgForm.GetProgreAbflg() == 1)
					{
						ierr = 1;
						break;
					}
					k = 100;
					if((ioivnsiz > 0) || ((main_chk1 & 2) > 0))
						k = 70;
					m = (j * k) / iotemsiz;
					sttmp = m + "％";
					ProgForm.DisProgrePer(m);
					ProgForm.DisProgreLab(sttmp);
					// && binds tighter than ||, so requests go out on page 1 and on pages 60, 120
					// and so on, but never on page 0.
					if ((j == 1) || ((j % 60) == 0) && (j > 0))
					{
						if (GetLTDataSPr(j) > 0) { ig = 1; goto Outd; }
						i1 = 0;
					}
					// Page 0 reuses the header reply already in ltC3r. Later pages are read here,
					// and n is recomputed from each reply's length.
					if (j >= 1)
					{
						if (GetLTCommand(12) > 0) break;
						n = (int)(getlt_num - 2) / 32;
					}
					for (k = i1; k < n; k++)
					{
						if (cnt1 > 0) goto Skip;
						i = k * 32;
						if ((k == 0) && (ltC3r[3] == 80) && (ltC3r[2] == 87))
						{
							if (icwrt > 0)
							{
								if (FWritd(1, 0, 0, icwrt, ssmtim) != 0) { ig = 1; goto Outd; }
								ssmtim = cnt0 * 9;
								for (i = 0; i < icwrt / 9; i++)
									m_wridbf[i * 9] -= del_tim;
								if (FWritd(1, n1, 0, icwrt, dwcvt) != 0) { ig = 1; goto Outd; }
							}
							DataSaveSub2(n1, dwcvt0, 9);
							dwcvt = 0;
							dwcvt0 = 0;
							icwrt = 0;
							n1++;
							DataSaveSub1(n1);
							dsmtim = DocGetSamplR(Docum_int[2]);
							i2ch = Docum_int[4] & 0x02;
							ctim = (dtemp_STim - docum_STim).TotalMilliseconds;
							del_tim = ctim;
							ssmtim0 = (long)ctim;
							// Set to 6 so the rest of the header's 6 slots are skipped.
							cnt1 = 6;
							doc_arrayl0.Add(dsmtim);
							doc_arrayl0.Add(i2ch);
							doc_arrayl1.Add(cnt0);
							doc_arrayl2.Add("");
						}
						else
						{
							if ((ltC3r[i + 2] == 0xaa) && (ltC3r[i + 3] == 0xaa))
							{
								if (datasvicu == 1) { j = iotemsiz; break; }
								goto Skip;
							}
							SaveDataSet(icwrt, i, ssmtim0, 8);
							// With i2ch set, the timestamp comes from the time slot that follows.
							// It is taken in ms from docum_STim plus ltC3r[i + 60] * 100 + ltC3r[i
							// + 61]; for example, 3 and 45 add 345. cnt1 = 2 then skips that time
							// slot.
							if (i2ch > 0)
							{
								dtemp_STim = SvGaibuTimSet(i + 32);
								ctim = (dtemp_STim - docum_STim).TotalMilliseconds;
								ssmtim0 = (long)ctim;
								m = ltC3r[i + 60];
								m_wridbf[icwrt] = ssmtim0 + ((m * 100) + ltC3r[i + 61]);
								cnt1 = 2;
							}
							for (i = 1; i < 9; i++)
								doc_ofmxmi1ds(i, m_wridbf[icwrt + i]);
							if (datasvicu > 1)
							{
								for (i = 1; i < 9; i++)
									doc_ofmxmi1ds(i + 30, m_wridbf[icwrt + i]);
								dwcvt0++;
							}
							cnt0++;
							// 8001 values are reached after 889 rows of 9, which triggers the
							// flush below.
							icwrt += 9; //8ch +1
							ssmtim0 += dsmtim;
							if (icwrt >= 8000)
							{
								if (FWritd(1, 0, 0, icwrt, ssmtim) != 0) { ig = 1; goto Outd; }
								ssmtim = cnt0 * 9;
								if (datasvicu > 1)
								{
									for (i = 0; i < icwrt / 9; i++)
										m_wridbf[i * 9] -= del_tim;
									if (FWritd(1, n1, 0, icwrt, dwcvt) != 0) { ig = 1; goto Outd; }
									dwcvt = dwcvt0 * 9;
								}
								icwrt = 0;
							}
						}
Skip:
						if (cnt1 > 0) cnt1--;
					}
				}
				if (icwrt > 0)
				{
					if (FWritd(1, 0, 0, icwrt, ssmtim) != 0) { ig = 1; goto Outd; }
					if (datasvicu > 1)
					{
						for (i = 0; i < icwrt / 9; i++)
							m_wridbf[i * 9] -= del_tim;
						if (FWritd(1, n1, 0, icwrt, dwcvt) != 0) { ig = 1; goto Outd; }
					}
				}
				if (datasvicu > 1)
				{
					doc_arrayl0.Add(dsmtim);
					doc_arrayl0.Add(i2ch);
					doc_arrayl1.Add(cnt0 - 1);
					doc_arrayl2.Add("");
					ALWrite(0, doc_arrayl0);
					ALWrite(1, doc_arrayl1);
					ALWrite(2, doc_arrayl2);
					DataSaveSub2(n1, dwcvt0, 9);
				}//fin_if
				FReadd(0, 0, 0, 0, 0);
				DataSaveSub2(0, cnt0, 9);
				if ((main_chk1 & 2) == 2)
				{
					Doc_IniOpSu(0);
					sttmp = Docum_savnam;
					i = Docum_savnam.LastIndexOf('.');
					if (i > 0) sttmp = Docum_savnam.Remove(i,
					    Docum_savnam.Length - i);
					if (ist0 == 0) sttmp = sttmp + "TEXT.txt";
					else sttmp = sttmp + "TEXT.csv";
					FileStream afs0 = new FileStream(sttmp,
						FileMode.Create, FileAccess.Write);
					StreamWriter wfs0 = new StreamWriter(afs0);
					sttmp = "";
					if ((docdis_int[0] & 0x1000) == 0x1000)
					{
						sttmp = GetTxAddTx(ist1, ist0);
						for (i = 1; i < 9; i++)
						{
							sttmp += i + "ch";
							if (i < 8) sttmp += GetCsvTabS(ist0);
						}
						wfs0.Write(sttmp + "\r\n");
					}//fin_if
					for (ssmtim = 0; ssmtim < cnt0; ssmtim++)
					{
						if ((ssmtim % 20) == 0)
						{
							if (ProgForm.GetProgreAbflg() == 1)
							{
								ierr = 1;
								break;
							}
							i = 30;
							if (ioivnsiz > 0)
								i = 15;
							m = (int)((ssmtim * i) / cnt0) + 70;
							sttmp = m + "％";
							ProgForm.DisProgrePer(m);
							ProgForm.DisProgreLab(sttmp);
						}//endm_if
						sttmp = "";
						FReadd(1, 0, ssmtim * Docum_int[3], Docum_int[3], 0);
						for (i = 1; i < 9; i++)
						{
							del_tim = m_readbf[i];
							if (GetTempVolt(i - 1) == 1)
								sttmp += mainDoTDiOpSh(del_tim, sttmp2);
							else
								sttmp += String.Format(sttmp3, del_tim);
							if (i < 8) sttmp += GetCsvTabS(ist0);
						}//fin_for
						sttmp += "\r\n";
						wfs0.Write(DocDaTimeSt(ist0, ist1, 0, ssmtim, ssmtim) + sttmp);
					}//fin_for
					wfs0.Close();
					afs0.Close();
				}//fin_if
				BytesR = 0;
				myFtdiDevice.GetRxBytesAvailable(ref BytesR);
				if (BytesR > 0)
				{
					ma_BytesW = 0;
					BytesR = (BytesR > 1024) ? 1024 : BytesR;
					ftStatus = myFtdiDevice.Read(ltC3r, BytesR, ref ma_BytesW);
				}
				// Event list. Pages are requested from 32767 downward, one per event page, into a
				// file named after the document with ".txt"; for example, "data.ls8" becomes
				// "data.txt".
				if(ioivnsiz > 0)
				{
					sttmp = Docum_savnam;
					i = Docum_savnam.LastIndexOf('.');
					if (i > 0) sttmp = Docum_savnam.Remove(i,
					    Docum_savnam.Length - i);
					sttmp = sttmp + ".txt";
					FileStream afs0 = new FileStream(sttmp,
						FileMode.Create, FileAccess.Write);
					StreamWriter wfs0 = new StreamWriter(afs0);
					sttmp = "Point: \t";
					sttmp += "Date Time: \t";
					sttmp += "Event: \r\n";
					wfs0.Write(sttmp);
					// Running event number written in the first column. It counts only entries
					// that yield a valid date.
					docdis_int[250] = 0;
					for(i = 0;i < ioivnsiz;i++)
					{
						if (ProgForm.GetProgreAbflg() == 1)
						{
							ierr = 1;
							break;
						}
						// Progress covers 85 to 100 % after a text export, otherwise 70 to 100 %.
						if((main_chk1 & 2) == 2)
							m = ((i * 15) / ioivnsiz) + 85;
						else
							m = ((i * 30) / ioivnsiz) + 70;
						sttmp = m + "％";
						ProgForm.DisProgrePer(m);
						ProgForm.DisProgreLab(sttmp);
						DelayMSec(2);
						if (GetLTDataSav(32767 - i, 0) > 0) break;
						// Events are 8-byte entries.
						n = (int)(getlt_num - 2) / 8;
						sttmp = "";
						for (k = 0; k < n; k++)
						{
							j = k * 8;
							// An entry is taken only when neither byte 2 nor byte 3 is 0xaa.
							if ((ltC3r[j + 2] != 0xaa) && (ltC3r[j + 3] != 0xaa))
							{
								for (m = 0; m < 3; m++)
								{
									// The entry's bytes 0, 1 and 2 go through TBcdtiInt into
									// seconds, minutes and hours. Bytes 4, 5 and 6 become day,
									// month and years after 2000, and byte 3 is not used. Byte 7's
									// low and high halves become the last two columns.
									datinf[m] = TBcdtiInt(ltC3r[j + m]);
								}
								datinf[3] = TBcdtiInt(ltC3r[j + 4]);
								datinf[4] = TBcdtiInt(ltC3r[j + 5]);
								datinf[5] = 2000 + TBcdtiInt(ltC3r[j + 6]);
								// An impossible date makes the DateTime constructor throw. That
								// entry is then dropped without advancing the event number.
								try
								{
								DateTime dt0 = new System.DateTime(datinf[5],
									datinf[4], datinf[3], datinf[2],
									datinf[1], datinf[0]);
								sttmp += (docdis_int[250] + "\t");
								sttmp += (dt0 + ".");
								m = ltC3r[j + 7] & 0x0f;
								sttmp += (m + "\t");
								m = (ltC3r[j + 7] & 0xf0) >> 4;
								sttmp += (m + "\r\n");
								docdis_int[250]++;
								}
								catch{}
							}
						}
						wfs0.Write(sttmp);
					}
					wfs0.Close();
					afs0.Close();
				}//fin_if
				main_sffg[120] = 0;
				Outd:
				DelayMSec(10);
				GetLTDataSav(0, 0x8000);
				EGCommClose(0, 0);
			}//foo_try
			catch (Exception er)
			{
				MessageBox.Show("Error1012: " + er.Message);
				ig = 1;
				GetLTDataSav(0, 0x8000);
				EGCommClose(0, 0);
			}//fin_try
			if (ig > 0) main_sffg[120] = -2;
			if (ierr == 1) main_sffg[120] = -1;
		}

		/// <summary>
		/// Reads a time from fields spaced 4 bytes apart, starting at ibyt: offsets 0, 4 and 8 are
		/// seconds, minutes and hours, and offsets 16, 20 and 24 are day, month and years after
		/// 2000. An invalid date returns docum_STim, which is an offset of 0 ms.
		/// </summary>
		DateTime SvGaibuTimSet(int ibyt)
		{
			int i0;
			int[] ato = new int[6];
			DateTime dt0 = docum_STim;
			for (i0 = 0; i0 < 3; i0++)
				ato[i0] = TBcdtiInt(ltC3r[i0 * 4 + ibyt]);
			ato[3] = TBcdtiInt(ltC3r[16 + ibyt]);
			ato[4] = TBcdtiInt(ltC3r[20 + ibyt]);
			ato[5] = 2000 + TBcdtiInt(ltC3r[24 + ibyt]);
			try
			{
				dt0 = new System.DateTime(ato[5], ato[4], ato[3],
						ato[2], ato[1], ato[0]);
			}//wry_try
			catch{}
			return(dt0);
		}

		// Real storage data
		public void RealSaveSub2()
		{
			// Turns the eight channel sums in workdobf[1..8] into means using the count in
			// Docum_long[0], then stores them with doc_ofmxmiens and rewrites the main header. A
			// zero count gives infinity or NaN, because this is double division.
			for(int i = 1;i < 9;i++)
			{
				workdobf[i]/=Docum_long[0];
			}
			doc_ofmxmiens(20,0);
			FWritd(0, 0, 0, 0, 0);
		}

		// Download: segment or file means and statistics written to the header
		private void DataSaveSub2(int iplu, long dwcv, int idap)
		{
			// iplu 0 works on whole-file slots 1 to idap-1. A segment (iplu > 0) uses the same
			// slots shifted by 30; for example, idap 9 gives indices 31 to 38. The divisor dwcv
			// also becomes the stored count in Docum_long[0] before the header of file iplu is
			// written.
			int i, iftb = 0;

			if (iplu > 0)
				iftb = 30;
			for (i = 1 + iftb; i < idap + iftb;i++)
				{
				workdobf[i]/=dwcv;
			}//fin_for
			doc_ofmxmiens(20,iftb);
			Docum_long[0] = dwcv;
			FWritd(0, iplu, 0, 0, 0);
		}

		// Download from the two-channel logger
		// Reading processing of header file //
		private int DaSavLT2Sub1(int iplu)
		{
			// Two-channel header parser. Header bytes 4 and 5 are kept as the rate code and the
			// option byte, and the start time is read from byte 8. Each channel's 64-bit setting
			// word is built from a high half at 48 + 4·ch and a low half at 32 + 4·ch. Channels 3
			// to 8 are zeroed, so SaveDataSet never meets stale words for them.
			if (iplu == 0) doc_ofmminiset(0);
			else doc_ofmminiset(30);
			Docum_byte[14] = ltC3r[4];
			Docum_byte[15] = ltC3r[5];
			Docum_int[2] = ltC3r[4];
			Docum_int[4] = ltC3r[5];
			dtemp_STim = SvDataTimSet(8);
			int i0;
			for (i0 = 0; i0 < 2; i0++)
			{
				Docum_long[i0 + 101] = TByteuiInt(ltC3r, i0 * 4 + 48);
				Docum_long[i0 + 101] <<= 32;
				Docum_long[i0 + 101] += TByteuiInt(ltC3r, i0 * 4 + 32);
			}
			for (i0 = 2; i0 < 8; i0++)
			{
				Docum_long[i0 + 101] = 0;
			}
			FWritd(0, iplu, -1, 0, 0);
			FWritd(1, iplu, -1, 0, 0);
			return(0);
		}

		// Header file read process
		private int DataSaveSub1(int iplu)
		{
			// Eight-channel version of the header parser. The high halves sit at 128 + 4·ch and
			// the low halves at 64 + 4·ch. Both parsers finish by writing the header and data
			// files for file iplu.
			if (iplu == 0) doc_ofmminiset(0);
			else doc_ofmminiset(30);
			Docum_byte[14] = ltC3r[4];
			Docum_byte[15] = ltC3r[5];
			Docum_int[2] = ltC3r[4];
			Docum_int[4] = ltC3r[5];
			dtemp_STim = SvDataTimSet(8);
			int i0;
			for (i0 = 0; i0 < 8; i0++)
			{
				Docum_long[i0 + 101] = TByteuiInt(ltC3r, i0 * 4 + 128);
				Docum_long[i0 + 101] <<= 32;
				Docum_long[i0 + 101] += TByteuiInt(ltC3r, i0 * 4 + 64);
			}
			FWritd(0, iplu, -1, 0, 0);
			FWritd(1, iplu, -1, 0, 0);
			return(0);
		}

		/// <summary>
		/// Page request with the word 0x00ff in bytes 8 and 9. Unlike GetLTDataSav it does not wait
		/// for a reply: it returns 1 only if the write fails, and the page is collected later by
		/// GetLTCommand(12).
		/// </summary>
		private int GetLTDataSPr(int ipag)
		{
			int i, chksum = 0;

			SetCommand(6);
			ltC3t[2] = 12;
			ltC3t[6] = ((byte)(ipag & 0xff));
			ltC3t[7] = ((byte)((ipag & 0xff00) >> 8));
			ltC3t[8] = 0xff;
			ltC3t[9] = 0x00;
			// The checksum is the sum of bytes 0 to 9, stored low byte first; for example, a sum
			// of 0x03A2 gives 0xA2 then 0x03.
			for (i = 0; i < 10; i++)
				chksum+=ltC3t[i];
			ltC3t[10] = ((byte)(chksum & 0xff));
			ltC3t[11] = ((byte)((chksum & 0xff00) >> 8));

			ma_BytesW = 0;
			ftStatus = myFtdiDevice.Write(ltC3t, 12, ref ma_BytesW);
			if (ftStatus != FTDI.FT_STATUS.FT_OK)
				return(1);
			return(0);
		}

		// Download: one memory request to the logger (0x8000 in ibyt ends the download)
		private int GetLTDataSav(int ipag, int ibyt)
		{
			// Sends a page request and waits for the reply with GetLTCommand(6). It returns 0 on
			// success, 2 when the reply check fails, and 1 when the write fails. The closing call
			// passes 0x8000.
			int i, chksum = 0;

			SetCommand(6);
			ltC3t[2] = 12;
			ltC3t[6] = ((byte)(ipag & 0xff));
			ltC3t[7] = ((byte)((ipag & 0xff00) >> 8));
			ltC3t[8] = ((byte)(ibyt & 0xff));
			ltC3t[9] = ((byte)((ibyt & 0xff00)>>8));
			for (i = 0; i < 10; i++)
				chksum+=ltC3t[i];
			ltC3t[10] = ((byte)(chksum & 0xff));
			ltC3t[11] = ((byte)((chksum & 0xff00) >> 8));

			ma_BytesW = 0;
			ftStatus = myFtdiDevice.Write(ltC3t, 12, ref ma_BytesW);
			if (ftStatus == FTDI.FT_STATUS.FT_OK)
			{
				i = GetLTCommand(6);
				if (i == 0)
					return(0);
				return(2);
			}//fin_if
			return(1);
		}

		// Header save //
		private DateTime SvDataTimSet(int indx)
		{
			// Reads the time fields from consecutive bytes, with byte indx + 3 skipped. The date
			// parts are stored in Docum_int[21..26] only when they form a valid date; otherwise
			// the current docum_STim is returned.
			int i0;
			int[] ato = new int[6];
			DateTime dt0 = docum_STim;
			for (i0 = 0; i0 < 3; i0++)
				ato[i0] = TBcdtiInt(ltC3r[indx + i0]);
			ato[3] = TBcdtiInt(ltC3r[indx + 4]);
			ato[4] = TBcdtiInt(ltC3r[indx + 5]);
			ato[5] = 2000 + TBcdtiInt(ltC3r[indx + 6]);
			try
			{
				dt0 = new System.DateTime(ato[5], ato[4], ato[3],
						ato[2], ato[1], ato[0]);
				Docum_int[21] = ato[5];
				Docum_int[22] = ato[4];
				Docum_int[23] = ato[3];
				Docum_int[24] = ato[2];
				Docum_int[25] = ato[1];
				Docum_int[26] = ato[0];
			}//wry_try
			catch{}
			return(dt0);
		}

		/// <summary>
		/// Fills one row starting at irdp: the time, then idap channel values. Each value is four
		/// little-endian bytes, and the top byte lands in the sign bit, so the result is signed. A
		/// channel whose setting has bits 13 to 15 equal to 001 is scaled by its Docum_doub factor;
		/// any other is multiplied by 0.001. For example, bytes 10 27 00 00 (hex) give 10000, which
		/// becomes 10.0.
		/// </summary>
		private void SaveDataSet(int irdp, int ibyt, long ltim, int idap)
		{
			int i0, j0;
			int iotp = 0;

			m_wridbf[irdp] = ltim;
			for (i0 = 0; i0 < idap; i0++)
			{
				j0 = i0 * 4 + ibyt;
				iotp = ltC3r[j0 + 3];
				iotp = iotp << 8;
				iotp += ltC3r[j0 + 2];
				iotp = iotp << 8;
				iotp += ltC3r[j0 + 1];
				iotp = iotp << 8;
				iotp += ltC3r[j0];
				j0 = irdp + i0 + 1;
				m_wridbf[j0] = iotp;
				if((Docum_long[i0 + 101] & 0xe000) == 0x2000)
					m_wridbf[j0] *= Docum_doub[i0 + 51];
				else
					m_wridbf[j0]*=0.001;
			}//fin_for
		}

		private void ltcMeasConSMenuI_Click(object sender, EventArgs e)
		{
			LtCondiSet(0);
		}

		private void toolB1CondSetBut_Click(object sender, EventArgs e)
		{
			LtCondiSet(0);
		}

		private void ltcDataSaveMenuI_Click(object sender, EventArgs e)
		{
			LtDataSavStat();
		}

		private void toolB1DataSavBut_Click(object sender, EventArgs e)
		{
			LtDataSavStat();
		}

		// 計測データの読み込み
		private void LtDataSavStat()
		{
			// Runs a whole download. It asks for the save name, checks the logger's state and page
			// counts, optionally asks for the text format, then runs the download and opens a
			// graph of the new document on success.
			try
			{
				int lb, lc;
				if (main_sffg[120] != 0) return;                  // 他のロガー処理中
				SaveFileDialog sfd1 = new SaveFileDialog();
				sfd1.InitialDirectory = RegistryCon.GetRegData("OpenFL8S", "SavDiret");
				sfd1.Filter = "LT-200S Data files (*.ls8)|*.ls8||";
				sfd1.FileName = "tempdata.ls8";
				if (sfd1.ShowDialog() != DialogResult.OK) { sfd1.Dispose(); return; }
				string saDsn = sfd1.FileName;
				sfd1.Dispose();
				// Clears the start of the reply buffer, so stale bytes from an earlier exchange
				// cannot pass the checks below.
				for (lb = 0; lb < 128; lb++) { ltC3r[lb] = 0x00; }
				lb = -1;
				if (EGCommOpen(10) != true)
				{
					MessageBox.Show("ＬＴ－２００Ｓを接続してください。"); return;
				}
				SetCommand(0x00);                                 // ＬＴ測定状態読込み
				ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
				if (ftStatus == FTDI.FT_STATUS.FT_OK)
				{
					lb = GetLTCommand(0x00);
					if (lb >= 2)
					{                                             // 返事がない時１回だけ再試行
						DelayMSec(200);
						ma_BytesW = 0; ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
						if (ftStatus == FTDI.FT_STATUS.FT_OK)
						{
							MessageBox.Show("再設定:" + lb);
							lb = GetLTCommand(100);
						}
					}
				}
				EGCommClose(0, 0);
				// Checked before lb, so the measuring message takes priority over the generic
				// connect message.
				if ((ltC3s[2] == 0x08) && (ltC3s[4] == 0xA5))
				{
					MessageBox.Show("計測中で接続できません。"); return;
				}
				if (lb != 0)
				{
					MessageBox.Show("ＬＴ－２００Ｓを接続してください。"); return;
				}
				datsvreIni1(saDsn, ltC3r);
				// The page counts and record count come from the status reply just read into
				// ltC3r.
				iotemsiz = TByteuiInt(ltC3r, 92);                           // meda 使用ページ数（ヘッダー含む）
				ioivnsiz = TByteuiInt(ltC3r, 90) - TByteuiInt(ltC3r, 94);   // mpag-meiv イベントページ数
				datasvicu = TByteuiInt(ltC3r, 120);                         // 記録数
				if ((main_chk1 & 2) == 2)
				{                                                 // 記録時テキストファイルの書式
					// A zero result from MaidispReadDef(13) seeds the dialog with defdis_int;
					// otherwise the registry values are used.
					lc = MaidispReadDef(13);
					ConSavTxet ritu = new ConSavTxet(this);
					ritu.SetcosvtxtInt(0, lc == 0 ? defdis_int[0] : RegistryCon.RegGetCosvTxt(0));
					ritu.SetcosvtxtInt(1, lc == 0 ? defdis_int[1] : RegistryCon.RegGetCosvTxt(1));
					ritu.CosvTxtSet(lc);
					lb = -1;
					if (ritu.ShowDialog() == DialogResult.OK && ritu.GetcosvtxtDat(-1) == 0)
					{
						docdis_int[0] = ritu.GetcosvtxtDat(0);
						docdis_int[1] = ritu.GetcosvtxtDat(1);
						lb = 0;
					}
					ritu.Dispose();
					if (lb != 0) return;
				}
				filMenuSet(2);
				GetDataSave();
				Doc_progresVfals();
				if (main_sffg[120] == 0)
				{                                                 // 読み込んだ文書をグラフ表示
					DocdispRdAJo(2);
					DocdispGrafDef(idiscoun[2] + 1);
					DocViewOpen(2, idiscoun[2] + 1);
				}
				// Always reset to 0 afterwards, so an abort or failure code does not block later
				// logger or view actions.
				main_sffg[120] = 0;
				filMnSubSet();
			}
			catch (Exception er)
			{
				MessageBox.Show("Error1023: " + er.Message);
			}
		}

		// メニュー設定 0:文書なし 1:文書あり 2:ロガー動作中
		public void filMenuSet(int isel)
		{
			// While the logger is busy (2), opening and logger items are disabled. Document items
			// are enabled only in state 1, so they are also off while busy.
			bool bdoc = isel == 1, bfre = isel != 2;
			filOpenMenuI.Enabled = toolB1OpenBut.Enabled = bfre;
			filRefile1MenuI.Enabled = filRefile2MenuI.Enabled = filRefile3MenuI.Enabled = filRefile4MenuI.Enabled = bfre;
			filSaveMenuI.Enabled = bdoc;
			graMarkJMenuI.Enabled = graMuJReJMenuI.Enabled = bdoc;
			graNumerMenuI.Enabled = graGraphMenuI.Enabled = toolB1NumeBut.Enabled = toolB1GraphBut.Enabled = bdoc;
			graAvergMenuI.Enabled = graMeasuCMenuI.Enabled = graRealTCMenuI.Enabled = graMDataCMenuI.Enabled = bdoc;
			dapTextConvMenuI.Enabled = toolB1TextCBut.Enabled = bdoc;
			ltcDataSaveMenuI.Enabled = ltcMeasConSMenuI.Enabled = ltcRealTimeMenuI.Enabled = ltctemproofMenuI.Enabled = bfre;
			toolB1DataSavBut.Enabled = toolB1CondSetBut.Enabled = toolB1RealMBut.Enabled = bfre;
			manufactMenuI.Enabled = bfre;
		}

		// 現在の文書に合うメニュー設定に戻す
		public void filMnSubSet()
		{
			filMenuSet(Docum_savnam != "" ? 1 : 0);
		}

		// ビューが必要なツールバーボタン 1:有効 0:閉じるビューの他に無ければ無効
		public void toolBActivChek(int isel)
		{
			// Called with 0 while a view is closing. More than one MDI child then means another
			// view will remain.
			bool bvie = isel == 1 || MdiChildren.Length > 1;
			toolB1PrintBut.Enabled = toolB1MarkJBut.Enabled = toolB1StartJBut.Enabled = toolB1DisConBut.Enabled = bvie;
		}

		private void filExitMenuI_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void disToolUpMenuI_Click(object sender, EventArgs e)
		{
			toolStrip1.Dock = DockStyle.Top;
			disToolUpMenuI.Checked = true;
			disToolLeMenuI.Checked = false;
		}

		private void disToolLeMenuI_Click(object sender, EventArgs e)
		{
			toolStrip1.Dock = DockStyle.Left;
			disToolUpMenuI.Checked = false;
			disToolLeMenuI.Checked = true;
		}

		private void winOverMenuI_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.Cascade);
		}

		private void winHorizMenuI_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void winVertiMenuI_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void LT_8NS1Parent_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Refuses to close the form during a download. Otherwise it writes changed marks and
			// closes the link.
			if (main_sffg[120] != 0) { e.Cancel = true; return; }   // ロガー処理中は終了しない
			DocMarkSave();
			EGCommClose(0, 0);
		}

		private void LT_8NS1Parent_Resize(object sender, EventArgs e)
		{
			ma_WinMin = WindowState == FormWindowState.Minimized ? 1 : 0;
		}

		// マークが変更されていれば文書に書込み
		private void DocMarkSave()
		{
			// Writes mark lists 3 and 4 only when docdis_int[203] shows a change, then clears that
			// flag.
			if (docdis_int[203] == 1) {                             // マークが変更された
				ALWrite(3, doc_arrayl3);
				ALWrite(4, doc_arrayl4);
				docdis_int[203] = 0;
			}
		}

		// グラフの表示条件 文書に記憶がなければレジストリの値
		public void DocdispGrafDef(int item)
		{
			// A nonzero DocdispRead result means the document stores no conditions for this item.
			// docdis_int[0..25] and the eight strings are then loaded from the registry and
			// applied with SetDoc_IniG.
			if (DocdispRead(item, 1, 2) != 0) {
				for (int lb = 0; lb < 26; lb++) docdis_int[lb] = RegistryCon.RegGetViwNGR(lb);
				for (int lb = 0; lb < 8; lb++) docdis_stri[lb] = RegistryCon.RegGetViNGRSt(lb);
				SetDoc_IniG(item);
			}
		}

		// 開いている文書のビューを閉じ（表示条件はその文書に記憶）、変更されたマークを書込む
		private void DocViewClose()
		{
			// Closing the views before any name change keeps their conditions and the marks tied
			// to the document they came from. The counters are reset so numbering restarts at 1.
			foreach (Form fm in MdiChildren) fm.Close();
			DocMarkSave();
			idiscoun[1] = idiscoun[2] = 0;
		}

		// 文書を開いて表示
		private void DocFileOpen(string filn)
		{
			// Views of the old document are closed while Docum_savnam still names it. A negative
			// FReadd result for the header rejects the file and leaves no document open.
			DocViewClose();
			Docum_savnam = filn;
			if (FReadd(0, 0, 0, 0, 0) < 0) {
				MessageBox.Show("ＬＴ－２００Ｓのデータファイルを開けません。\n" + filn);
				Docum_savnam = "";
				filMenuSet(0);
				return;
			}
			ArrayList[] alls = { doc_arrayl0, doc_arrayl1, doc_arrayl2, doc_arrayl3, doc_arrayl4 };
			for (int i = 0; i < 5; i++) { alls[i].Clear(); ALRead(i, alls[i]); }
			RegistryCon.SetRegData("OpenFL8S", "SavDiret", Path.GetDirectoryName(filn));   // 次回はこのディレクトリから
			InitDocmSet(0);
			filItemAdd(filn, 0);
			filMenuSet(1);
			string[] sdis = filGrafrecMenuI.Checked ? Directory.GetFiles(Path.GetDirectoryName(filn), Path.GetFileName(filn) + "_dis?_*") : new string[0];
			Array.Sort(sdis);
			foreach (string sfn in sdis) {                         // 文書と記憶したビューを再構成
				int ip = sfn.LastIndexOf("_dis") + 4, ikind = sfn[ip] - '0', item = int.Parse(sfn.Substring(ip + 2));
				DocdispRead(item, 1, ikind);
				DocViewOpen(ikind, item);
			}
			if (sdis.Length == 0) {                                 // グラフ表示
				DocdispGrafDef(1);
				DocViewOpen(2, 1);
			}
		}

		// ビューを開く ikind 0:数値 2:グラフ
		private void DocViewOpen(int ikind, int item)
		{
			// Raises the kind's counter to the given item. The current viewList count is passed to
			// the new view before the view is added to the list.
			Form fm;
			if (ikind == 0) {
				idiscoun[1] = Math.Max(idiscoun[1], item);
				fm = new ViewText1(this, item, viewList.Count);
			} else {
				idiscoun[2] = Math.Max(idiscoun[2], item);
				fm = new ViewGraf(this, item, viewList.Count, GetKisHlong(0));
			}
			viewList.Add(fm);
			fm.Show();
		}

		private void filOpenMenuI_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd1 = new OpenFileDialog();
			ofd1.InitialDirectory = RegistryCon.GetRegData("OpenFL8S", "SavDiret");
			// An empty registry entry falls back to the program's directory.
			if (ofd1.InitialDirectory.Length < 1) ofd1.InitialDirectory = mast_Data;   // ソフトの存在するディレクトリ
			ofd1.Filter = "LT-200S Data files (*.ls8)|*.ls8||";
			if (ofd1.ShowDialog() == DialogResult.OK) DocFileOpen(ofd1.FileName);
			ofd1.Dispose();
		}

		private void toolB1OpenBut_Click(object sender, EventArgs e)
		{
			filOpenMenuI_Click(sender, e);
		}

		// 文書（ヘッダー・データ・記録ごと・リスト）を別名に複写して開いている文書とする
		private void filSaveMenuI_Click(object sender, EventArgs e)
		{
			// Copies every file of the document to a new name and makes the copy the open
			// document. Choosing the same name does nothing.
			SaveFileDialog sfd1 = new SaveFileDialog();
			sfd1.InitialDirectory = Path.GetDirectoryName(Docum_savnam);
			sfd1.Filter = "LT-200S Data files (*.ls8)|*.ls8||";
			sfd1.FileName = Path.GetFileName(Docum_savnam);
			if (sfd1.ShowDialog() == DialogResult.OK && sfd1.FileName != Docum_savnam) {
				DocMarkSave();
				string sold = Docum_savnam;
				int iseg = 1;
				while (File.Exists(GetFilDD(0, iseg))) iseg++;
				ArrayList alfi = new ArrayList();
				// The first pass collects the source paths under the old name. The second, after
				// the rename, collects the matching destination paths, so item i pairs with item i
				// + n. For segment numbers 0 to iseg-1 both data kinds are listed, six files when
				// iseg is 3.
				for (int k = 0; k < 2; k++) {
					for (int i = 0; i < 5; i++) alfi.Add(GetFilPTM(i));
					for (int i = 0; i < iseg * 2; i++) alfi.Add(GetFilDD(i & 1, i >> 1));
					Docum_savnam = sfd1.FileName;
				}
				try {
					int n = alfi.Count / 2;
					for (int i = 0; i < n; i++) {
						// A destination whose source does not exist is deleted, so no leftover
						// file under the new name is taken as part of the copy.
						if (File.Exists((string)alfi[i])) File.Copy((string)alfi[i], (string)alfi[i + n], true);
						else File.Delete((string)alfi[i + n]);
					}
					filItemAdd(Docum_savnam, 0);
					main_setEndSet(0, true, 0);                     // 表題の更新
				} catch (Exception EX) {
					// On a copy failure the document name reverts to the old one.
					Docum_savnam = sold;
					MessageBox.Show("Error1032: " + EX.Message);
				}
			}
			sfd1.Dispose();
		}

		private void filRefile1MenuI_Click(object sender, EventArgs e)
		{
			DocFileOpen((string)filRefile1MenuI.Tag);
		}

		private void filRefile2MenuI_Click(object sender, EventArgs e)
		{
			DocFileOpen((string)filRefile2MenuI.Tag);
		}

		private void filRefile3MenuI_Click(object sender, EventArgs e)
		{
			DocFileOpen((string)filRefile3MenuI.Tag);
		}

		private void filRefile4MenuI_Click(object sender, EventArgs e)
		{
			DocFileOpen((string)filRefile4MenuI.Tag);
		}

		private void filGrafrecMenuI_Click(object sender, EventArgs e)
		{
			filGrafrecMenuI.Checked = !filGrafrecMenuI.Checked;
			RegistryCon.SetRegData("MainL8S", "GrafRecn", filGrafrecMenuI.Checked ? 1 : 0);
		}

		private void graTitlePMenuI_Click(object sender, EventArgs e)
		{
			graTitlePMenuI.Checked = !graTitlePMenuI.Checked;
			RegistryCon.SetRegData("MainL8S", "TitlPath", graTitlePMenuI.Checked ? 1 : 0);
			main_setEndSet(0, true, 0);                             // 表題の更新
		}

		// ファイルメニュー下部の履歴（最大４件、レジストリに記憶）の先頭に追加  "" は読込みのみ
		public void filItemAdd(string filn, int iflg)
		{
			// The new name goes first. Registry entries follow in order, with empties and
			// duplicates of the new name dropped, up to four in all. For example, A, B, C, D
			// becomes C, A, B, D when C is opened. Unused slots are saved as empty and their items
			// hidden.
			ToolStripMenuItem[] fitm = { filRefile1MenuI, filRefile2MenuI, filRefile3MenuI, filRefile4MenuI };
			ArrayList alfi = new ArrayList();
			if (filn != "") alfi.Add(filn);
			for (int i = 1; i < 5; i++) {
				string sfi = RegistryCon.GetRegData("MainL8S", "ReFiNam" + i);
				if (sfi != "" && sfi != filn && alfi.Count < 4) alfi.Add(sfi);
			}
			for (int i = 0; i < 4; i++) {
				string sfi = i < alfi.Count ? (string)alfi[i] : "";
				RegistryCon.SetRegData("MainL8S", "ReFiNam" + (i + 1), sfi);
				fitm[i].Tag = sfi;
				fitm[i].Text = "&" + (i + 1) + " " + sfi;
				fitm[i].Visible = sfi != "";
			}
		}

		private void graNumerMenuI_Click(object sender, EventArgs e)
		{
			// Opens a new numeric view numbered one past the highest. The dialog starts from the
			// document's stored conditions or the registry defaults, and only an OK with a zero
			// status value applies its 8 numbers and 3 strings.
			if (main_sffg[120] != 0) return;
			try {
				if (DocdispRead(idiscoun[1] + 1, 1, 0) != 0) {	// 記憶なしはレジストリの条件で
					for (int i = 0; i < 8; i++) docdis_int[i] = RegistryCon.RegGetViewT1(i);
					docdis_stri[0] = RegistryCon.RegGetViwT1St(0);
					docdis_stri[2] = RegistryCon.RegGetViwT1St(2);
					SetDoc_IniG(idiscoun[1] + 1);
				}
				DisNumSCon dscon = new DisNumSCon(this, 0, 0);
				if (dscon.ShowDialog() == DialogResult.OK && dscon.GetdisnumDat(-1) == 0) {
					for (int i = 0; i < 8; i++) docdis_int[i] = dscon.GetdisnumDat(i);
					for (int i = 0; i < 3; i++) docdis_stri[i] = dscon.GetdisnumStr(i);
					DocViewOpen(0, idiscoun[1] + 1);
				}
				dscon.Dispose();
			} catch (Exception EX) {
				MessageBox.Show("Error1032: " + EX.Message);
			}
		}

		private void toolB1NumeBut_Click(object sender, EventArgs e)
		{
			graNumerMenuI_Click(sender, e);
		}

		private void graGraphMenuI_Click(object sender, EventArgs e)
		{
			if (main_sffg[120] == 0) {
				DocGrafOpen();
			}
		}

		private void toolB1GraphBut_Click(object sender, EventArgs e)
		{
			if (main_sffg[120] == 0) {
				DocGrafOpen();
			}
		}

		// グラフ表示  表示条件（記憶がなければレジストリの値）を確認してから新しいグラフを開く
		private void DocGrafOpen()
		{
			// The dialog results replace docdis_int 0 to 7 and 15 to 25. Entries 8 to 14 keep the
			// values that DocdispGrafDef loaded.
			try {
				int lb, item = idiscoun[2] + 1;
				DocdispGrafDef(item);
				DisNGRSCon dgs = new DisNGRSCon(this, 0, 0, item, 0);
				if (dgs.ShowDialog() == DialogResult.OK && dgs.GetdisngrDat(-1) == 0) {
					for (lb = 0; lb < 8; lb++) docdis_int[lb] = dgs.GetdisngrDat(lb);
					for (lb = 15; lb < 26; lb++) docdis_int[lb] = dgs.GetdisngrDat(lb);
					for (lb = 0; lb < 8; lb++) docdis_stri[lb] = dgs.GetdisngrStr(lb);
					DocViewOpen(2, item);
				}
				dgs.Dispose();
			} catch (Exception EX) {
				MessageBox.Show("Error1062: " + EX.Message);
			}
		}

		private void toolB1DisConBut_Click(object sender, EventArgs e)
		{
			// Sets the command code for the active view. Invalidate marks it for repainting and
			// Update paints it immediately; toolBActivChek enables this button only when a view is
			// open.
			main_sffg[116] = 3;					// 表示条件の変更
			ActiveMdiChild.Invalidate();
			ActiveMdiChild.Update();
		}

		private void graCondSMenuI_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild != null) {		// 表示条件の変更
				main_sffg[116] = 3;
				ActiveMdiChild.Invalidate();
			}
		}

		private void toolB1PrintBut_Click(object sender, EventArgs e)
		{
			main_sffg[116] = 16;				// 一ページ印刷
			ActiveMdiChild.Invalidate();
			ActiveMdiChild.Update();
		}

		private void graMarkJMenuI_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild != null) {		// マークジャンプ
				main_sffg[116] = 2;
				ActiveMdiChild.Invalidate();
			}
		}

		private void toolB1MarkJBut_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild != null) {		// マークジャンプ
				main_sffg[116] = 2;
				ActiveMdiChild.Invalidate();
			}
		}

		private void graMuJReJMenuI_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild != null) {		// 複数記録へジャンプ
				main_sffg[116] = 1;
				ActiveMdiChild.Invalidate();
			}
		}

		private void toolB1StartJBut_Click(object sender, EventArgs e)
		{
			if (ActiveMdiChild != null) {		// 複数記録へジャンプ
				main_sffg[116] = 1;
				ActiveMdiChild.Invalidate();
			}
		}

		// 計測データの概要
		private void graMDataCMenuI_Click(object sender, EventArgs e)
		{
			// Lists each channel for which DocGetKobisI returns 1, with two stored values to three
			// decimals, followed by the interval, start time, record count and a 4-digit device
			// number built from Docum_byte at offset 96.
			DisMDataCon dmdc = new DisMDataCon();
			for (int i = 0; i < 8; i++) {
				if (DocGetKobisI(i + 1) == 1)
					dmdc.SetdismdcStr(i, Docum_doub[31 + i].ToString("F3") + "　　" + Docum_doub[41 + i].ToString("F3"));
			}
			dmdc.SetdismdcStr(8, RegistryCon.RegGetIntverU(Docum_int[2]).Trim());	// 計測周期
			dmdc.SetdismdcStr(9, main_GetStartTime());									// 開始年月日
			dmdc.SetdismdcStr(10, Docum_long[0].ToString());							// 記録データ数
			dmdc.SetdismdcStr(11, string.Format("{0:D4}", T4BytetiInt(Docum_byte, 96)));	// 機器番号
			dmdc.ShowDialog();
			dmdc.Dispose();
		}

		// 計測した条件の表示（文書の Docum_byte を LtCondiSet と同じに表示、書込みなし）
		private void graMeasuCMenuI_Click(object sender, EventArgs e)
		{
			LtCondiSet(1);
		}

		// リアルタイムの条件表示（LtRealTiStat が文書に記憶した条件）
		private void graRealTCMenuI_Click(object sender, EventArgs e)
		{
			// Shows the stored realtime conditions read-only. Docum_int[206..210] fill settings 0
			// to 4, Docum_int[211..219] fill settings 17 to 25, and doc_Headary[5..9] fill the
			// strings. main_sffg[106] stays 1 while the dialog is open.
			int lb;
			RealTimeM kob = new RealTimeM(this, GetKisHlong(0), 1);
			for (lb = 0; lb < 5; lb++) kob.SetrealtiInt(lb, Docum_int[lb + 206]);
			for (lb = 17; lb < 26; lb++) kob.SetrealtiInt(lb, Docum_int[lb + 194]);
			for (lb = 0; lb < 5; lb++) kob.SetrealtiStr(lb, (string)doc_Headary[lb + 5]);
			kob.RealTimSet(1);
			main_sffg[106] = 1;
			kob.ShowDialog();
			main_sffg[106] = 0;
			kob.Dispose();
		}

		// 平均温度の係数
		private void graAvergMenuI_Click(object sender, EventArgs e)
		{
			// Coefficient strings come from the registry. Only an OK with a zero status value
			// triggers the redisplay.
			AvergCoef avco = new AvergCoef(this);
			for (int i = 0; i < 8; i++) avco.SetavgcoStr(i, RegistryCon.RegGetAvergSt(i));
			avco.AvgCoSet();
			if (avco.ShowDialog() == DialogResult.OK && avco.GetavgcoDat(-1) == 0) {
				main_setEndSet(2, true, 0);				// 平均温度の再表示
			}
			avco.Dispose();
		}
	}
}
