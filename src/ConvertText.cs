/*
 * A Windows Forms dialog that collects the settings for turning recorded data into a text or CSV
 * file: which channels to write, decimal digits, a start and end point with their unit, extra
 * columns and the output file name. The caller builds it, loads values through SetcovtxtStr and
 * SetcovtxtInt, then calls ConvTxtSet to show them; only after that do the digit text boxes react
 * to edits. The OK handler checks the range, file name and digits, stores the packed values in the
 * registry section ConvTL8S, or RealTxCv in real-time mode, and sets a result flag. The caller
 * reads the flag and the packed values back through GetcovtxtDat and GetcovtxtStr.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LT_8NS1
{
	//
	// テキストファイルに収納の設定
	//
	public class ConvertText : Form
	{
		// メインの型ポインタ
		LT_8NS1Parent mainWind = null;

		/// <summary>
		/// datid and dtend hold the recording start and end from the parent; dtstr and dtedd hold
		/// the chosen start and end, which are kept within that span.
		/// </summary>
		DateTime datid, dtend;
		DateTime dtstr, dtedd;
		string savtxname;				// ファイル名を設定変数
		int icvtx_inif;					// 初期化済みフラグ
		/// <summary>
		/// Set to -1 at the start of each OK click and to 0 only when every check and registry
		/// write succeeds; read through GetcovtxtDat(-1).
		/// </summary>
		int icvtx_nflg;
		/// <summary>
		/// Decimal digits for temperature (0 to 3) and voltage (0 to 10), kept in step with
		/// covtxttexB4 and covtxttexB6.
		/// </summary>
		int icvtx_dpke, icvtx_dpvk;

		// デフォルト状態 0=あり、-1=なし
		int icvtx_olds, icvtx_idef, icvtx_txcs;
		/// <summary>
		/// icvtx_kisu is the model code (10 allows two channels); icvtx_chch is a bit mask where
		/// bit i matches chebox[i]; icvtx_isel is 0 for normal conversion, above 0 for real time,
		/// and 2 for single channel.
		/// </summary>
		int icvtx_kisu, icvtx_chch, icvtx_isel;
		CheckBox[] chebox = new CheckBox[9];

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button covtxtdefbut;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox covtxttexB4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox covtxtcomB5;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button covtxtbut1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox covtxtcomB3;
		private System.Windows.Forms.TextBox covtxttexB2;
		private System.Windows.Forms.TextBox covtxttexB3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button covtxtbutCancel;
		private System.Windows.Forms.Button covtxtbutOK;
		private System.Windows.Forms.CheckBox covtxtchkch4;
		private System.Windows.Forms.CheckBox covtxtchkch8;
		private System.Windows.Forms.CheckBox covtxtchkch6;
		private System.Windows.Forms.CheckBox covtxtchkch5;
		private System.Windows.Forms.CheckBox covtxtchkch7;
		private System.Windows.Forms.CheckBox covtxtchkch3;
		private System.Windows.Forms.CheckBox covtxtchkch2;
		private System.Windows.Forms.CheckBox covtxtchkch1;
		private System.Windows.Forms.TextBox covtxttexB5;
		private System.Windows.Forms.TextBox covtxttexB6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox covtxtchkch9;
		private System.Windows.Forms.CheckBox covtxtchek1;

		/// <summary>
		///  変換対象の選択
		/// </summary>
		public ConvertText(LT_8NS1Parent mainWin, int isel)
		{
			// While this is 0 the TextChanged and Validated handlers do nothing, so the texts
			// written during setup are not taken as user edits.
			icvtx_inif = 0;
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			mainWind = mainWin;
			icvtx_isel = isel;

			// 変換開始時刻
			datid = mainWind.main_GetStartDaTi();
			// 変換終了時刻
			dtend = mainWind.main_GetEndtiDaTi();
			// 開始終了部分の指定用
			dtstr = datid;
			dtedd = dtend;
			savtxname = "";
			icvtx_kisu = mainWind.GetKisHlong(0);

			// 選択用のチェックボックス
			chebox[0] = covtxtchkch1;
			chebox[1] = covtxtchkch2;
			chebox[2] = covtxtchkch3;
			chebox[3] = covtxtchkch4;
			chebox[4] = covtxtchkch5;
			chebox[5] = covtxtchkch6;
			chebox[6] = covtxtchkch7;
			chebox[7] = covtxtchkch8;
			chebox[8] = covtxtchkch9;

			// Model 10 disables boxes 3 to 8; chebox[8] is left to ConvTxtSet.
			if (icvtx_kisu == 10) {
				// TL8Wなら３チャンネル以上は無効
				for (int ii = 2; ii < 8; ii++)
					chebox[ii].Enabled = false;
			}

			// In real-time mode the channels and digit boxes are fixed; mode 2 also locks the
			// extra-info combo and checkbox.
			if (isel > 0) {
				// リアルタイム変換の場合
				for (int ii = 0; ii < 9; ii++) chebox[ii].Enabled = false;
				covtxttexB4.Enabled = false;
				covtxttexB6.Enabled = false;
				if (isel == 2) {
					// シングルチャンネルの場合
					covtxtcomB5.Enabled = false;
					covtxtchek1.Enabled = false;
				}
			}
		}
		/// <summary>
		///  文字列設定
		/// </summary>
		public void SetcovtxtStr(int indx, string stt)
		{
			// A null name becomes empty, so the Length check in the OK handler does not throw.
			if (stt == null) stt = "";

			// 0:開始部分文字列  1:終了部分文字列
			if (indx == 0) covtxttexB2.Text = stt;
			if (indx == 1) covtxttexB3.Text = stt;
			if (indx == 2) savtxname = stt;
		}

		/// <summary>
		///  データを設定
		/// </summary>
		public void SetcovtxtInt(int indx, int idat)
		{
			// 0:ファイル番号  1:温度、電圧の小数点以下  2->上位bitから1,2,3,4,5,6,7,8,4chを記録
			int ii;
			// Unpacks bits 0-3 as the time unit (above 5 becomes 0), bits 4-7 as the text kind
			// (above 2 becomes 0), bits 8-11 as the extra-info index (above 8 becomes 0) and bit
			// 12 as the checkbox; 0x1215 gives unit 5, kind 1, info 2, checked.
			if (indx == 0) {
				ii = idat & 15;						// ファイル種類
				ii = ii > 5 ? 0 : ii;
				// icvtx_olds records the unit the time texts are written in, which the unit combo
				// handler needs to read them back.
				icvtx_olds = covtxtcomB3.SelectedIndex = ii;
				ii = (idat & 0xf0) >> 4;			// テキストの種類
				icvtx_txcs = ii > 2 ? 0 : ii;
				ii = (idat & 0xf00) >> 8;			// 付加する情報
				covtxtcomB5.SelectedIndex = ii > 8 ? 0 : ii;
				covtxtchek1.Checked = false;
				if ((idat & 0x1000) != 0) covtxtchek1.Checked = true;
			}
			// Low byte is the temperature digits, capped at 3; the next byte is the voltage
			// digits, where values above 10 fall back to 3; 0x0502 gives 2 and 5.
			if (indx == 1) {
				ii = idat & 255;					// 温度小数点以下
				icvtx_dpke = ii > 3 ? 3 : ii;		// 変換後は４が最大で、０もあり

				ii = (idat & 65280) >> 8;			// 電圧小数点以下
				icvtx_dpvk = ii > 10 ? 3 : ii;		// 変換後は１０が最大で、０もあり
			}
			if (indx == 2) {						// 使用チャンネル情報
				icvtx_chch = idat;
				// Model 10 keeps only bits 0, 1 and 8.
				if (icvtx_kisu == 10) icvtx_chch &= 0x103;	// TL8W用
			}
		}
		/// <summary>
		///  デフォルトの有無で制御
		/// </summary>
		public void ConvTxtSet(int idef)
		{
			// Must run after SetcovtxtInt because it shows icvtx_dpke, icvtx_dpvk and icvtx_chch;
			// if it throws, icvtx_inif stays 0 and the digit handlers stay inactive.
			try {
				// kbt walks the bits 1, 2, 4 … 128; jnen is how many channel boxes may be shown as
				// checked.
				int ii, kbt = 1, jnen = 8;
				if (icvtx_kisu == 10) jnen = 2;

				icvtx_idef = idef;
				// A green button marks that defaults are in use (idef 0).
				if (idef == 0)
					covtxtdefbut.BackColor = Color.LawnGreen;
				else
					covtxtdefbut.BackColor = SystemColors.Control;

				// 小数点以下の桁数の設定
				covtxttexB4.Text = icvtx_dpke.ToString();
				covtxttexB6.Text = icvtx_dpvk.ToString();
				// The voltage box is disabled for models 1, 4 and 10 and the temperature box for
				// model 3; the OK handler skips the range check for a disabled box.
				if (icvtx_kisu == 1 || icvtx_kisu == 4 || icvtx_kisu == 10)
					covtxttexB6.Enabled = false;
				if (icvtx_kisu == 3)
					covtxttexB4.Enabled = false;

				// 時間関係設定
				covtxttexB5.Text = "";
				// Only in time mode are the texts parsed as dates: a start outside [datid, dtend)
				// becomes datid, and an end outside (dtstr, dtend] becomes dtend, as does any text
				// that fails to parse.
				if (covtxtcomB3.SelectedIndex == 5) {
					// 時刻選択時
					covtxttexB5.Text = mainWind.main_GetStartTime();	// 変換開始時刻

					dtstr = datid;
					try {
						dtstr = DateTime.Parse(covtxttexB2.Text);
						if (dtstr < datid || dtstr >= dtend)
							dtstr = datid;
					} catch {
						;
					}
					covtxttexB2.Text = dtstr.ToString();

					dtedd = dtend;
					try {
						dtedd = DateTime.Parse(covtxttexB3.Text);
						if (dtedd <= dtstr || dtedd > dtend)
							dtedd = dtend;
					} catch {
						;
					}
					covtxttexB3.Text = dtedd.ToString();
				}
				// このチャンネルをそのまま書く
				for (ii = 0; ii < 8; ii++) {
					chebox[ii].Checked = false;
					// Bit ii checks box ii only for ii below jnen, so on model 10 boxes 3 to 8
					// always start unchecked.
					if ((icvtx_chch & kbt) != 0 && ii < jnen) chebox[ii].Checked = true;
					kbt <<= 1;
				}
				// 温度を書くかの状況
				covtxtchkch9.Checked = false;
				// The ninth box can be enabled here only outside real-time mode.
				if (mainWind.GetTempVolt(8) == 1) {		// 温度
					if (icvtx_isel == 0) covtxtchkch9.Enabled = true;
					if ((icvtx_chch & 256) != 0) covtxtchkch9.Checked = true;
				} else {
					covtxtchkch9.Enabled = false;
					// 0xEFF clears bit 8, the average-temperature bit, when GetTempVolt(8) is
					// not 1, and keeps bits 0 to 11 apart from it.
					icvtx_chch &= 0xEFF;		// 平均温度を外す
				}
				icvtx_inif = 1;				// 初期化完了した
			} catch (System.Exception e) {
				MessageBox.Show("Error7001: " + e.Message);
			}
		}
		/// <summary>
		///  文字列を取り出す
		/// </summary>
		public string GetcovtxtStr(int indx)
		{
			// 0:開始部分文字列  1:終了部分文字列
			if (indx == 0) return covtxttexB2.Text;
			if (indx == 1) return covtxttexB3.Text;
			if (indx == 2) return savtxname;
			// Any other index gives an empty string.
			return "";
		}
		/// <summary>
		///  データを返す
		/// </summary>
		public int GetcovtxtDat(int indx)
		{
			// 0:ファイル番号  1:温度、電圧の小数点以下  2:８チャンネルと温度までの記録状態
			if (indx == -1) return icvtx_nflg;

			// Repacks in the same layout SetcovtxtInt reads, so in-range values survive the round
			// trip through the registry or the defaults.
			int rsdt = 0;
			if (indx == 0) {
				rsdt = covtxtcomB3.SelectedIndex;	// ファイル種類
				rsdt += (icvtx_txcs << 4);			// テキストの種類
				rsdt += (covtxtcomB5.SelectedIndex << 8);	// 付加する情報
				if (covtxtchek1.Checked) rsdt |= 0x1000;
			}
			if (indx == 1) {
				rsdt = icvtx_dpke;					// 温度小数点以下
				rsdt += (icvtx_dpvk << 8);			// 電圧小数点以下
			}
			if (indx == 2) {						// 使用チャンネル情報
				rsdt = icvtx_chch;
			}
			return rsdt;
		}
		/// <summary>
		///  OK ボタンが押された
		/// </summary>
		private void covtxtbutOK_Click(object sender, System.EventArgs e)
		{
			// Starting at -1 makes every early return and every exception report failure.
			icvtx_nflg = -1;
			try {
				long lpoi,lpoe;
				// If a text has no value, the start falls back to point 0 and the end to the last
				// point, GetDocm_Hlong(0) - 1.
				lpoi = mainWind.DocGetDisPoi(covtxttexB2.Text, covtxtcomB3.SelectedIndex, 0);
				lpoe = mainWind.DocGetDisPoi(covtxttexB3.Text, covtxtcomB3.SelectedIndex, mainWind.GetDocm_Hlong(0) - 1);
				// Results below -600000 are treated as a bad format.
				if (lpoi < -600000 || lpoe < -600000) {
					MessageBox.Show("変換する時間の書式が違います。");
					return;
				}
				// An end past the data is clamped to the last point before the order check.
				lpoe = lpoe >= mainWind.GetDocm_Hlong(0) ? mainWind.GetDocm_Hlong(0) - 1 : lpoe;
				if (lpoi > lpoe) {
					MessageBox.Show("変換する時間範囲の指定が違います。");
					return;
				}
				// Names shorter than five characters are refused, which covers the empty name left
				// by setup or by a declined overwrite.
				if (savtxname.Length < 5) {
					MessageBox.Show("格納するファイル名称を指定してください。");
					return;
				}
				if (covtxttexB4.Enabled)
					if (icvtx_dpke < 0 || icvtx_dpke > 3) {
						MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
						return;
					}
				if (covtxttexB6.Enabled)
					if (icvtx_dpvk < 0 || icvtx_dpvk > 10) {
						MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
						return;
					}

				string cvtnam = "ConvTL8S";		// 変換
				if (icvtx_isel > 0) cvtnam = "RealTxCv";	// リアルタイム変換

				// Stores the packed ints and the raw range texts, so the texts must stay in the
				// unit of covtxtcomB3.
				RegistryCon.SetRegData(cvtnam, "CalVBase", GetcovtxtDat(0));
				RegistryCon.SetRegData(cvtnam, "Decimpoi", GetcovtxtDat(1));
				RegistryCon.SetRegData(cvtnam, "convchan", icvtx_chch);
				RegistryCon.SetRegData(cvtnam, "CalTimSt", covtxttexB2.Text);
				RegistryCon.SetRegData(cvtnam, "CalTimEd", covtxttexB3.Text);
				// The button's DialogResult is OK, so the dialog closes even after a failed check;
				// callers tell the cases apart through GetcovtxtDat(-1).
				icvtx_nflg = 0;
			} catch (System.Exception e2) {
				MessageBox.Show("指定した値が正しくありません。" + e2.Message);
			}
		}
		/// <summary>
		/// デフォルトボタンが押された
		/// </summary>
		private void covtxtdefbut_Click(object sender, System.EventArgs e)
		{
			// Both Yes and No delete the defaults file first; No stops there, Yes writes new
			// defaults, and Cancel changes nothing. A failed delete is ignored.
			DialogResult result = MessageBox.Show("デフォルトの条件を記録しますか？", "", MessageBoxButtons.YesNoCancel);
			if (result == DialogResult.No || result == DialogResult.Yes) {
				try {
					File.Delete(mainWind.MaiGetFilDef(0));
					if (result == DialogResult.No) {	//デフォルトファイルを消去して終了
						covtxtdefbut.BackColor = SystemColors.Control;
						icvtx_idef = -1;
					}
				} catch {
				}
			}
			if (result == DialogResult.Yes) {
				// Passes indexes 0 to 2 of both getters to the parent, then asks it to write them
				// out.
				for (int ii = 0; ii < 3; ii++) {
					mainWind.main_SetDefint(ii, GetcovtxtDat(ii));
					mainWind.main_Setdefstr(ii, GetcovtxtStr(ii));
				}
				mainWind.MaidispWritDef(0);
				covtxtdefbut.BackColor = Color.LawnGreen;
				icvtx_idef = 0;
			}
		}
		/// <summary>
		/// テキストボックスの変更
		/// </summary>
		private void covtxttexB4_TextChanged(object sender, System.EventArgs e)
		{
			// icvtx_dpke
			if (icvtx_inif == 1) {
				// An in-range number is taken at once; any other text leaves the field unchanged.
				try {
					int ivx = Convert.ToInt32(covtxttexB4.Text);
					if (ivx != icvtx_dpke && ivx >= 0 && ivx <= 3)
						icvtx_dpke = ivx;
				} catch {
					;
				}
			}
		}
		private void covtxttexB4_Validated(object sender, System.EventArgs e)
		{
			// icvtx_dpke
			if (icvtx_inif == 1) {
				try {
					// An out-of-range number is rejected with a message and the last good value is
					// put back; non-numeric text stays in the box while the field keeps its old
					// value.
					int ivx = Convert.ToInt32(covtxttexB4.Text);
					if (ivx < 0 || ivx > 3) {
						MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
						covtxttexB4.Text = icvtx_dpke.ToString();
					}
				} catch {
					;
				}
			}
		}
		private void covtxttexB6_TextChanged(object sender, System.EventArgs e)
		{
			// icvtx_dpvk
			if (icvtx_inif == 1) {
				// Same rule as the temperature box, with a range of 0 to 10.
				try {
					int ivx = Convert.ToInt32(covtxttexB6.Text);
					if (ivx != icvtx_dpvk && ivx >= 0 && ivx <= 10)
						icvtx_dpvk = ivx;
				} catch {
					;
				}
			}
		}
		private void covtxttexB6_Validated(object sender, System.EventArgs e)
		{
			// icvtx_dpvk
			if (icvtx_inif == 1) {
				try {
					// Same rule as covtxttexB4_Validated, with a range of 0 to 10.
					int ivx = Convert.ToInt32(covtxttexB6.Text);
					if (ivx < 0 || ivx > 10) {
						MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
						covtxttexB6.Text = icvtx_dpvk.ToString();
					}
				} catch {
					;
				}
			}
		}
		/// <summary>
		/// 格納名称ボタンが押された
		/// </summary>
		private void covtxtbut1_Click(object sender, System.EventArgs e)
		{
			try {
				int ivx;
				string sdse = "";
				// Starts from the last name saved for the current mode.
				string sdss = RegistryCon.GetRegData(icvtx_isel > 0 ? "RealTxCv" : "ConvTL8S", "SavFiNam");
				SaveFileDialog savefl = new SaveFileDialog();
				// Filter 1 is txt and 2 is csv, following icvtx_txcs.
				savefl.FilterIndex = icvtx_txcs + 1;		// Csvなら2から
				if (sdss.Length < 1) {
					sdss = "tempdata";
				} else {
					// ファイル名称を、テキストファイル、csvファイルで分ける
					ivx = sdss.LastIndexOf('.');
					if (ivx > 0) {
						// The last four characters are taken as the extension: "data.csv" selects
						// filter 2 and leaves the base "data".
						sdse = sdss.Remove(0, sdss.Length - 4);	// .txt 又は .csv
						if (sdse == ".csv") savefl.FilterIndex = 2;
						sdss = sdss.Remove(ivx, sdss.Length - ivx);
					}
				}

				savefl.InitialDirectory = RegistryCon.GetRegData("OpenFL8S", "SavDiret");
				savefl.Filter = "Text files (*.txt)|*.txt|csv files (*.csv)|*.csv|All files (*.*)|*.*";

				if (savefl.FilterIndex == 2)
					savefl.FileName = sdss + ".csv";		// .csvにしておく
				else
					savefl.FileName = sdss + ".txt";		// .txtにしておく

				// Overwrite is confirmed by hand below; declining clears savtxname so that OK will
				// refuse.
				savefl.OverwritePrompt = false;		// falseでupper選択で出る問題を回避
				if (savefl.ShowDialog() == DialogResult.OK) {
					bool bsave = true;
					if (File.Exists(savefl.FileName)) {
						DialogResult result = MessageBox.Show("既存ファイルに上書きしますか？", "", MessageBoxButtons.YesNo);
						if (result == DialogResult.No) {
							savtxname = "";
							bsave = false;
						}
					}
					if (bsave) {
						savtxname = savefl.FileName;

						icvtx_txcs = 0;
						// The csv filter forces the extension, so "out.txt" becomes "out.csv";
						// icvtx_txcs follows the filter.
						if (savefl.FilterIndex == 2) {
							icvtx_txcs = 1;
							// ファイル種類を csv に設定
							sdse = savtxname.Remove(0, savtxname.Length - 4);	// .txt 又は .csv
							if (sdse != ".csv") {
								ivx = savtxname.LastIndexOf('.');
								if (ivx > 0) savtxname = savtxname.Remove(ivx, savtxname.Length - ivx);
								savtxname += ".csv";
							}
						}

						sdse = "ConvTL8S";
						if (icvtx_isel > 0) sdse = "RealTxCv";
						RegistryCon.SetRegData(sdse, "SavFiNam", savtxname);
					}
				}
				savefl.Dispose();
			} catch (System.Exception e2) {
				MessageBox.Show("Error7002: " + e2.Message);
			}
		}
		/// <summary>
		/// 変換開始終了
		/// </summary>
		private void covtxtcomB3_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			long lpoi, lpoe;
			// The texts are parsed in the old unit icvtx_olds, then rewritten in the new unit from
			// the data point they select. An unreadable text stops the change before either text
			// is rewritten and leaves icvtx_olds as it was.
			lpoi = mainWind.DocGetDisPoi(covtxttexB2.Text, icvtx_olds, 0);
			lpoe = mainWind.DocGetDisPoi(covtxttexB3.Text, icvtx_olds, mainWind.GetDocm_Hlong(0) - 1);
			if (lpoi < -600000 || lpoe < -600000) return;
			// Each point is read at an offset of its index times GetDocm_Hint(3), and its stamp is
			// written out again in the new unit.
			mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3), 1, 0);
			covtxttexB2.Text = mainWind.Doc_TimDob(lpoi, mainWind.GetDocm_readdb(0), covtxtcomB3.SelectedIndex);
			mainWind.FReadd(1, 0, lpoe * mainWind.GetDocm_Hint(3), 1, 0);
			covtxttexB3.Text = mainWind.Doc_TimDob(lpoe, mainWind.GetDocm_readdb(0), covtxtcomB3.SelectedIndex);
			icvtx_olds = covtxtcomB3.SelectedIndex;

			covtxttexB5.Text = "";
			if (covtxtcomB3.SelectedIndex == 5) {
				// 時刻選択時
				covtxttexB5.Text = mainWind.main_GetStartTime();	// 変換開始時刻
			}
		}
		/// <summary>
		/// チャンネル
		/// </summary>
		private void covtxchk_set(int isel)
		{
			// Sets or clears bit isel; ibit ^ 511 is a nine-bit mask without that bit, so for isel
			// 2 it is 507, and any bits above 8 are cleared too.
			int ibit = 1;
			ibit <<= isel;
			if (chebox[isel].Checked)
				icvtx_chch |= ibit;
			else
				icvtx_chch &= ibit ^ 511;
		}
		/// <summary>
		/// Each box handler passes its own chebox index, which is also its bit.
		/// </summary>
		private void covtxtchkch1_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(0);
		}
		private void covtxtchkch2_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(1);
		}
		private void covtxtchkch3_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(2);
		}
		private void covtxtchkch4_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(3);
		}
		private void covtxtchkch5_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(4);
		}
		private void covtxtchkch6_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(5);
		}
		private void covtxtchkch7_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(6);
		}
		private void covtxtchkch8_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(7);
		}
		private void covtxtchkch9_Click(object sender, System.EventArgs e)
		{
			covtxchk_set(8);
		}
		/// <summary>
		/// 開始時刻をクリックで時間指定
		/// </summary>
		private void covtxttexB2_Click(object sender, System.EventArgs e)
		{
			// In time mode a click reads the point under the current text, opens TimeDSet at its
			// stamp and keeps the result no earlier than datid.
			if (covtxtcomB3.SelectedIndex == 5) {
				// 時刻選択時
				long lpoi;
				lpoi = mainWind.DocGetDisPoi(covtxttexB2.Text, 5, 0);
				// An unreadable text opens the dialog at the recording start.
				if (lpoi < -600000) lpoi = 0;
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3), 1, 0);
				dtstr = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
				TimeDSet dlg = new TimeDSet(dtstr);
				if (dlg.ShowDialog() == DialogResult.OK) {
					dtstr = dlg.GetTimedsDat();
					if (dtstr < datid) dtstr = datid;
					covtxttexB2.Text = dtstr.ToString();
				}
				dlg.Dispose();
			}
		}
		/// <summary>
		/// 終了時刻をクリックで時間指定
		/// </summary>
		private void covtxttexB3_Click(object sender, System.EventArgs e)
		{
			// The end version keeps the result no later than dtend.
			if (covtxtcomB3.SelectedIndex == 5) {
				// 時刻選択時
				long lpoi;
				lpoi = mainWind.DocGetDisPoi(covtxttexB3.Text, 5, 0);
				// An unreadable text opens the dialog at the recording end.
				if (lpoi < -600000) lpoi = mainWind.GetDocm_Hlong(0) - 1;
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3), 1, 0);
				dtedd = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
				TimeDSet dlg = new TimeDSet(dtedd);
				if (dlg.ShowDialog() == DialogResult.OK) {
					dtedd = dlg.GetTimedsDat();
					if (dtedd > dtend) dtedd = dtend;
					covtxttexB3.Text = dtedd.ToString();
				}
				dlg.Dispose();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer's component container only on an explicit dispose.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Builds and wires the controls; the item order sets the indexes the code depends on, with
		/// covtxtcomB3 index 5 as time and covtxtcomB5 indexes 0 to 8.
		/// </summary>
		private void InitializeComponent()
		{
			this.covtxtdefbut = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.covtxttexB6 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.covtxttexB4 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.covtxtchek1 = new System.Windows.Forms.CheckBox();
			this.covtxtcomB5 = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.covtxtbut1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.covtxtchkch9 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch4 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch8 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch6 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch5 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch7 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch3 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch2 = new System.Windows.Forms.CheckBox();
			this.covtxtchkch1 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.covtxttexB5 = new System.Windows.Forms.TextBox();
			this.covtxtcomB3 = new System.Windows.Forms.ComboBox();
			this.covtxttexB2 = new System.Windows.Forms.TextBox();
			this.covtxttexB3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.covtxtbutCancel = new System.Windows.Forms.Button();
			this.covtxtbutOK = new System.Windows.Forms.Button();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// covtxtdefbut
			// 
			this.covtxtdefbut.Location = new System.Drawing.Point(12, 311);
			this.covtxtdefbut.Name = "covtxtdefbut";
			this.covtxtdefbut.Size = new System.Drawing.Size(60, 23);
			this.covtxtdefbut.TabIndex = 88;
			this.covtxtdefbut.Text = "Default";
			this.covtxtdefbut.Click += new System.EventHandler(this.covtxtdefbut_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.covtxttexB6);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.covtxttexB4);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.covtxtchek1);
			this.groupBox4.Controls.Add(this.covtxtcomB5);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.covtxtbut1);
			this.groupBox4.Location = new System.Drawing.Point(12, 104);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(383, 123);
			this.groupBox4.TabIndex = 87;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " 出力方法 ";
			// 
			// covtxttexB6
			// 
			this.covtxttexB6.Location = new System.Drawing.Point(163, 94);
			this.covtxttexB6.Name = "covtxttexB6";
			this.covtxttexB6.Size = new System.Drawing.Size(48, 19);
			this.covtxttexB6.TabIndex = 72;
			this.covtxttexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.covtxttexB6.TextChanged += new System.EventHandler(this.covtxttexB6_TextChanged);
			this.covtxttexB6.Validated += new System.EventHandler(this.covtxttexB6_Validated);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(25, 97);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(137, 12);
			this.label1.TabIndex = 71;
			this.label1.Text = "電圧の小数点以下の桁数";
			// 
			// covtxttexB4
			// 
			this.covtxttexB4.Location = new System.Drawing.Point(163, 71);
			this.covtxttexB4.Name = "covtxttexB4";
			this.covtxttexB4.Size = new System.Drawing.Size(48, 19);
			this.covtxttexB4.TabIndex = 70;
			this.covtxttexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.covtxttexB4.TextChanged += new System.EventHandler(this.covtxttexB4_TextChanged);
			this.covtxttexB4.Validated += new System.EventHandler(this.covtxttexB4_Validated);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(25, 74);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(137, 12);
			this.label8.TabIndex = 69;
			this.label8.Text = "温度の小数点以下の桁数";
			// 
			// covtxtchek1
			// 
			this.covtxtchek1.Location = new System.Drawing.Point(24, 18);
			this.covtxtchek1.Name = "covtxtchek1";
			this.covtxtchek1.Size = new System.Drawing.Size(116, 16);
			this.covtxtchek1.TabIndex = 68;
			this.covtxtchek1.Text = "データ情報を付加";
			// 
			// covtxtcomB5
			// 
			this.covtxtcomB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.covtxtcomB5.DropDownWidth = 136;
			this.covtxtcomB5.Items.AddRange(new object[] {
														" 付加なし",
														" 変換数",
														" データ数",
														" 　秒数",
														" 　分数",
														" 時間数",
														" 　日数",
														" 計測時刻",
														"変換数＋時刻"});
			this.covtxtcomB5.Location = new System.Drawing.Point(133, 40);
			this.covtxtcomB5.MaxDropDownItems = 20;
			this.covtxtcomB5.Name = "covtxtcomB5";
			this.covtxtcomB5.Size = new System.Drawing.Size(136, 20);
			this.covtxtcomB5.TabIndex = 60;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(24, 44);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(104, 12);
			this.label16.TabIndex = 59;
			this.label16.Text = "テキストの付加情報";
			// 
			// covtxtbut1
			// 
			this.covtxtbut1.Location = new System.Drawing.Point(293, 39);
			this.covtxtbut1.Name = "covtxtbut1";
			this.covtxtbut1.Size = new System.Drawing.Size(75, 23);
			this.covtxtbut1.TabIndex = 58;
			this.covtxtbut1.Text = "格納名称";
			this.covtxtbut1.Click += new System.EventHandler(this.covtxtbut1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.covtxtchkch9);
			this.groupBox1.Controls.Add(this.covtxtchkch4);
			this.groupBox1.Controls.Add(this.covtxtchkch8);
			this.groupBox1.Controls.Add(this.covtxtchkch6);
			this.groupBox1.Controls.Add(this.covtxtchkch5);
			this.groupBox1.Controls.Add(this.covtxtchkch7);
			this.groupBox1.Controls.Add(this.covtxtchkch3);
			this.groupBox1.Controls.Add(this.covtxtchkch2);
			this.groupBox1.Controls.Add(this.covtxtchkch1);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(383, 86);
			this.groupBox1.TabIndex = 86;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 変換対象のデータを指定 ";
			// 
			// covtxtchkch9
			// 
			this.covtxtchkch9.AutoSize = true;
			this.covtxtchkch9.Location = new System.Drawing.Point(26, 64);
			this.covtxtchkch9.Name = "covtxtchkch9";
			this.covtxtchkch9.Size = new System.Drawing.Size(72, 16);
			this.covtxtchkch9.TabIndex = 63;
			this.covtxtchkch9.Text = "平均温度";
			this.covtxtchkch9.UseVisualStyleBackColor = true;
			this.covtxtchkch9.Click += new System.EventHandler(this.covtxtchkch9_Click);
			// 
			// covtxtchkch4
			// 
			this.covtxtchkch4.AutoSize = true;
			this.covtxtchkch4.Location = new System.Drawing.Point(290, 20);
			this.covtxtchkch4.Name = "covtxtchkch4";
			this.covtxtchkch4.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch4.TabIndex = 7;
			this.covtxtchkch4.Text = "４チャンネル";
			this.covtxtchkch4.UseVisualStyleBackColor = true;
			this.covtxtchkch4.Click += new System.EventHandler(this.covtxtchkch4_Click);
			// 
			// covtxtchkch8
			// 
			this.covtxtchkch8.AutoSize = true;
			this.covtxtchkch8.Location = new System.Drawing.Point(290, 42);
			this.covtxtchkch8.Name = "covtxtchkch8";
			this.covtxtchkch8.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch8.TabIndex = 6;
			this.covtxtchkch8.Text = "８チャンネル";
			this.covtxtchkch8.UseVisualStyleBackColor = true;
			this.covtxtchkch8.Click += new System.EventHandler(this.covtxtchkch8_Click);
			// 
			// covtxtchkch6
			// 
			this.covtxtchkch6.AutoSize = true;
			this.covtxtchkch6.Location = new System.Drawing.Point(114, 42);
			this.covtxtchkch6.Name = "covtxtchkch6";
			this.covtxtchkch6.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch6.TabIndex = 5;
			this.covtxtchkch6.Text = "６チャンネル";
			this.covtxtchkch6.UseVisualStyleBackColor = true;
			this.covtxtchkch6.Click += new System.EventHandler(this.covtxtchkch6_Click);
			// 
			// covtxtchkch5
			// 
			this.covtxtchkch5.AutoSize = true;
			this.covtxtchkch5.Location = new System.Drawing.Point(26, 42);
			this.covtxtchkch5.Name = "covtxtchkch5";
			this.covtxtchkch5.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch5.TabIndex = 4;
			this.covtxtchkch5.Text = "５チャンネル";
			this.covtxtchkch5.UseVisualStyleBackColor = true;
			this.covtxtchkch5.Click += new System.EventHandler(this.covtxtchkch5_Click);
			// 
			// covtxtchkch7
			// 
			this.covtxtchkch7.AutoSize = true;
			this.covtxtchkch7.Location = new System.Drawing.Point(202, 42);
			this.covtxtchkch7.Name = "covtxtchkch7";
			this.covtxtchkch7.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch7.TabIndex = 3;
			this.covtxtchkch7.Text = "７チャンネル";
			this.covtxtchkch7.UseVisualStyleBackColor = true;
			this.covtxtchkch7.Click += new System.EventHandler(this.covtxtchkch7_Click);
			// 
			// covtxtchkch3
			// 
			this.covtxtchkch3.AutoSize = true;
			this.covtxtchkch3.Location = new System.Drawing.Point(202, 20);
			this.covtxtchkch3.Name = "covtxtchkch3";
			this.covtxtchkch3.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch3.TabIndex = 2;
			this.covtxtchkch3.Text = "３チャンネル";
			this.covtxtchkch3.UseVisualStyleBackColor = true;
			this.covtxtchkch3.Click += new System.EventHandler(this.covtxtchkch3_Click);
			// 
			// covtxtchkch2
			// 
			this.covtxtchkch2.AutoSize = true;
			this.covtxtchkch2.Location = new System.Drawing.Point(114, 20);
			this.covtxtchkch2.Name = "covtxtchkch2";
			this.covtxtchkch2.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch2.TabIndex = 1;
			this.covtxtchkch2.Text = "２チャンネル";
			this.covtxtchkch2.UseVisualStyleBackColor = true;
			this.covtxtchkch2.Click += new System.EventHandler(this.covtxtchkch2_Click);
			// 
			// covtxtchkch1
			// 
			this.covtxtchkch1.AutoSize = true;
			this.covtxtchkch1.Location = new System.Drawing.Point(26, 20);
			this.covtxtchkch1.Name = "covtxtchkch1";
			this.covtxtchkch1.Size = new System.Drawing.Size(78, 16);
			this.covtxtchkch1.TabIndex = 0;
			this.covtxtchkch1.Text = "１チャンネル";
			this.covtxtchkch1.UseVisualStyleBackColor = true;
			this.covtxtchkch1.Click += new System.EventHandler(this.covtxtchkch1_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.covtxttexB5);
			this.groupBox3.Controls.Add(this.covtxtcomB3);
			this.groupBox3.Controls.Add(this.covtxttexB2);
			this.groupBox3.Controls.Add(this.covtxttexB3);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Location = new System.Drawing.Point(12, 233);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(383, 72);
			this.groupBox3.TabIndex = 83;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 変換する時間範囲（両方０で全範囲） ";
			// 
			// covtxttexB5
			// 
			this.covtxttexB5.Location = new System.Drawing.Point(24, 43);
			this.covtxttexB5.Name = "covtxttexB5";
			this.covtxttexB5.ReadOnly = true;
			this.covtxttexB5.Size = new System.Drawing.Size(148, 19);
			this.covtxttexB5.TabIndex = 53;
			this.covtxttexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// covtxtcomB3
			// 
			this.covtxtcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.covtxtcomB3.DropDownWidth = 96;
			this.covtxtcomB3.Items.AddRange(new object[] {
														"データ数",
														"　　秒数　",
														"　　分数",
														"　時間数",
														"　　日数",
														"時刻(年～秒)"});
			this.covtxtcomB3.Location = new System.Drawing.Point(272, 43);
			this.covtxtcomB3.MaxDropDownItems = 20;
			this.covtxtcomB3.Name = "covtxtcomB3";
			this.covtxtcomB3.Size = new System.Drawing.Size(96, 20);
			this.covtxtcomB3.TabIndex = 52;
			this.covtxtcomB3.SelectionChangeCommitted += new System.EventHandler(this.covtxtcomB3_SelectionChangeCommitted);
			// 
			// covtxttexB2
			// 
			this.covtxttexB2.Location = new System.Drawing.Point(24, 18);
			this.covtxttexB2.Name = "covtxttexB2";
			this.covtxttexB2.Size = new System.Drawing.Size(148, 19);
			this.covtxttexB2.TabIndex = 47;
			this.covtxttexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.covtxttexB2.Click += new System.EventHandler(this.covtxttexB2_Click);
			// 
			// covtxttexB3
			// 
			this.covtxttexB3.Location = new System.Drawing.Point(202, 18);
			this.covtxttexB3.Name = "covtxttexB3";
			this.covtxttexB3.Size = new System.Drawing.Size(148, 19);
			this.covtxttexB3.TabIndex = 49;
			this.covtxttexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.covtxttexB3.Click += new System.EventHandler(this.covtxttexB3_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(180, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 12);
			this.label4.TabIndex = 50;
			this.label4.Text = "～";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(209, 48);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 12);
			this.label9.TabIndex = 51;
			this.label9.Text = "時間単位";
			// 
			// covtxtbutCancel
			// 
			this.covtxtbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.covtxtbutCancel.Location = new System.Drawing.Point(320, 311);
			this.covtxtbutCancel.Name = "covtxtbutCancel";
			this.covtxtbutCancel.Size = new System.Drawing.Size(75, 23);
			this.covtxtbutCancel.TabIndex = 85;
			this.covtxtbutCancel.Text = "キャンセル";
			// 
			// covtxtbutOK
			// 
			this.covtxtbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.covtxtbutOK.Location = new System.Drawing.Point(224, 311);
			this.covtxtbutOK.Name = "covtxtbutOK";
			this.covtxtbutOK.Size = new System.Drawing.Size(75, 23);
			this.covtxtbutOK.TabIndex = 84;
			this.covtxtbutOK.Text = "ＯＫ";
			this.covtxtbutOK.Click += new System.EventHandler(this.covtxtbutOK_Click);
			// 
			// ConvertText
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(407, 339);
			this.Controls.Add(this.covtxtdefbut);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.covtxtbutCancel);
			this.Controls.Add(this.covtxtbutOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ConvertText";
			this.Text = "　テキストファイルに変換";
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
