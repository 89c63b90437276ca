/*
 * Dialog that edits up to nine numbered display conditions, each a set of channels with a
 * temperature or voltage range, and stores them through the parent window. The constructor reads
 * the stored block with AmpDRead into an int table and a flat list of doubles; DispAmSetI must
 * then be called to fill the controls and enable the condition-number handlers. Check box clicks
 * build a channel bit mask, 記録 rebuilds the records for the current number in memory, and OK does
 * the same and then writes both arrays back with AmpDWrite. The caller reads the outcome through
 * GetdisamsDat(-1).
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8NS1
{
	// ============================================================
	//	クラス名：実時間表示条件読み込み クラス
	//	適　　要：実時間データを読み込み、指定の表示条件を読み込む
	// ============================================================
	public class DispAmpSet : System.Windows.Forms.Form
	{
		// ------------------------------------------------------------------------
		//	実時間データ設定ダイアログ表示 コンストラクタ
		// ------------------------------------------------------------------------
		public DispAmpSet(LT_8NS1Parent mainWin, int idis, int inub)
		{
			idiss_inif = 0;
			
			InitializeComponent();
			
			mainWind = mainWin;
			idiss_idis = idis;
			idiss_inub = inub;

			// 実時間図枚数取得
			idiss_iksy = mainWind.GetKisHlong(0);

			// チェックボックス登録
			chebox[0] = disamschkch1;
			chebox[1] = disamschkch2;
			chebox[2] = disamschkch3;
			chebox[3] = disamschkch4;
			chebox[4] = disamschkch5;
			chebox[5] = disamschkch6;
			chebox[6] = disamschkch7;
			chebox[7] = disamschkch8;
			chebox[8] = disamschkch9;

			// 型式10（２チャンネル機）の設定
			if (idiss_iksy==10)
			{
				// A type-10 unit uses only the first two channel boxes, so boxes 3 to 8 are
				// cleared and disabled; box 9 is handled separately by amsCondSuc.
				for (int i=2; i<8; i++)
				{
					chebox[i].Checked = false;
					chebox[i].Enabled = false;
				}
			}

			// Must run after mainWind is assigned, because it calls AmpDRead on it.
			amsdisReadd();

		}	// ---[ end of public DispAmpSet ]---

		// ------------------------------------------------------------------------
		//	実時間表示条件読み込み設定ダイアログ表示
		// ------------------------------------------------------------------------
		public void DispAmSetI()
		{
			try
			{
				// Setting this text raises TextChanged, which does nothing yet because idiss_inif
				// is still 0.
				disamstexB1.Text = idiss_Kiro.ToString();
				label6.Text = amsdiskizon();

				amsCondSuc();

				// From here on, editing the condition number reloads the check boxes and range for
				// the new number.
				idiss_inif = 1;	
			}
			catch ( System.Exception e)
			{
				System.Windows.Forms.MessageBox.Show ("Error5201: "+e.Message);
			}

		}	// ---[ end of public DispAmSetI ]---

		// ------------------------------------------------------------------------
		//	実時間表示条件読み込みユニット読み出し
		// ------------------------------------------------------------------------
		public int GetdisamsDat( int indx)
		{
			int idat;

			// Any index other than -1 and 0 returns 0.
			if ( indx==-1)
			{
				return idiss_nflg;
			}
			if ( indx==0)
			{
				// The number goes in the low byte and the channel mask above it, the layout
				// amsdisReadd unpacks with &0xf; number 3 with mask 5 gives 3 + 0x500 = 0x503.
				idat = idiss_Kiro;
				idat += idiss_chch*0x100;

				return idat;
			}
			
			return 0;

		}	// ---[ end of public GetdisamsDat ]---

		// ------------------------------------------------------------------------
		//	指定の条件をユニットへ記憶
		// ------------------------------------------------------------------------
		private void disamsbutOK_Click(object sender, System.EventArgs e)
		{
			// Stays -1 on every early return or exception, so GetdisamsDat(-1) tells the caller
			// whether AmpDWrite was reached.
			idiss_nflg = -1;
			try
			{
				if ( idiss_Kiro<1 || idiss_Kiro>9)
				{
					System.Windows.Forms.MessageBox.Show("条件番号は１～９にして下さい。");
					return;
				}

				if ( !amsArWSuc()) {
					return;
				}

				// Records entered with 記録 since the dialog opened reach the unit only here,
				// together with the count table.
				mainWind.AmpDWrite( idiss_idis, idiss_inub, disams_int, ams_arrayl0);	// 指定の条件設定（温度記憶）

				idiss_nflg = 0;
			}
			catch ( System.Exception w)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。"+ w.Message);
			}
		}	// ---[ end of private void disamsbutOK_Click ]---

		// ------------------------------------------------------------------------
		//	実時間データ表示条件読み込みユニット読み込み
		// ------------------------------------------------------------------------
		private int amsdisReadd()
		{
			int kip;

			kip = mainWind.AmpDRead( idiss_idis, idiss_inub, disams_int, ams_arrayl0, 0);
			// A return below 5 counts as no usable stored data: the number falls back to 1 and
			// both arrays are emptied so later offset sums start from zero.
			if ( kip<5)
			{
				idiss_Kiro = 1;	
				idiss_colr = 0;
				ams_arrayl0.Clear();
				for ( int i=0; i<102; i++)
				{
					disams_int[i] = 0;
				}

				return -1;
			}

			// Only the low four bits of the packed slot are taken as the number; the mask in the
			// upper bits is rebuilt later by amsCondSuc from the records.
			idiss_Kiro = (disams_int[100]&0xf);
			idiss_colr = disams_int[101];

			return 0;

		}	// ---[ end of private int amsdisReadd ]---

		// ------------------------------------------------------------------------
		//	選択条件をユニットへ記憶
		// ------------------------------------------------------------------------
		private bool amsArWSuc()
		{
			try
			{
				int isn=0, ijk=0, idel=0;
  
				// The list must hold five doubles per counted record; a length outside isn to
				// isn+4 is treated as inconsistent and all stored records are dropped.
				for ( int i=0; i<100; i++) {
					isn+= disams_int[i];
				}
				isn *= 5;

				if ( ams_arrayl0.Count<isn || ams_arrayl0.Count>isn+4)
				{
					System.Windows.Forms.MessageBox.Show("古い記録を削除します。");
					for ( int im=0; im<100; im++) {
						disams_int[im] = 0;
					}
	
					isn = 0;
					ijk = 0;
					ams_arrayl0.Clear();
				}
				else 
				{
					isn = 0;
					// The offset of the current number's block is five times the counts of all
					// lower slots; with counts [1]=2, [2]=1 and number 2, isn = 10 and ijk = 5
					// entries to remove.
					for ( int i=0; i<idiss_Kiro; i++) {
						isn+= disams_int[i];
					}
					isn *= 5;

					ijk = disams_int[idiss_Kiro]*5;
				}
				
				// imk is used below as the number of channel records to store for this mask.
				int imk = mainWind.DocSetInMaCh( idiss_chch);

				if ( imk==0)
				{
					DialogResult drg = System.Windows.Forms.MessageBox.Show("データの指定がありません、条件を削除しますか？", "", System.Windows.Forms.MessageBoxButtons.YesNo);
					if ( drg==DialogResult.Yes) {
						idel = 1;
					}
					else {
						// Answering No leaves both arrays untouched.
						return true;
					}
				}

				// The range is converted before anything is removed, so a value that is not a
				// number leaves the stored records as they are.
				double dda = 0, ddb = 0;
				if ( idel==0) {
					dda = System.Convert.ToDouble(disamstexB4.Text);
					ddb = System.Convert.ToDouble(disamstexB5.Text);
				}

				// The count is cleared before removal so the counts still match the list if the
				// user chose to delete.
				disams_int[idiss_Kiro] = 0;
				disams_int[100] = GetdisamsDat(0);

				// 既存の条件削除
				if ( ijk>0 && ams_arrayl0.Count>0)
				{
					// Removing at the same index deletes ijk consecutive entries because later
					// ones shift down; in the example five removals at 10 leave 10 entries.
					for ( int i=0; i<ijk; i++) 
					{
						ams_arrayl0.RemoveAt(isn);	
					}
				}

				if ( idel==1) {
					return true;
				}

				// When higher-numbered records follow the removed block, the new ones are inserted
				// at its offset so the list stays ordered by number; in the example isn equals the
				// length, so they are appended.
				bool fsi = false;
				if ( isn<ams_arrayl0.Count) {
					fsi = true;
				}

				// 現在表示中のチャンネル記憶
				if ( imk>0)
				{ 
					disams_int[idiss_Kiro] = imk;
					disams_int[100] = GetdisamsDat(0);
	
					for ( int i=0; i<imk; i++)
					{
						int idd = mainWind.DocSetIndIn( idiss_chch, i);	// i(0～8) の示すチャンネルの実態(0～7)

						// Each record is five doubles: mask, channel from DocSetIndIn, range low,
						// range high, and idiss_colr.
						if ( fsi)
						{
							ams_arrayl0.Insert(isn+i*5, (double)idiss_chch);
							ams_arrayl0.Insert(isn+i*5+1, (double)idd);
							ams_arrayl0.Insert(isn+i*5+2, dda);
							ams_arrayl0.Insert(isn+i*5+3, ddb);
							ams_arrayl0.Insert(isn+i*5+4, (double)idiss_colr);
						}
						else
						{
							ams_arrayl0.Add((double)idiss_chch);
							ams_arrayl0.Add((double)idd);
							ams_arrayl0.Add(dda);
							ams_arrayl0.Add(ddb);
							ams_arrayl0.Add((double)idiss_colr);
						}
					}
				}
			}
			catch ( System.Exception e)
			{
				// A failed range conversion lands here and returns false, which stops OK before
				// AmpDWrite.
				System.Windows.Forms.MessageBox.Show("設定した値が違います。"+ e.Message);
				return false;
			}
			return true;
		}	// ---[ end of private void amsArWSuc ]---

		// ------------------------------------------------------------------------
		//	条件番号指定により配列内反映
		// ------------------------------------------------------------------------
		private void amsCondSuc()
		{
			// Any exception, such as an index past the list end, is swallowed and the remaining
			// steps are skipped.
			try
			{
				// The mask is rebuilt from stored records, so unsaved check box changes for the
				// previous number are dropped.
				idiss_chch = 0;
				int ides = 1;

				disamstexB4.Text = "";
				disamstexB5.Text = "";
				if ( disams_int[idiss_Kiro]>0) 
				{
					int isn=0;
					for ( int i=0; i<idiss_Kiro; i++) {
						isn+= disams_int[i];
					}
					isn *= 5;

					// Every record of one number carries the same mask and range, so the first
					// record is enough to restore them.
					idiss_chch = (int)(double)ams_arrayl0[isn];

					disamstexB4.Text = ((double)ams_arrayl0[isn+2]).ToString();
					disamstexB5.Text = ((double)ams_arrayl0[isn+3]).ToString();
				}

				// Bits 0 to 7 drive boxes 1 to 8; mask 0x105 checks boxes 1 and 3, and bit 8 is
				// handled by box 9 below.
				for ( int i=0; i<8; i++) 
				{
					chebox[i].Checked = false;
					if ( (idiss_chch&ides)!=0) {
						chebox[i].Checked = true;
					}
					ides<<=1;
				}
				disamschkch9.Checked = false;

				// Box 9 is usable only when GetTempVolt(8) returns 1; otherwise bit 8 (0x100) is
				// cleared so it is not stored.
				if ( mainWind.GetTempVolt(8)==1) {
					disamschkch9.Enabled = true;
					if ( (idiss_chch&0x100)!=0) {
						disamschkch9.Checked = true;
					}
				}
				else {
					disamschkch9.Enabled = false;
					idiss_chch &= 0xeff;
				}
			}
			catch 
			{
			}

		}	// ---[ end of private void amsCondSuc ]---

		// ------------------------------------------------------------------------
		//	視認できる設定条件文字返却
		// ------------------------------------------------------------------------
		private string amsdiskizon()
		{
			string strg;

			strg = "既存：";
			int i;
			// isr is a three-int state shared with DocdnutofalS across the nine calls, each of
			// which gets the text so far and whether that number has records.
			int[] isr = new int[3];
			for ( i=1; i<=9; i++) 
			{
				strg = mainWind.DocdnutofalS( isr, i, disams_int[i] > 0, strg);
			}
			// After the loop i is 10, so the number appended is 9.
			if ( isr[0]==2) {
				strg = strg + (i-1).ToString();
			}
			// Unless DocdnutofalS left isr[1] at 1, the built text is replaced with なし.
			if ( isr[1]==1) {
				return strg;
			}

			return "なし";

		}	// ---[ end of private string amsdiskizon ]---

		// ------------------------------------------------------------------------
		//	指定の条件番号が変えられた状態は指示のある条件を反映
		// ------------------------------------------------------------------------
		private void disamstexB1_TextChanged(object sender, System.EventArgs e)
		{
			// Non-numeric or out-of-range text is ignored; a valid different number switches
			// idiss_Kiro and reloads the controls.
			if ( idiss_inif==1)
			{
				try
				{
					int idk = System.Convert.ToInt32(disamstexB1.Text);
					if ( idk!=idiss_Kiro && idk>=1 && idk<=9) 
					{
						idiss_Kiro = idk;
						amsCondSuc();
					}
				}
				catch 
				{
				}
			}

		}	// ---[ end of private void disamstexB1_TextChanged ]---

		private void disamstexB1_Validated(object sender, System.EventArgs e)
		{
			// Out-of-range numbers are reset to the current one after a message; non-numeric text
			// throws in ToInt32 and is left as typed.
			if ( idiss_inif==1)
			{
				try
				{
					int idk = System.Convert.ToInt32(disamstexB1.Text);
					if ( idk<1 || idk>9)
					{
						System.Windows.Forms.MessageBox.Show("条件番号は１～９にして下さい。");
						disamstexB1.Text = idiss_Kiro.ToString();
					}
				}
				catch 
				{
				}
			}

		}	// ---[ end of private void disamstexB1_Validated ]---

		private void disamsbut1_Click(object sender, System.EventArgs e)
		{
			// Updates only the in-memory arrays; the result is dropped and nothing is written
			// until OK.
			amsArWSuc();
		}

		// ------------------------------------------------------------------------
		//	設定するチャンネルをチェックボックスより取得し字返却
		// ------------------------------------------------------------------------
		private void damschk_set( int isel)
		{
			// Sets or clears one bit of the 9-bit mask; clearing uses idesu^0x1ff, so box 3 (isel
			// 2) gives 0x1fb, which also drops any bit above bit 8.
			int idesu = 1;
			idesu <<= isel;

			if ( chebox[isel].Checked)
			{
				idiss_chch |= idesu;
			}
			else 
			{
				idiss_chch &= (idesu^0x1ff);
			}

		}	// ---[ end of private void damschk_set ]---

		/// <summary>
		/// Each box handler passes its zero-based index, so box n controls bit n-1.
		/// </summary>
		private void disamschkch1_Click(object sender, System.EventArgs e)
		{
			damschk_set(0);
		}

		private void disamschkch2_Click(object sender, System.EventArgs e)
		{
			damschk_set(1);
		}

		private void disamschkch3_Click(object sender, System.EventArgs e)
		{
			damschk_set(2);
		}

		private void disamschkch4_Click(object sender, System.EventArgs e)
		{
			damschk_set(3);
		}

		private void disamschkch5_Click(object sender, System.EventArgs e)
		{
			damschk_set(4);
		}

		private void disamschkch6_Click(object sender, System.EventArgs e)
		{
			damschk_set(5);
		}

		private void disamschkch7_Click(object sender, System.EventArgs e)
		{
			damschk_set(6);
		}

		private void disamschkch8_Click(object sender, System.EventArgs e)
		{
			damschk_set(7);
		}

		private void disamschkch9_Click(object sender, System.EventArgs e)
		{
			damschk_set(8);
		}

		// ------------------------------------------------------------------------
		//	実時間表示条件読み込み ダイアログIDS_ドティスプレイ表示条件設定
		// ------------------------------------------------------------------------
		private ArrayList ams_arrayl0 = new   ArrayList();
		private LT_8NS1Parent mainWind;
		/// <summary>
		/// Slots 0 to 99 count records per number (this dialog sets 1 to 9), slot 100 holds
		/// GetdisamsDat(0), slot 101 idiss_colr; ams_arrayl0 holds five doubles per record grouped
		/// by ascending number.
		/// </summary>
		private int [] disams_int = new int[102];

		// チェックボックス識別変数
		private CheckBox []	chebox = new CheckBox[9];	// Ch1～Ch9
		// 実時間情報
		private int idiss_idis;					// 表示モードの番号
		private int idiss_inub;
		/// <summary>
		/// 0 until DispAmSetI finishes, gating the condition-number handlers.
		/// </summary>
		private int idiss_inif;

		private int idiss_Kiro;	// 番号
		/// <summary>
		/// -1 unless the last OK reached AmpDWrite, then 0.
		/// </summary>
		private int idiss_nflg;
		/// <summary>
		/// 9-bit mask: bits 0 to 7 for boxes 1 to 8, bit 8 (0x100) for box 9.
		/// </summary>
		private int idiss_chch;	// チャンネル設定
		/// <summary>
		/// Loaded from slot 101 and copied into each new record; no control in this dialog changes
		/// it.
		/// </summary>
		private int idiss_colr;
		private int idiss_iksy;									// 型式検出

		#region	MS管理コード
		// --------------------------------------------
		private Button disamsbutCancel;
		private Button disamsbutOK;
		private GroupBox groupBox1;
		private TextBox disamstexB5;
		private Label label3;
		private TextBox disamstexB4;
		private Label label16;
		private GroupBox groupBox4;
		private Button disamsbut1;
		private TextBox disamstexB1;
		private Label label6;
		private Label label5;
		private Label label14;
		private GroupBox groupBox2;
		private CheckBox disamschkch4;
		private CheckBox disamschkch8;
		private CheckBox disamschkch6;
		private CheckBox disamschkch5;
		private CheckBox disamschkch7;
		private CheckBox disamschkch3;
		private CheckBox disamschkch2;
		private CheckBox disamschkch1;
		private CheckBox disamschkch9;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;	// 必要なデザイナ変数 

		// ============================================================
		/// <summary>
		/// クリーンアップ
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not from a finalizer.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ サポート コード
		// ============================================================
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// ============================================================
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.disamsbutCancel = new System.Windows.Forms.Button();
			this.disamsbutOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.disamstexB5 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.disamstexB4 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.disamschkch9 = new System.Windows.Forms.CheckBox();
			this.disamschkch4 = new System.Windows.Forms.CheckBox();
			this.disamschkch8 = new System.Windows.Forms.CheckBox();
			this.disamschkch6 = new System.Windows.Forms.CheckBox();
			this.disamschkch5 = new System.Windows.Forms.CheckBox();
			this.disamschkch7 = new System.Windows.Forms.CheckBox();
			this.disamschkch3 = new System.Windows.Forms.CheckBox();
			this.disamschkch2 = new System.Windows.Forms.CheckBox();
			this.disamschkch1 = new System.Windows.Forms.CheckBox();
			this.disamsbut1 = new System.Windows.Forms.Button();
			this.disamstexB1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(356, 12);
			this.label1.TabIndex = 73;
			this.label1.Text = "(同一データに複数の条件を設定した場合大きな条件番号が有効）";
			// 
			// disamsbutCancel
			// 
			this.disamsbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.disamsbutCancel.Location = new System.Drawing.Point(294, 275);
			this.disamsbutCancel.Name = "disamsbutCancel";
			this.disamsbutCancel.Size = new System.Drawing.Size(75, 23);
			this.disamsbutCancel.TabIndex = 72;
			this.disamsbutCancel.Text = "キャンセル";
			// 
			// disamsbutOK
			// 
			this.disamsbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.disamsbutOK.Location = new System.Drawing.Point(198, 275);
			this.disamsbutOK.Name = "disamsbutOK";
			this.disamsbutOK.Size = new System.Drawing.Size(75, 23);
			this.disamsbutOK.TabIndex = 71;
			this.disamsbutOK.Text = "ＯＫ";
			this.disamsbutOK.Click += new System.EventHandler(this.disamsbutOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.disamstexB5);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.disamstexB4);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Location = new System.Drawing.Point(13, 197);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(356, 72);
			this.groupBox1.TabIndex = 70;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 指定する温度/電圧範囲";
			// 
			// disamstexB5
			// 
			this.disamstexB5.Location = new System.Drawing.Point(110, 44);
			this.disamstexB5.Name = "disamstexB5";
			this.disamstexB5.Size = new System.Drawing.Size(80, 19);
			this.disamstexB5.TabIndex = 54;
			this.disamstexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(79, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(16, 12);
			this.label3.TabIndex = 52;
			this.label3.Text = "～";
			// 
			// disamstexB4
			// 
			this.disamstexB4.Location = new System.Drawing.Point(110, 20);
			this.disamstexB4.Name = "disamstexB4";
			this.disamstexB4.Size = new System.Drawing.Size(80, 19);
			this.disamstexB4.TabIndex = 53;
			this.disamstexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(20, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(84, 12);
			this.label16.TabIndex = 57;
			this.label16.Text = "温度/電圧範囲";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.groupBox2);
			this.groupBox4.Controls.Add(this.disamsbut1);
			this.groupBox4.Controls.Add(this.disamstexB1);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Location = new System.Drawing.Point(13, 48);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(356, 143);
			this.groupBox4.TabIndex = 69;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " 表示条件と異なる温度/電圧のデータ ";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.disamschkch9);
			this.groupBox2.Controls.Add(this.disamschkch4);
			this.groupBox2.Controls.Add(this.disamschkch8);
			this.groupBox2.Controls.Add(this.disamschkch6);
			this.groupBox2.Controls.Add(this.disamschkch5);
			this.groupBox2.Controls.Add(this.disamschkch7);
			this.groupBox2.Controls.Add(this.disamschkch3);
			this.groupBox2.Controls.Add(this.disamschkch2);
			this.groupBox2.Controls.Add(this.disamschkch1);
			this.groupBox2.Location = new System.Drawing.Point(0, 55);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(356, 88);
			this.groupBox2.TabIndex = 93;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " 設定するデータを指定 ";
			// 
			// disamschkch9
			// 
			this.disamschkch9.AutoSize = true;
			this.disamschkch9.Location = new System.Drawing.Point(15, 64);
			this.disamschkch9.Name = "disamschkch9";
			this.disamschkch9.Size = new System.Drawing.Size(72, 16);
			this.disamschkch9.TabIndex = 8;
			this.disamschkch9.Text = "平均温度";
			this.disamschkch9.UseVisualStyleBackColor = true;
			this.disamschkch9.Click += new System.EventHandler(this.disamschkch9_Click);
			// 
			// disamschkch4
			// 
			this.disamschkch4.AutoSize = true;
			this.disamschkch4.Location = new System.Drawing.Point(255, 20);
			this.disamschkch4.Name = "disamschkch4";
			this.disamschkch4.Size = new System.Drawing.Size(78, 16);
			this.disamschkch4.TabIndex = 7;
			this.disamschkch4.Text = "４チャンネル";
			this.disamschkch4.UseVisualStyleBackColor = true;
			this.disamschkch4.Click += new System.EventHandler(this.disamschkch4_Click);
			// 
			// disamschkch8
			// 
			this.disamschkch8.AutoSize = true;
			this.disamschkch8.Location = new System.Drawing.Point(255, 42);
			this.disamschkch8.Name = "disamschkch8";
			this.disamschkch8.Size = new System.Drawing.Size(78, 16);
			this.disamschkch8.TabIndex = 6;
			this.disamschkch8.Text = "８チャンネル";
			this.disamschkch8.UseVisualStyleBackColor = true;
			this.disamschkch8.Click += new System.EventHandler(this.disamschkch8_Click);
			// 
			// disamschkch6
			// 
			this.disamschkch6.AutoSize = true;
			this.disamschkch6.Location = new System.Drawing.Point(95, 42);
			this.disamschkch6.Name = "disamschkch6";
			this.disamschkch6.Size = new System.Drawing.Size(78, 16);
			this.disamschkch6.TabIndex = 5;
			this.disamschkch6.Text = "６チャンネル";
			this.disamschkch6.UseVisualStyleBackColor = true;
			this.disamschkch6.Click += new System.EventHandler(this.disamschkch6_Click);
			// 
			// disamschkch5
			// 
			this.disamschkch5.AutoSize = true;
			this.disamschkch5.Location = new System.Drawing.Point(15, 42);
			this.disamschkch5.Name = "disamschkch5";
			this.disamschkch5.Size = new System.Drawing.Size(78, 16);
			this.disamschkch5.TabIndex = 4;
			this.disamschkch5.Text = "５チャンネル";
			this.disamschkch5.UseVisualStyleBackColor = true;
			this.disamschkch5.Click += new System.EventHandler(this.disamschkch5_Click);
			// 
			// disamschkch7
			// 
			this.disamschkch7.AutoSize = true;
			this.disamschkch7.Location = new System.Drawing.Point(175, 42);
			this.disamschkch7.Name = "disamschkch7";
			this.disamschkch7.Size = new System.Drawing.Size(78, 16);
			this.disamschkch7.TabIndex = 3;
			this.disamschkch7.Text = "７チャンネル";
			this.disamschkch7.UseVisualStyleBackColor = true;
			this.disamschkch7.Click += new System.EventHandler(this.disamschkch7_Click);
			// 
			// disamschkch3
			// 
			this.disamschkch3.AutoSize = true;
			this.disamschkch3.Location = new System.Drawing.Point(175, 20);
			this.disamschkch3.Name = "disamschkch3";
			this.disamschkch3.Size = new System.Drawing.Size(78, 16);
			this.disamschkch3.TabIndex = 2;
			this.disamschkch3.Text = "３チャンネル";
			this.disamschkch3.UseVisualStyleBackColor = true;
			this.disamschkch3.Click += new System.EventHandler(this.disamschkch3_Click);
			// 
			// disamschkch2
			// 
			this.disamschkch2.AutoSize = true;
			this.disamschkch2.Location = new System.Drawing.Point(95, 20);
			this.disamschkch2.Name = "disamschkch2";
			this.disamschkch2.Size = new System.Drawing.Size(78, 16);
			this.disamschkch2.TabIndex = 1;
			this.disamschkch2.Text = "２チャンネル";
			this.disamschkch2.UseVisualStyleBackColor = true;
			this.disamschkch2.Click += new System.EventHandler(this.disamschkch2_Click);
			// 
			// disamschkch1
			// 
			this.disamschkch1.AutoSize = true;
			this.disamschkch1.Location = new System.Drawing.Point(15, 20);
			this.disamschkch1.Name = "disamschkch1";
			this.disamschkch1.Size = new System.Drawing.Size(78, 16);
			this.disamschkch1.TabIndex = 0;
			this.disamschkch1.Text = "１チャンネル";
			this.disamschkch1.UseVisualStyleBackColor = true;
			this.disamschkch1.Click += new System.EventHandler(this.disamschkch1_Click);
			// 
			// disamsbut1
			// 
			this.disamsbut1.Location = new System.Drawing.Point(20, 20);
			this.disamsbut1.Name = "disamsbut1";
			this.disamsbut1.Size = new System.Drawing.Size(75, 23);
			this.disamsbut1.TabIndex = 61;
			this.disamsbut1.Text = "記　録";
			this.disamsbut1.Click += new System.EventHandler(this.disamsbut1_Click);
			// 
			// disamstexB1
			// 
			this.disamstexB1.Location = new System.Drawing.Point(208, 20);
			this.disamstexB1.Name = "disamstexB1";
			this.disamstexB1.Size = new System.Drawing.Size(32, 19);
			this.disamstexB1.TabIndex = 63;
			this.disamstexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disamstexB1.TextChanged += new System.EventHandler(this.disamstexB1_TextChanged);
			this.disamstexB1.Validated += new System.EventHandler(this.disamstexB1_Validated);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(246, 22);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 64;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(108, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 62;
			this.label5.Text = "条件番号(1 ～9)";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(21, 8);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(348, 12);
			this.label14.TabIndex = 68;
			this.label14.Text = "表示条件を設定し、条件番号を指定して記録釦を押します。";
			// 
			// DispAmpSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(380, 304);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.disamsbutCancel);
			this.Controls.Add(this.disamsbutOK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.label14);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DispAmpSet";
			this.Text = "　チャンネルごとに表示条件を設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}	// ========[ end of public class DispAmpSet ]========
}
