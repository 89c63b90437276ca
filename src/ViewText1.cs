/*
 * Shows recorded measurements as a numeric grid inside an MDI parent: one row per data point, one
 * column per channel, with optional point-number and time columns on the left. The constructor
 * copies display settings from the parent into the vt1dis_* arrays. Paint then calls
 * ViewText1_CalmxLi, which builds the heading text (ViewText1_DrowS), the body text
 * (ViewText1_Drow) and the grid lines (ViewText1_Matrix) from records the parent loads. Scrolling,
 * mark jumps and cell editing move the first shown point vt1dis_long[0] or the first shown channel
 * vt1dis_int[9], then invalidate. Setting m_viewinif to -1 makes the next paint re-measure fonts
 * and columns. Printing goes through the same drawing path with print-page sizes, and FormClosing
 * packs the settings back into the parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace LT_8NS1
{
	public class ViewText1 : System.Windows.Forms.Form
	{
		// 型コンポーネント
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuF1Prin;
		private System.Windows.Forms.ToolStripMenuItem menuFPriPreI;
		private System.Windows.Forms.ToolStripMenuItem menuFPrit;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.ToolStripMenuItem menuF1PagPr;
		private System.Windows.Forms.ToolStripMenuItem graphMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gramjpItem;
		private System.Windows.Forms.ToolStripMenuItem gradchItem;
		private System.Windows.Forms.ToolStripMenuItem numconmenI1;
		private System.Windows.Forms.ToolStripMenuItem numconmenI2;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.ToolStripMenuItem gramMRJItem;
		private System.Windows.Forms.PrintDialog printDialog1;

		/// <summary>
		/// Applied to printDocument1 before each print or preview, and replaced by the page setup
		/// dialog's result.
		/// </summary>
		private PageSettings pPrintSet = new PageSettings();	// ページ設定
		/// <summary>
		/// vt1_initset overwrites these values from vt1dis_int[6] and [7]. Printing divides each
		/// value by 2.54 before using it as a page offset, so 250 becomes about 98.4 page units.
		/// </summary>
		private Margins vt1marg = new Margins(250, 200, 150, 100);	// この画面の余白(1mm単位)

		/// <summary>
		/// Slots 0..14 are copied from and back to the parent: [1] cell width, [2] decimal digits,
		/// [3] column flags, [4] channel selection, [5] font size and flags, [6]/[7] packed
		/// margins, [9] first shown channel, [10..14] window placement. Slots 21..33 hold widths
		/// copied from parent slots 101..113, and [40] holds the time column width.
		/// </summary>
		private int[] vt1dis_int = new int[48];
		/// <summary>
		/// [0] is the font name and [2] the time text of the start point, which vt1_initset hands
		/// to DocGetDisPoi.
		/// </summary>
		private String[] vt1dis_stri = new String[4];
		/// <summary>
		/// [0] is the first data point on screen and [1] the number of points; most clamps keep [0]
		/// between 0 and [1] minus half a screen.
		/// </summary>
		private long[] vt1dis_long = new long[2];
		/// <summary>
		/// Mark flags per screen row. The index is the row number, and data rows start at 2.
		/// </summary>
		private long[] vt1dis_ltmp = new long[304];
		/// <summary>
		/// Right edge in pixels of each column; [0] is 0 and [m_viewMpCu-1] is the last edge.
		/// </summary>
		private float[] vt1dis_Mxp = new float[1024];
		/// <summary>
		/// [1..9] hold the input number for each channel slot (0 when absent); [11..19] hold 1 for
		/// a temperature channel.
		/// </summary>
		private int[] vt1dis_iod = new int[20];
		/// <summary>
		/// stda holds the two heading lines, stdb the body rows and stdc the characters typed into
		/// the selected cell.
		/// </summary>
		private System.Text.StringBuilder vt1dis_stda = new System.Text.StringBuilder();
		private System.Text.StringBuilder vt1dis_stdb = new System.Text.StringBuilder();
		private System.Text.StringBuilder vt1dis_stdc = new System.Text.StringBuilder();

		private LT_8NS1Parent mainWind;				// 親フォームのアドレス
		private Brush brush,rbrush,dbrush;			// ブラシ
		private Pen pen;							// ペン

		private int m_viewitem;						// 0:無効 1～   :開く
		private int m_viewicun;						// 親フォームコントロール
		/// <summary>
		/// 1 after construction, 2 after the first VisibleChanged restores placement, 3 once
		/// closing starts.
		/// </summary>
		private int m_viewiflg;						// フォームフラグ
		/// <summary>
		/// MouseDown sets 1 on a valid cell and 2 on the next click; MouseUp turns 2 back into 0
		/// with a repaint.
		/// </summary>
		private int m_viewmflg;						// マトリクス処理 0:新規 1:入力中 2:入力
		private int m_viewTimB;						// 絶対時刻/相対時刻
		private int m_viewLipP;						// 行／ページ
		private int m_viewKisu;						// 記録計選択
		private int m_viewmxCh;						// チャンネル数
		private int m_viewmxLi;						// 行数
		private int m_viewMpCu;						// マトリクスカーソル数
		private int m_viewChnu;						// 接続している入力数
		private int m_viewHscn;						// 水平スクロール位置
		private int m_viewMinC;						// 最少カーソル数
		private int m_viewmXpo;						// カーソルX位置
		private int m_viewmYpo;						// カーソルY位置
		private int m_viewDiCn;						// 表示チャンネル数
		private int m_viewMrkn;						// マーク配列
		/// <summary>
		/// -1 makes the next paint re-measure the layout; Paint sets it back to 0 after drawing.
		/// </summary>
		private int m_viewinif;						// オープン処理
		/// <summary>
		/// -1 prints one page at the current position, 0 prints a page range, and 1 or more marks a
		/// preview; BeginPrint increments it.
		/// </summary>
		private int m_viewPrVF;						// 印刷時の場所
		private int m_viewPrSP;						// 印刷時の場所
		private int m_viewPrPa;						// 印刷時の場所
		private float m_viewFHig;					// フォントの高さ
		private Font m_viewFont;					// フォント
		private Size m_viewCliS;						// クライアント領域(表示行数のためのコピー)
		private String m_viewmojt;					// 表示形式
		private String m_viewmojv;					// 表示形式


		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The brushes, pen and font are created by this form in the constructor and
			// vt1_initfon, so they are disposed here with the designer components.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				brush.Dispose();
				rbrush.Dispose();
				dbrush.Dispose();
				pen.Dispose();
				m_viewFont.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuF1Prin = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFPriPreI = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFPrit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuF1PagPr = new System.Windows.Forms.ToolStripMenuItem();
			this.graphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gramjpItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gramMRJItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gradchItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.numconmenI1 = new System.Windows.Forms.ToolStripMenuItem();
			this.numconmenI2 = new System.Windows.Forms.ToolStripMenuItem();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.menuStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.graphMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(808, 26);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.menuStrip1.Visible = false;
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuF1Prin,
            this.menuFPriPreI,
            this.menuFPrit,
            this.menuF1PagPr});
			this.fileMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.fileMenuItem.MergeIndex = 0;
			this.fileMenuItem.Name = "fileMenuItem";
			this.fileMenuItem.Size = new System.Drawing.Size(70, 22);
			this.fileMenuItem.Text = "ファイル(&F)";
			// 
			// menuF1Prin
			// 
			this.menuF1Prin.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuF1Prin.MergeIndex = 4;
			this.menuF1Prin.Name = "menuF1Prin";
			this.menuF1Prin.Size = new System.Drawing.Size(171, 22);
			this.menuF1Prin.Text = "ページ設定(&U)...";
			this.menuF1Prin.Click += new System.EventHandler(this.vtx1menuI04_Click);
			// 
			// menuFPriPreI
			// 
			this.menuFPriPreI.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuFPriPreI.MergeIndex = 5;
			this.menuFPriPreI.Name = "menuFPriPreI";
			this.menuFPriPreI.Size = new System.Drawing.Size(171, 22);
			this.menuFPriPreI.Text = "印刷プレビュー(&V)";
			this.menuFPriPreI.Click += new System.EventHandler(this.menuFPriPreI_Click);
			// 
			// menuFPrit
			// 
			this.menuFPrit.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuFPrit.MergeIndex = 6;
			this.menuFPrit.Name = "menuFPrit";
			this.menuFPrit.Size = new System.Drawing.Size(171, 22);
			this.menuFPrit.Text = "印刷(&P)...";
			this.menuFPrit.Click += new System.EventHandler(this.menuFPrit_Click);
			// 
			// menuF1PagPr
			// 
			this.menuF1PagPr.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuF1PagPr.MergeIndex = 7;
			this.menuF1PagPr.Name = "menuF1PagPr";
			this.menuF1PagPr.Size = new System.Drawing.Size(171, 22);
			this.menuF1PagPr.Text = "１ページ印刷(&O)...";
			this.menuF1PagPr.Click += new System.EventHandler(this.menuF1Prin_Click);
			// 
			// graphMenuItem
			// 
			this.graphMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gramjpItem,
            this.gramMRJItem,
            this.gradchItem});
			this.graphMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.graphMenuItem.MergeIndex = 3;
			this.graphMenuItem.Name = "graphMenuItem";
			this.graphMenuItem.Size = new System.Drawing.Size(123, 22);
			this.graphMenuItem.Text = "数値／グラフ表示(&D)";
			// 
			// gramjpItem
			// 
			this.gramjpItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.gramjpItem.MergeIndex = 1;
			this.gramjpItem.Name = "gramjpItem";
			this.gramjpItem.Size = new System.Drawing.Size(198, 22);
			this.gramjpItem.Text = "マークジャンプ(&M)...";
			this.gramjpItem.Click += new System.EventHandler(this.gramjpItem_Click);
			// 
			// gramMRJItem
			// 
			this.gramMRJItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.gramMRJItem.MergeIndex = 2;
			this.gramMRJItem.Name = "gramMRJItem";
			this.gramMRJItem.Size = new System.Drawing.Size(198, 22);
			this.gramMRJItem.Text = "複数記録へジャンプ(&T)...";
			this.gramMRJItem.Click += new System.EventHandler(this.gramMRJItem_Click);
			// 
			// gradchItem
			// 
			this.gradchItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.gradchItem.MergeIndex = 12;
			this.gradchItem.Name = "gradchItem";
			this.gradchItem.Size = new System.Drawing.Size(198, 22);
			this.gradchItem.Text = "表示条件の変更(&H)...";
			this.gradchItem.Click += new System.EventHandler(this.gradchItem_Click);
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.numconmenI1,
            this.numconmenI2});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(157, 48);
			this.contextMenuStrip1.Layout += new System.Windows.Forms.LayoutEventHandler(this.contextMenuStrip1_Layout);
			// 
			// numconmenI1
			// 
			this.numconmenI1.Name = "numconmenI1";
			this.numconmenI1.Size = new System.Drawing.Size(156, 22);
			this.numconmenI1.Text = "表示条件の変更";
			this.numconmenI1.Click += new System.EventHandler(this.numconmenI1_Click);
			// 
			// numconmenI2
			// 
			this.numconmenI2.Name = "numconmenI2";
			this.numconmenI2.Size = new System.Drawing.Size(156, 22);
			this.numconmenI2.Text = "フォントの設定";
			this.numconmenI2.Click += new System.EventHandler(this.numconmenI2_Click);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar1.Location = new System.Drawing.Point(791, 0);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 338);
			this.vScrollBar1.TabIndex = 2;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hScrollBar1.Location = new System.Drawing.Point(0, 321);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(791, 17);
			this.hScrollBar1.TabIndex = 3;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// ViewText1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(808, 338);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "ViewText1";
			this.ShowInTaskbar = false;
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewText1_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewText1_Paint);
			this.Activated += new System.EventHandler(this.ViewText1_Activated);
			this.VisibleChanged += new System.EventHandler(this.ViewText1_VisibleChanged);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewText1_MouseDown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewText1_FormClosing);
			this.Resize += new System.EventHandler(this.ViewText1_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewText1_KeyDown);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// コンストラクタ
		public ViewText1(LT_8NS1Parent mainWin,int item,int icun)
		{
			// InitializeComponent must run first because the scroll bar and menu settings below
			// use the controls it creates.
			InitializeComponent();		// フォーム部品の初期化
			MdiParent = mainWin;		// 親フォームの設定
			mainWind = mainWin;			// 親フォームのアドレス設定
			m_viewitem = item;			// フォーム記録ポインタ初期設定
			m_viewicun = icun;
			// データのセット
			int i;
			// Slots 0..14 here match the slots FormClosing writes back, so the settings round-trip
			// through the parent.
			for(i=0;i<15;i++){
				vt1dis_int[i] = mainWind.GetDoc_Dint(i);}
			for(i=0;i<3;i++){
				vt1dis_stri[i] = mainWind.GetDoc_Dstr(i);}
			m_viewiflg = 1;				// 初期化完了
			m_viewKisu = mainWind.GetKisHlong(0);
			// When GetKisHlong(0) is 10, the channel selection is masked with 259 and the first
			// shown channel is forced to 1.
			if(m_viewKisu == 10){		// デジタル記録計の場合
				vt1dis_int[4] &= 259;	// 接続チャンネル再設定
				vt1dis_int[9] = 1;
			}
			brush = new SolidBrush(Color.Black);
			rbrush = new SolidBrush(Color.Red);
			dbrush = new SolidBrush(Color.DarkGray);
			pen = new Pen(Color.Black);
			// The font has to exist before the first paint, and vt1_initset fixes the start point,
			// channel count and number formats that painting reads.
			vt1_initfon();				// 表示データの初期化
			vt1_initset();
			// With Maximum 1000 and LargeChange 50, the thumb can only reach 951, so DocSetScrVal
			// and the Scroll handler both work on a 0..950 scale.
			vScrollBar1.Maximum = 1000;	// スクロールバーの初期化
			vScrollBar1.Value = 0;
			vScrollBar1.LargeChange =  50;
			vScrollBar1.SmallChange = 2;
			// With Maximum 500 and LargeChange 50, the reachable range is 0..451, and the channel
			// thumb math uses a 450 scale.
			hScrollBar1.Maximum = 500;
			hScrollBar1.LargeChange = 50;
			hScrollBar1.SmallChange = 2;
			m_viewmflg = 0;
			// KeyPreview lets the form's KeyDown see the keys for cell editing even when a scroll
			// bar has focus.
			this.KeyPreview = true;
			// The jump-to-multiple-records item is disabled when GetDoc_ArrayC(1) is below 3.
			if(mainWind.GetDoc_ArrayC(1) < 3){
				gramMRJItem.Enabled = false;
			}
		}
		// 表示文字列の設定
		private void vt1_textset()
		{
			this.Text = m_viewitem.ToString() + ":数値の表示: ";
			// Bits 16..19 of vt1dis_int[5] pick the caption tail; any set bit shows link text
			// instead of the file name.
			int cflg = vt1dis_int[5] & 0x000f0000;
			if(cflg == 0){
				this.Text += mainWind.GetDocm_FileNa();	// 読み込んだファイル名
			}else{
				this.Text += "リンク先 **********************";
			}
		}
		// 文字サイズの初期化
		private void vt1_initfon()
		{
			// Names shorter than 3 characters are replaced by the default fixed-pitch font name.
			if(vt1dis_stri[0].Length < 3){
				vt1dis_stri[0] = "ＭＳ ゴシック";}			// フォント名
			// The low 12 bits hold the size in tenths of a point, so 105 gives a 10.5 pt font;
			// values outside 30..1000 become 90, which is 9 pt.
			int i = vt1dis_int[5] & 0x00000fff;			// 表示形式
			if(i < 30 || i > 1000){
				i = 90;
			}
			// The previous font is disposed before it is replaced, because this form owns it.
			if(m_viewFont != null){
				m_viewFont.Dispose();}
			m_viewFont = new Font(vt1dis_stri[0],i / 10.0f);
		}
		// 表示初期化
		private void vt1_initset()
		{
			vt1_textset();
			// Bits 0..3 give the time base (DrowS handles 0..5), and bits 8..15 give the rows per
			// printed page.
			m_viewTimB = vt1dis_int[0] & 0x0000000f;
			m_viewLipP = (vt1dis_int[0] & 0x0000ff00) >> 8;
			vt1dis_long[1] = mainWind.GetDocm_Hlong(0);	// 最大値
			// A point count below 2 is treated as 1000, so later divisions and clamps have a
			// nonzero range.
			if(vt1dis_long[1] < 2)vt1dis_long[1] = 1000;
			vt1dis_long[0] = mainWind.DocGetDisPoi(vt1dis_stri[2],m_viewTimB,vt1dis_long[0]);	// スタートポイント
			// The start point is held between 0 and count-5. For example, with 100 points a stored
			// start of 98 becomes 95.
			vt1dis_long[0] = vt1dis_long[0] > vt1dis_long[1] - 5 ? vt1dis_long[1] - 5 : vt1dis_long[0];
			vt1dis_long[0] = vt1dis_long[0] < 0 ? 0 : vt1dis_long[0];
			m_viewinif = -1;					// 初期化ON
			// The limit of 9 matches vt1dis_iod, which holds channels at 1..9 and their
			// temperature flags at 11..19.
			m_viewmxCh = mainWind.DocSetInMaCh(vt1dis_int[4]);
			m_viewmxCh = m_viewmxCh > 9 ? 9 : m_viewmxCh;
			// The first shown channel is kept within 1..channels-1; with a single channel it drops
			// to 0 and the next line raises it back to 1.
			vt1dis_int[9] = vt1dis_int[9] >= m_viewmxCh ? m_viewmxCh - 1 : vt1dis_int[9];
			vt1dis_int[9] = vt1dis_int[9] < 1 ? 1 : vt1dis_int[9];
			// The low byte is the decimal count for temperature cells and the next byte the count
			// for other cells; 2 gives the format "{0:F2}".
			int i = vt1dis_int[2] & 0x000000ff;
			m_viewmojt = "{0:F" + i.ToString() + "}";	// 時刻
			i = (vt1dis_int[2] & 0x0000ff00) >> 8;
			m_viewmojv = "{0:F" + i.ToString() + "}";	// その他

			// Top and left sit in bits 0..14, bottom and right in bits 16..30, and bit 15 of [6]
			// marks landscape; FormClosing packs them the same way.
			vt1marg.Top = vt1dis_int[6] & 0x00007fff;
			vt1marg.Bottom = (vt1dis_int[6] & 0x7fff0000) >> 16;
			vt1marg.Left = vt1dis_int[7] & 0x00007fff;
			vt1marg.Right = (vt1dis_int[7] & 0x7fff0000) >> 16;
			if((vt1dis_int[6] & 0x00008000) != 0){
				pPrintSet.Landscape = true;
			}
		}
		//*** フォーム終了処理
		private void ViewText1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Window state is saved as 0 normal, 1 minimized or 2 maximized. Bounds are stored
			// only in the normal state, so a maximized size never replaces the restore size.
			m_viewiflg = 3;				// ビジー状態終了
			vt1dis_int[14] = 0;			// ウインドウ設定
			if(this.WindowState == FormWindowState.Maximized){
				vt1dis_int[14] = 2;}
			if(this.WindowState == FormWindowState.Minimized){
				vt1dis_int[14] = 1;}
			if(vt1dis_int[14] == 0){
				vt1dis_int[10] = this.Top;
				vt1dis_int[11] = this.Left;
				vt1dis_int[12] = this.Width;
				vt1dis_int[13] = this.Height;
			}
			// This is the inverse of the unpacking in vt1_initset, with bit 15 added for
			// landscape.
			vt1dis_int[6] = vt1marg.Top + (vt1marg.Bottom << 16);
			vt1dis_int[7] = vt1marg.Left + (vt1marg.Right << 16);
			if(pPrintSet.Landscape){
				vt1dis_int[6] |= 0x00008000;
			}
			for(int i=0;i<15;i++){		// データのセット
				mainWind.SetDoc_Dint(i,vt1dis_int[i]);			// 整数データ
			}
			mainWind.SetDoc_Dstr(0,vt1dis_stri[0]);				// フォント名
			// One record at the start point is loaded so Doc_TimDob can format its time. The
			// result is stored as string 2, and vt1_initset later turns it back into a start
			// point.
			mainWind.FReadd(1,0,vt1dis_long[0] * mainWind.GetDocm_Hint(3),1,0);
			mainWind.SetDoc_Dstr(2,mainWind.Doc_TimDob(vt1dis_long[0],mainWind.GetDocm_readdb(0),m_viewTimB));
			mainWind.DocdispWrit(m_viewitem,1,0);
			mainWind.toolBActivChek(0);			// ツールバーボタンのチェック
		}
		// *** 表示
		private void ViewText1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// All drawing is skipped while parent flag 120 is nonzero; the scroll, mouse, key and
			// menu handlers check the same flag.
			if(mainWind.main_Getsffg(120) == 0){
				Graphics grf = e.Graphics;	// 描画用オブジェクト
				// Flag 116 carries a request from the parent: 1 and 2 are mark jumps, 3 opens the
				// condition dialog and 16 prints one page. It is cleared before acting, so each
				// request runs once.
				int gnfg = mainWind.main_Getsffg(116);
				int ryfg = 0;
				int otxf = 0;
				// The per-window flag at slot m_viewicun is read here and cleared below once this
				// window has redrawn for it.
				int gfg2 = mainWind.main_Getsffg(m_viewicun);
				if(gnfg > 0){
					long lgsuu = 0;
					mainWind.main_Setsffg(116,0);
					if(gnfg == 1 || gnfg == 2){
						if(gnfg == 1){
							lgsuu = mainWind.DocMaTiJamp(1);	// 指定マークへジャンプ設定
						}else{
							lgsuu = mainWind.DocMaTiJamp(3);	// マークジャンプ設定
						}
						if(lgsuu >= 0){			// ジャンプ設定
							vt1dis_long[0] = lgsuu;
						}
						ryfg = 1;
					}
					if(gnfg == 3) {						// 数値条件設定
						numcondition(1);
						ryfg = 1;
					}
					// The print uses m_viewPrVF -1 (current position). m_viewinif is set to -1 so
					// the screen layout is measured again afterwards, because printing left the
					// print-sized layout in the fields.
					if(gnfg == 16) {					// 表示位置で一ページ印刷
						text1_1pagprint();
						printDocument1.DocumentName = this.Text;
						printDocument1.Print();
						m_viewinif = -1;
						ryfg = 1;
					}
					// 行数計算
					if(ryfg == 1){
						// m_viewinif is -1 or 0 here, never 1, so the screen client size is used
						// rather than the paper size.
						ViewText1_CalmxLi(vt1dis_long[0],m_viewinif,grf,m_viewFont,1,1);	// 行数計算
					}
					m_viewinif = 0;
				}
				// 一行取り出し
				if(gfg2 != 1 && gnfg == 0){
					mainWind.main_Setsffg(m_viewicun,0);
					ryfg = vt1dis_int[5] & 0x000f0000;				// 表示行指定
					// With flag value 11 and bit 16 of [5] set, the view follows the parent
					// position in Dlong(21), limited so half a screen of rows remains. For
					// example, with 1000 points, 40 rows and position 990, the start becomes 980.
					if(gfg2 == 11 && (ryfg & 0x00010000) != 0){
						vt1dis_long[0] = mainWind.GetDoc_Dlong(21);
						if(vt1dis_long[0] + m_viewmxLi / 2 > vt1dis_long[1]){
							vt1dis_long[0] = vt1dis_long[1] - m_viewmxLi / 2;
						}
						vt1dis_long[0] = vt1dis_long[0] < 0 ? 0 : vt1dis_long[0];
					}
					// Value -1 keeps only the low 16 bits of [5], so the link bits are cleared and
					// the title shows the file name again.
					if(gfg2 == -1){				// 表示形式の変更
						vt1dis_int[5] &= 0x0000ffff;
					}
					vt1_textset();					// 表示文字列設定
					if(gfg2 == 2){
						m_viewinif = -1;}				// 初期化ON
					ViewText1_CalmxLi(vt1dis_long[0],m_viewinif,grf,m_viewFont,1,1);	// 行数計算
					// A selected cell is re-shaded after the redraw. Its x range runs from column
					// edge m_viewmXpo-1 to edge m_viewmXpo, and its y position is the row times
					// the font height.
					if(m_viewmflg == 1){
						ryfg = (int)(vt1dis_Mxp[m_viewmXpo - 1] + 1.5f);
						otxf = (int)(vt1dis_Mxp[m_viewmXpo] + 1.5f) - ryfg;
						grf.FillRectangle(dbrush,ryfg,(int)(m_viewFHig * m_viewmYpo + 1.5f),otxf,(int)(m_viewFHig + 0.5f));
					}
					m_viewinif = 0;
				}
				vScrollBar1.Value = DocSetScrVal(vt1dis_long[0],vt1dis_long[1]);
			}
		}
		// 行数の計算
		private void ViewText1_CalmxLi(long lpoi,int ifg,Graphics grf,Font fnt,int iwi,int ihi)
		{
			// With ifg 0 the previous font height, area size and headings are reused; any other
			// value measures them again.
			if(ifg != 0){
				m_viewFHig = fnt.GetHeight(grf);				// フォントの高さ取得

				// ifg 1 lays out for the paper: the paper size less the left margin, and less the
				// top margin plus 20. For an 850-wide portrait page with left margin 250, the
				// width is 850-98 = 752. Landscape swaps width and height.
				if(ifg == 1){
					if(printDocument1.DefaultPageSettings.Landscape){		// 印刷範囲の確認
						m_viewCliS.Width = printDocument1.DefaultPageSettings.PaperSize.Height
							- (int)(vt1marg.Left / 2.54f);	// 印刷範囲の計算
						m_viewCliS.Height = printDocument1.DefaultPageSettings.PaperSize.Width
							- (int)(vt1marg.Top / 2.54f + 20.0f);	// 印刷範囲の計算
					}else{
						m_viewCliS.Width = printDocument1.DefaultPageSettings.PaperSize.Width
							- (int)(vt1marg.Left / 2.54f);	// 印刷範囲の計算
						m_viewCliS.Height = printDocument1.DefaultPageSettings.PaperSize.Height
							- (int)(vt1marg.Top / 2.54f + 20.0f);	// 印刷範囲の計算
					}
				}else{
					m_viewCliS = ClientSize;
				}
				ViewText1_DrowS(grf,fnt);								// 見出し表示
			}
			ViewText1_Drow(ifg,lpoi);				// 文字の作成
			// The two heading lines and the body rows are drawn as one string, so each text line
			// lands on one grid row of font height.
			String sstrin = vt1dis_stda.ToString() + "\r\n";		// １行取り出し
			sstrin += vt1dis_stdb.ToString();
			grf.DrawString(sstrin,fnt,brush,iwi,ihi + 1);


			ViewText1_Matrix(grf,iwi,ihi);				// マトリクス線作成
		}
		// 文字の桁数の統一
		private String Doc_strUni(String sw,int un)
		{
			// Pads on the left or cuts on the right to exactly un characters: "Open" with 6 gives
			// "  Open", "Average" with 5 gives "Avera", and null gives "".
			if(sw == null){			// nullの時
				return "";
			}
			int j;
			j = sw.Length;
			if(un < j){				// 過剰の場合
				return sw.Remove(un,j - un);
			}else if(un > j){		// 文字数に足りないとき
				return sw.PadLeft(un);		// 右寄せ(不足分は初めのスペース)
			}
			return sw;
		}
		// 実数の表示をする(単位区画固定)
		private String Doc_DoublTDi(double dw,int un,String sfr)
		{
			// After formatting, only the last un characters are kept, or the text is padded on the
			// left. For example, 123.456 with "{0:F2}" and width 5 gives "23.46".
			String sw = String.Format(sfr,dw);		// 文字列に変換
			int j = sw.Length;
			if(j > un){				// 過剰の場合
				return sw.Remove(0,j - un);
			}else if(j < un){		// 文字数に足りないとき
				for(int i=0;i<un-j;i++){
					sw = sw.Insert(0," ");
				}
			}
			return sw;
		}
		// 数値の表示を分けた表示
		private String VitxDoTDiOpSh(double dw,int un,String sfr)
		{
			// Values above 30000 show "Short" and values above 10000 show "Open", so exactly 10000
			// prints as a number and exactly 30000 as "Open".
			if(dw > 10000.0){
				if(dw > 30000.0){
					return Doc_strUni("Short",un);
				}
				return Doc_strUni("Open",un);
			}
			return Doc_DoublTDi(dw,un,sfr);
		}
		// 項目見出し表示
		private void ViewText1_DrowS(Graphics grf,Font fnt)
		{
			int pFg;
			vt1dis_Mxp[0] = 0.0f;		// 列の位置
			for(int i=0;i<13;i++){
				// Widths come from parent slots 101..113; [21] is the point column width and is
				// raised to at least 5.
				vt1dis_int[i + 21] = mainWind.GetDoc_Dint(i + 101);
			}
			vt1dis_int[21] = vt1dis_int[21] < 5 ? 5 : vt1dis_int[21];
			for(int i=0;i<20;i++){
				vt1dis_iod[i] = 0;
			}
			m_viewMpCu = 1;			// 列の数

			// oaWiC is half the average width of one digit and is added after each column edge as
			// padding.
			SizeF oiSZ = grf.MeasureString("1234567890",fnt);
			float oaWiC = oiSZ.Width / 20.0f;		// 一文字の余白
			// 表示可能チャンネル数
			m_viewChnu = m_viewHscn = m_viewDiCn = 0;
			vt1dis_stda.Length = 0;
			// A channel counts when its input is 9 or DocGetKobisI returns 1. m_viewHscn becomes
			// the position of the first shown channel among the counted ones.
			for(int i=1;i<=m_viewmxCh;i++){
				pFg = mainWind.DocSetIndIn(vt1dis_int[4],i - 1);		// 表示入力os
				if(pFg == 9 || mainWind.DocGetKobisI(pFg) == 1){		// 入力存在
					if(vt1dis_int[9] == i){
						m_viewHscn = m_viewChnu;
					}
					m_viewChnu ++;
					vt1dis_iod[i] = pFg;
					vt1dis_iod[i + 10] = mainWind.GetTempVolt(pFg - 1);	// 1なら温度
				}
			}
			// The count is kept at least 1 because it is the divisor of the horizontal thumb
			// position.
			if(m_viewChnu < 1){
				m_viewChnu = 1;
				m_viewHscn = 0;
			}
			// The thumb position is index*450/count; for example, index 2 of 6 channels gives 150.
			hScrollBar1.Value = m_viewHscn * 450 / m_viewChnu;
			// Bit 0 of [3] adds the point column. Each column edge is the measured width of the
			// whole heading line so far plus padding.
			if((vt1dis_int[3] & 1) != 0){
				vt1dis_stda.Append(Doc_strUni("Point",vt1dis_int[21]));	// 絶対時刻の表示幅
				oiSZ = grf.MeasureString(vt1dis_stda.ToString(),fnt);
				vt1dis_Mxp[m_viewMpCu] = oiSZ.Width + oaWiC;
				m_viewMpCu ++;
				vt1dis_stda.Append(" ");
			}
			// Bit 1 of [3] adds the time column. Its width comes from [21] for base 0, from
			// [27]/[29]/[31]/[33] plus 1 for bases 1..4, and is 20 for base 5, never less than 8;
			// the label is fitted to that width minus 4.
			if((vt1dis_int[3] & 2) != 0){	// 経過時刻の表示幅
				pFg = 4;
				if(m_viewTimB == 0){
					vt1dis_int[40] = vt1dis_int[21];}
				if(m_viewTimB == 1){
					vt1dis_int[40] = vt1dis_int[27] + 1;}
				if(m_viewTimB == 2){
					vt1dis_int[40] = vt1dis_int[29] + 1;}
				if(m_viewTimB == 3){
					vt1dis_int[40] = vt1dis_int[31] + 1;}
				if(m_viewTimB == 4){
					vt1dis_int[40] = vt1dis_int[33] + 1;}
				if(m_viewTimB == 5){
					vt1dis_int[40] = 20;}
				if(vt1dis_int[40] < 8){
					vt1dis_int[40] = 8;}
				vt1dis_stda.Append(Doc_strUni(RegistryCon.RegGetTimUni(m_viewTimB,0),vt1dis_int[40] - pFg));
				oiSZ = grf.MeasureString(vt1dis_stda.ToString(),fnt);
				vt1dis_Mxp[m_viewMpCu] = oiSZ.Width + oaWiC;
				m_viewMpCu ++;
				vt1dis_stda.Append(" ");
			}
			// Columns with an index below m_viewMinC are point or time columns; MouseDown and the
			// Left key stop editing before them.
			m_viewMinC = m_viewMpCu;		// 最少列数
			// 差動温度表示
			if(m_viewmxCh >= vt1dis_int[9]){
				for(int i=vt1dis_int[9];i<=m_viewmxCh;i++){
					m_viewDiCn ++;
					if(vt1dis_iod[i] == 9){
						vt1dis_stda.Append(Doc_strUni("Average",vt1dis_int[1]));
					}else{
						vt1dis_stda.Append(Doc_strUni(vt1dis_iod[i].ToString() + "ch",vt1dis_int[1]));
					}
					oiSZ = grf.MeasureString(vt1dis_stda.ToString(),fnt);
					vt1dis_Mxp[m_viewMpCu] = oiSZ.Width + oaWiC;
					m_viewMpCu ++;
					if(vt1dis_Mxp[m_viewMpCu - 1] + (oaWiC * 2.0f) * (vt1dis_int[1] + 1) > m_viewCliS.Width){
						break;
					}
					vt1dis_stda.Append(" ");
				}
			}
			// The second heading line repeats the names and then one unit cell per channel; the "℃
			// " cell is fitted one character shorter than "mV ".
			vt1dis_stda.Append("\r\n");
			pFg = 1;
			// 項目の表示
			if((vt1dis_int[3] & 1) != 0){	// 絶対時刻の表示幅
				vt1dis_stda.Append(Doc_strUni("Name ",vt1dis_int[21] + 1));
				pFg ++;
			}
			if((vt1dis_int[3] & 2) != 0){	// 経過時刻の表示幅
				if((vt1dis_int[3] & 1) != 0){
					vt1dis_stda.Append(Doc_strUni(RegistryCon.RegGetLTKisu(m_viewKisu,0) + " ",vt1dis_int[40] + 1));
				}else{
					vt1dis_stda.Append(Doc_strUni("Name ",vt1dis_int[40] + 1));
				}
				pFg ++;
			}
			if(m_viewmxCh >= vt1dis_int[9]){	// 差動温度表示
				for(int i=vt1dis_int[9];i<=m_viewmxCh;i++){
					if(vt1dis_iod[i + 10] == 1){
						vt1dis_stda.Append(Doc_strUni("℃ ",vt1dis_int[1] - 1));
					}else{
						vt1dis_stda.Append(Doc_strUni("mV ",vt1dis_int[1]));
					}
					vt1dis_stda.Append(" ");
					pFg ++;
					// The unit line stops once it has as many cells as the first line has columns.
					if(pFg >= m_viewMpCu){
						return;
					}
				}
			}
		}
		// １ページの文字作成
		private void ViewText1_Drow(int ifg,long lpoi)
		{
			// For print (ifg 1) the row count is the rows per page plus the two heading rows; on
			// screen it is the rows that fit above the horizontal scroll bar.
			if(ifg == 1){
				m_viewmxLi = m_viewLipP + 2;	// 行数
			}else{
				m_viewmxLi = (int)(((float)m_viewCliS.Height - hScrollBar1.Height) / m_viewFHig);	// 行数
			}
			// Near the end the count shrinks to the remaining points plus 2; with 100 points,
			// start 90 and 40 rows it becomes 12. It is then held within 3..299, which stays
			// within the 304 entries of vt1dis_ltmp.
			if(vt1dis_long[1] < lpoi + m_viewmxLi - 2){
				m_viewmxLi = (int)(vt1dis_long[1] - lpoi + 2);}				// 行数
			m_viewmxLi = m_viewmxLi < 3 ? 3 : m_viewmxLi;
			m_viewmxLi = m_viewmxLi > 299 ? 299 : m_viewmxLi;

			int i,j;
			int ikiA = 0;
			int ikiB;
			// マークの一覧取得(存在するマークを取得する)
			for(i=0;i<=m_viewmxLi;i++){
				vt1dis_ltmp[i] = 0;
			}
			// m_viewMrkn keeps the last found mark index as a search hint for the next call; a
			// negative value starts the search at 0.
			if(m_viewMrkn < 0){
				m_viewMrkn = mainWind.DocMakSearM(lpoi,0);
			}else{
				m_viewMrkn = mainWind.DocMakSearM(lpoi,m_viewMrkn);
			}
			// Each mark between the first found and the one found past the last row (capped at
			// array count minus 2) is mapped to row point-lpoi+2. Rows outside 2..mxLi-1 are
			// ignored, and the others get bit 61 set.
			if(m_viewMrkn > 0){
				int imend = mainWind.DocMakSearM(lpoi + m_viewmxLi,m_viewMrkn);
				if(imend >= mainWind.GetDoc_ArrayC(3) - 1){
					imend = mainWind.GetDoc_ArrayC(3) - 2;}
				if(m_viewMrkn <= imend){
					for(i=m_viewMrkn;i<=imend;i++){
						ikiB = (int)(mainWind.GetDoc_AryLon13(i,3) - lpoi) + 2;
						if(ikiB >= 2 && ikiB < m_viewmxLi){
							vt1dis_ltmp[ikiB] |= 0x2000000000000000L;	// マーク情報取得
						}
					}
				}
			}

			// FReadd loads mxLi records of mabu values each, starting at record lpoi. The values
			// are then read back by the offset (j-2)*mabu.
			int mabu = mainWind.GetDocm_Hint(3);	// データ間の大きさ
			double dblB;
			long lpoit;
			vt1dis_stdb.Length = 0;
			mainWind.FReadd(1,0,lpoi * mabu,m_viewmxLi * mabu,0);
			ikiA = 0;
			// The body is built one column at a time by inserting into finished rows. A cell goes
			// after k+1 cells for each earlier row and k cells of its own row; for width 8, column
			// 1, row 2, that is ((2)*2+1)*9 = 45.
			for(i=vt1dis_int[9];i<=m_viewmxCh;i++){
				for(j=2;j<m_viewmxLi;j++){
					ikiB = ((ikiA + 1) * (j - 2) + ikiA) * (vt1dis_int[1] + 1);
					lpoit = lpoi + j - 2;
					if(lpoit >= 0 && lpoit < mainWind.GetDocm_Hlong(0)){
						// Temperature channels use the first decimal format with the Open/Short
						// labels; other channels use the second format, and points past the data
						// get blank cells.
						dblB = mainWind.main_GetAvDat(vt1dis_iod[i],(j - 2) * mabu);
						if(vt1dis_iod[i + 10] == 1){
							vt1dis_stdb.Insert(ikiB,VitxDoTDiOpSh(dblB,vt1dis_int[1],m_viewmojt));
						}else{
							vt1dis_stdb.Insert(ikiB,Doc_DoublTDi(dblB,vt1dis_int[1],m_viewmojv));
						}
					}else{
						vt1dis_stdb.Insert(ikiB,Doc_strUni("  ",vt1dis_int[1]));
					}
					vt1dis_stdb.Insert(ikiB + vt1dis_int[1]," ");
				}
				ikiA ++;
				// Only the m_viewDiCn channels that fit the heading are added, so body and heading
				// columns line up.
				if(ikiA >= m_viewDiCn){
					break;
				}
			}
			ikiA = ikiB = 0;
			if((vt1dis_int[3] & 2) != 0){
				ikiA = vt1dis_int[40] + 1;
				// Row stride in the finished body: all channel cells plus the time column (ikiA =
				// its width + 1). The point column adds its own width in the block below before the
				// stride is reused.
				i = m_viewDiCn * (vt1dis_int[1] + 1) + ikiA;
				for(j=2;j<m_viewmxLi;j++){
					if(lpoi + j - 2 < vt1dis_long[1]){
						String sfk = mainWind.Doc_TimDob(lpoi + j - 2,mainWind.GetDocm_readdb((j - 2) * mabu),m_viewTimB);
						// Row length is the stride in i; the length checks skip insertion for rows
						// past the body.
						if(ikiB < vt1dis_stdb.Length){
							vt1dis_stdb.Insert(ikiB,Doc_strUni(sfk,vt1dis_int[40]));}
						if(ikiB < vt1dis_stdb.Length){
							vt1dis_stdb.Insert(ikiB + vt1dis_int[40]," ");}
					}
					ikiB += i;
				}
			}
			// The second pass puts CRLF before each row after the first and adds the zero-padded
			// point number. It marks the first character 'M' when that row has a mark; ikiB moves
			// 2 more for each CRLF.
			ikiB = 0;
			if((vt1dis_int[3] & 1) != 0){
				ikiA += vt1dis_int[21] + 1;
			}
			i = m_viewDiCn * (vt1dis_int[1] + 1) + ikiA;
			for(j=2;j<m_viewmxLi;j++){
				if(lpoi + j - 2 < vt1dis_long[1]){
					if(j > 2){
						if(ikiB < vt1dis_stdb.Length){
							vt1dis_stdb.Insert(ikiB,"\r\n");
							ikiB += 2;
						}
					}
					if((vt1dis_int[3] & 1) != 0){
						if(ikiB < vt1dis_stdb.Length){
							vt1dis_stdb.Insert(ikiB,Doc_EGDaTD0(lpoi + j - 2,vt1dis_int[21],0));
							if((vt1dis_ltmp[j] & 0x2000000000000000L) == 0x2000000000000000L){
								vt1dis_stdb[ikiB] = 'M';}
						}
						if(ikiB + vt1dis_int[21] < vt1dis_stdb.Length){
							vt1dis_stdb.Insert(ikiB + vt1dis_int[21]," ");}
					}
					ikiB += i;
				}
			}
		}
		// 数字を１行の文字にする
		private String Doc_EGDaTD0(long dw,int un,int dp)
		{
			// Gives a zero-padded number of un characters, with the sign counted in the width: 42
			// with width 5 gives "00042", 1234567 gives "34567", and widths below 3 give "".
			if(un < 3){
				return "";}
			if(un < dp + 2){
				dp = un - 2;}
			String sw;
			int i,j,k;
			k = 0;
			if(dw < 0){
				k = 1;
				dw *= -1;
			}
			sw = dw.ToString();
			j = sw.Length;
			// With dp>0 a decimal point is placed dp digits from the right; the only caller passes
			// 0.
			if(dp > 0){
				if(j >= un - 1 - k){
					sw = sw.Insert(j - dp,".");
					sw = sw.Remove(0,j - un + k + 1);
				}else{
					for(i=0;i<un - j - 1 - k;i++){
						sw = sw.Insert(0,"0");
					}
					sw = sw.Insert(un - dp - k - 1,".");
				}
			}else{
				if(j >= un - k){
					sw = sw.Remove(0,j - un + k);
				}else{
					for(i=0;i<un - j - k;i++){
						sw = sw.Insert(0,"0");
					}
				}
			}
			if(k == 1){
				sw = sw.Insert(0,"-");}
			return sw;
		}
		// 垂直スクロールバーの操作
		private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				int sikfg = 0;
				if(Control.MouseButtons == MouseButtons.Left){
					// Step events move the view only while the left button is down: small steps
					// move 1 point and large steps move the rows minus the 2 heading rows.
					if(e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.SmallIncrement){
						sikfg = 1;
						if(e.Type == ScrollEventType.SmallIncrement){
							vt1dis_long[0] ++;
						}else{
							vt1dis_long[0] += (m_viewmxLi - 2);
						}
					}
					if(e.Type == ScrollEventType.LargeDecrement || e.Type == ScrollEventType.SmallDecrement){
						sikfg = 1;
						if(e.Type == ScrollEventType.SmallDecrement){
							vt1dis_long[0] --;
						}else{
							vt1dis_long[0] -= (m_viewmxLi - 2);
						}
					}
				}
				// The thumb maps 0..950 onto the points; with 2000 points, value 475 gives start
				// 1000.
				if(e.Type == ScrollEventType.ThumbPosition){
					sikfg = 1;
					vt1dis_long[0] = (long)(((double)vt1dis_long[1] * e.NewValue) / 950.0);
				}
				if(sikfg == 1){				// 表示変更
					// The start is clamped so at least half a screen of rows remains, then raised
					// to 0 if negative.
					if(vt1dis_long[0] + m_viewmxLi / 2 > vt1dis_long[1]){
						vt1dis_long[0] = vt1dis_long[1] - m_viewmxLi / 2;
					}
					vt1dis_long[0] = vt1dis_long[0] < 0 ? 0 : vt1dis_long[0];
					this.Invalidate();
				}
				// The thumb is always reset to the value computed from the start point, overriding
				// the dragged position.
				e.NewValue = DocSetScrVal(vt1dis_long[0],vt1dis_long[1]);
			}
		}
		// スクロールバーのバーの位置の設定
		private int DocSetScrVal(long lscp,long lbmx)
		{
			// This is the inverse of the thumb mapping: point*950/count, held within 0..999. For
			// example, 1000 of 2000 gives 475, and a count of 0 or less gives 0.
			if(lbmx > 0){
				int i = (int)((lscp * 950.0) / lbmx);
				i = i < 0 ? 0 : i;
				i = i > 999 ? 999 : i;
				return i;
			}
			return 0;
		}
		// ホイールの動き
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if(mainWind.main_Getsffg(120) == 0){
				// Each 120 units of wheel delta move half a screen; a negative delta moves
				// forward. With 40 rows and delta -120, the start moves 20 points on.
				if(e.Delta < 0){
					vt1dis_long[0] -= m_viewmxLi * e.Delta / 120 / 2;
				}
				if(e.Delta > 0){
					vt1dis_long[0] -= m_viewmxLi * e.Delta / 120 / 2;
				}
				if(vt1dis_long[0] + m_viewmxLi / 2 > vt1dis_long[1]){
					vt1dis_long[0] = vt1dis_long[1] - m_viewmxLi / 2;
				}
				vt1dis_long[0] = vt1dis_long[0] < 0 ? 0 : vt1dis_long[0];
				vScrollBar1.Value = DocSetScrVal(vt1dis_long[0],vt1dis_long[1]);
				this.Invalidate();
			}
		}
		// 水平スクロールバーの操作
		private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				int sikfg = 0;
				int i;
				if(Control.MouseButtons == MouseButtons.Left){
					if(e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.SmallIncrement){
						// A step shifts the first shown channel by one and keeps m_viewHscn in
						// step, as long as both stay within their ranges.
						if(vt1dis_int[9] < m_viewmxCh - 1 && m_viewHscn < m_viewChnu - 1){
							sikfg = 1;			// 画面を新しくする
							vt1dis_int[9] ++;
							m_viewHscn ++;
						}
					}
					if(e.Type == ScrollEventType.LargeDecrement || e.Type == ScrollEventType.SmallDecrement){
						if(vt1dis_int[9] > 1 && m_viewHscn > 0){
							sikfg = 1;
							vt1dis_int[9] --;
							m_viewHscn --;
						}
					}
				}
				if(e.Type == ScrollEventType.ThumbPosition){
					// Inverse of the hScrollBar1 thumb setting on the 0..450 scale. It is then held below
					// m_viewChnu-1 so at least two channels stay on view.
					m_viewHscn = m_viewChnu * e.NewValue / 450;
					if(m_viewHscn >= m_viewChnu - 1){m_viewHscn = m_viewChnu - 2;}
					if(m_viewHscn < 0){m_viewHscn = 0;}
					// The thumb index is turned back into a channel number by setting
					// vt1dis_int[9] to m_viewHscn+1.
					for(i=1;i<=m_viewmxCh;i++){
						if(i - 1 == m_viewHscn){
							sikfg = 1;
							vt1dis_int[9] = i;
							break;
						}
					}
				}
				e.NewValue = m_viewHscn * 450 / m_viewChnu;
				if(sikfg == 1){				// 表示変更
					// Changing channels changes the columns, so the layout is measured again.
					m_viewinif = -1;
					this.Invalidate();
				}
			}
		}
		// *** 左クリック
		private void ViewText1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A click on an inactive window activates it before any other handling.
			if(mainWind.ActiveMdiChild != this){	// アクティブになっていない場合
				Activate();
			}
			if(mainWind.main_Getsffg(120) == 0){
				if(e.Button == MouseButtons.Left){
					// A nonzero parent Dlong(20) consumes the click: value 1 sets bit 16 of [5],
					// which turns on the link title and the following of Dlong(21). The value is
					// then cleared.
					if(mainWind.GetDoc_Dlong(20) != 0){
						// 数値の色替え
						if(mainWind.GetDoc_Dlong(20) == 1){
							vt1dis_int[5] |= 0x00010000;
						}
						mainWind.SetDoc_Dlong(20,0);
						vt1_textset();
						return;
					}
					if(m_viewmflg == 0){		// マトリクスの確定処理
						m_viewmflg = 1;			// マトリクス確定
						// The row is y divided by the font height (y 50 with height 16 gives row
						// 3). The column is the first one whose right edge lies past x, or -1 if
						// none does.
						m_viewmYpo = (int)(e.Y / m_viewFHig);
						m_viewmXpo = -1;
						for(int i=0;i<m_viewMpCu;i++){
							if(e.X < (int)vt1dis_Mxp[i]){
								m_viewmXpo = i;
								break;
							}
						}
						// A click on a point or time column, on the two heading rows or below the
						// last row does not start editing a cell.
						if(m_viewmXpo < m_viewMinC || m_viewmYpo < 2 || m_viewmYpo >= m_viewmxLi){
							m_viewmflg = 0;		// マトリクス位置がおかしい
							return;
						}
					}else{
						// A second click while a cell is selected is noted here, and MouseUp then
						// clears the selection with a repaint.
						m_viewmflg = 2;			// マトリクスの放棄
					}
				}
			}
		}
		// *** 左クリック離し
		private void ViewText1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				int xpos,iwid;
				// The chosen cell is shaded straight on the window, and any earlier typed text is
				// cleared.
				if(m_viewmflg == 1){					// マトリクスの処理
					Graphics grf = this.CreateGraphics();
					xpos = (int)(vt1dis_Mxp[m_viewmXpo - 1] + 1.5f);
					iwid = (int)(vt1dis_Mxp[m_viewmXpo] + 1.5f) - xpos;
					grf.FillRectangle(dbrush,xpos,(int)(m_viewFHig * m_viewmYpo + 1.5f),iwid,(int)(m_viewFHig + 0.5f));
					grf.Dispose();
					vt1dis_stdc.Length = 0;
				}
				if(m_viewmflg == 2){
					m_viewmflg = 0;
					this.Invalidate();
				}
			}
		}
		// キー入力
		private void ViewText1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				if(m_viewmflg == 1){
					int i,j;
					int i_Stak = vt1dis_stdc.Length;
					int iedi = 0;
					// Top-row digit keys and keypad digit keys append a digit, the plus and minus
					// keys put a sign in front, and the period keys append a decimal point.
					if(e.KeyValue >= '0' && e.KeyValue < ':'){
						i = e.KeyValue - '0';
						vt1dis_stdc.Append(i.ToString());
					}
					if(e.KeyValue >= '`' && e.KeyValue < 'j'){
						i = e.KeyValue - '`';
						vt1dis_stdc.Append(i.ToString());
					}
					if(e.KeyValue == '\x00bb' || e.KeyValue == '\x006b'){
						vt1dis_stdc.Insert(0,"+");
					}
					if(e.KeyValue == '\x00bd' || e.KeyValue == '\x006d'){
						vt1dis_stdc.Insert(0,"-");
					}
					if(e.KeyValue == '\x00be' || e.KeyValue == '\x006e'){
						vt1dis_stdc.Append(".");
					}
					// i is the length before any removal, so Back or Delete cancel editing only
					// when nothing was typed, and otherwise remove the last character.
					i = vt1dis_stdc.Length;
					if(i > 0){
						if(e.KeyData == Keys.Back || e.KeyData == Keys.Delete){
							vt1dis_stdc.Remove(i - 1,1);
						}
					}
					// 放棄
					if(e.KeyData == Keys.Escape || (i == 0 && (e.KeyData == Keys.Back || e.KeyData == Keys.Delete))){
						m_viewmflg = 0;
						vt1dis_stdc.Length = 0;
						iedi = 1;
					}
					// 左右上下キー(カーソルの移動)
					if(e.KeyData == Keys.Left){
						// Moving left past the first channel column ends editing instead.
						if(m_viewmXpo > m_viewMinC){
							m_viewmXpo --;
						}else{
							m_viewmflg = 0;
						}
						vt1dis_stdc.Length = 0;
						iedi = 1;
					}
					if(e.KeyData == Keys.Up){
						// At the top data row the view scrolls up half a screen and the cursor
						// moves down by the same amount less one, so it lands on the point just
						// above. With 40 rows and start 100, the start becomes 80 and the row
						// becomes 21, which is point 99.
						if(m_viewmYpo > 2){
							m_viewmYpo --;
						}else{
							if(vt1dis_long[0] > m_viewmxLi / 2){
								vt1dis_long[0] -= m_viewmxLi / 2;
								m_viewmYpo += (m_viewmxLi / 2 - 1);
							}else{
								if(vt1dis_long[0] == 0){
									m_viewmflg = 0;
								}else{
									m_viewmYpo += (int)(vt1dis_long[0] - 1);
								}
								vt1dis_long[0] = 0;
							}
						}
						vt1dis_stdc.Length = 0;
						iedi = 1;
					}
					// Moving right past the last column ends editing.
					if(e.KeyData == Keys.Right){
						if(m_viewmXpo < m_viewMpCu - 1){
							m_viewmXpo ++;
						}else{
							m_viewmflg = 0;
						}
						vt1dis_stdc.Length = 0;
						iedi = 1;
					}
					j = 1;
					// The typed text is converted to a number; a parse or write failure shows a
					// message and sets j to 0.
					if(e.KeyData == Keys.Return){		// データの代入
						if(vt1dis_stdc.Length > 0){
							try{
								double dda = Convert.ToDouble(vt1dis_stdc.ToString());
								j = ViewText1_1DataWr(dda);
							}catch{
								MessageBox.Show("正しく書き込めません");
								j = 0;
							}
						}
					}
					if(e.KeyData == Keys.Down || e.KeyData == Keys.Return){
						// Step when the cursor runs off the bottom: half a screen, and at least 1.
						// j is 1 after a successful write, and 0 if the typed text is not a number
						// or the write failed and Return was pressed, which leaves the cursor where
						// it is.
						int imax = m_viewmxLi / 2 * j;
						if(imax == 0){
							imax = 1;
						}
						// Editing ends when the next point would pass the data. With 40 rows and j
						// 1, a cursor on row 39 scrolls 20 points and moves to row 20, which is
						// the next point.
						if(vt1dis_long[1] >= vt1dis_long[0] + m_viewmYpo + j){
							if(m_viewmYpo > m_viewmxLi - (j + 1) && vt1dis_long[1] > vt1dis_long[0] + imax){
								vt1dis_long[0] += imax;
								m_viewmYpo -= (imax - j);
							}else{
								m_viewmYpo += j;
							}
						}else{
							m_viewmflg = 0;
						}
						vt1dis_stdc.Length = 0;
						iedi = 1;
					}
					// Plain typing redraws only the shaded cell with the typed text; navigation
					// instead repaints the whole form below.
					if(iedi == 0 && i_Stak != vt1dis_stdc.Length){
						i = (int)(vt1dis_Mxp[m_viewmXpo - 1] + 1.5f);		// 現在の文字配置
						j = (int)(vt1dis_Mxp[m_viewmXpo] + 1.5f) - i;
						int k = (int)(m_viewFHig * m_viewmYpo + 1.5f);
						Graphics grf = this.CreateGraphics();
						grf.FillRectangle(dbrush,i,k,j,(int)(m_viewFHig + 0.5f));
						grf.DrawString(vt1dis_stdc.ToString(),m_viewFont,brush,new Point(i,k));
						grf.Dispose();
					}
					if(iedi == 1){
						vScrollBar1.Value = DocSetScrVal(vt1dis_long[0],vt1dis_long[1]);	// 垂直スクロールバーの設定
						this.Invalidate();
					}
				}
			}
		}
		// データの書き込み
		private int ViewText1_1DataWr(double dda)
		{
			try{
				int hoi,i;
				int i_nw = 0;
				int mabh = mainWind.GetDocm_Hint(3);		// データの大きさ
				hoi = vt1dis_int[9];
				// Finds the channel behind the cursor column by counting columns from the first
				// shown channel. If it runs past the last channel, or it is the computed average,
				// the edit is dropped.
				for(i=hoi;i<=m_viewmxCh;i++){		// 列の確認
					if(i_nw == m_viewmXpo - m_viewMinC){break;}
					i_nw ++;
				}
				if(i > m_viewmxCh || vt1dis_iod[i] == 9){
					m_viewmflg = 0;
					return 0;
				}
				// The shown records are reloaded and the value is written at the record for the
				// cursor row, offset by the channel's input number. For record size 12, row 5 and
				// input 3, that offset is 39. The same range is then written back.
				mainWind.FReadd(1,0,vt1dis_long[0] * mabh,m_viewmxLi * mabh,1);
				mainWind.SetDocm_wridb((m_viewmYpo - 2) * mabh + vt1dis_iod[i],dda);	// 代入
				mainWind.FWritd(1,0,0,m_viewmxLi * mabh,vt1dis_long[0] * mabh);		// 書き込み
				return 1;
			}catch{
				// On any failure, editing ends and 0 is returned so KeyDown keeps the cursor
				// still.
				MessageBox.Show("正しく書き込めません");
			}
			m_viewmflg = 0;
			return 0;
		}
		// マトリクス作成
		private void ViewText1_Matrix(Graphics grf,int ixof,int iyof)
		{
			int i,j,iypo;

			// Horizontal lines run from the left edge to the last column edge, one for each row
			// boundary from 0 to mxLi.
			j = (int)(vt1dis_Mxp[m_viewMpCu - 1] + 0.5f) + ixof;	// 横線
			for(i=0;i<=m_viewmxLi;i++){
				iypo = (int)(m_viewFHig * i + 0.5f) + iyof;
				grf.DrawLine(pen,ixof,iypo,j,iypo);
			}
			iypo = (int)(m_viewFHig * m_viewmxLi + 0.5f) + iyof;
			// Vertical lines are drawn at every column edge, down to the bottom of the last row.
			for(i=0;i<m_viewMpCu;i++){		// 縦線
				j = (int)(vt1dis_Mxp[i] + 0.5f) + ixof;
				grf.DrawLine(pen,j,iyof,j,iypo);
			}
		}
		// 印刷判定
		private void Drawing(Graphics grf,Font fnt,int ipoi,int iwi,int ihi)
		{
			long lgg = 0;
			// A negative page means the current start point. Page p starts at (p-1) times the rows
			// per page, so page 3 with 50 rows starts at 100; the layout is always the print
			// layout (1).
			if(ipoi < 0){
				lgg = vt1dis_long[0];
			}else{
				lgg = (long)(ipoi - 1) * m_viewLipP;
			}
			ViewText1_CalmxLi(lgg,1,grf,fnt,iwi,ihi);		// 行数
		}
		// フォームのサイズ変更
		private void ViewText1_Resize(object sender, System.EventArgs e)
		{
			// Resizes before the first restore (state below 2) are ignored, so the saved placement
			// is applied first.
			if(m_viewiflg == 2 && mainWind.main_Getsffg(120) == 0){
				m_viewinif = -1;
				this.Invalidate();
			}
		}
		// フォームのサイズ復帰
		private void ViewText1_VisibleChanged(object sender, System.EventArgs e)
		{
			// フォームの大きさ退避
			if(m_viewiflg == 2 && this.WindowState == FormWindowState.Normal){
				vt1dis_int[10] = this.Top;
				vt1dis_int[11] = this.Left;
				vt1dis_int[12] = this.Width;
				vt1dis_int[13] = this.Height;
			}
			// The first visibility change restores the saved bounds and window state, then moves
			// to state 2. From then on, changes while normal save the bounds in the block above.
			if(m_viewiflg == 1){
				this.Top = vt1dis_int[10] ;
				this.Left = vt1dis_int[11];
				this.Width = vt1dis_int[12];
				this.Height = vt1dis_int[13];
				if(vt1dis_int[14] == 1){
					this.WindowState = FormWindowState.Minimized;
				}else if(vt1dis_int[14] == 2){
					this.WindowState = FormWindowState.Maximized;
				}else{
					this.WindowState = FormWindowState.Normal;
				}
				m_viewinif = -1;
				m_viewiflg = 2;
				this.Invalidate();
			}
		}
		// フォームのアクティブ状態検知
		private void ViewText1_Activated(object sender, System.EventArgs e)
		{
			// The parent is told which window is active through slot 104, and its toolbar is
			// updated.
			mainWind.main_Setsffg(104,m_viewicun);
			mainWind.toolBActivChek(1);
		}
		// メニュー: マーク ジャンプ
		private void gramjpItem_Click(object sender, System.EventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				// DocMaTiJamp(3) gives the target point, and a negative result means no jump;
				// Paint's request 2 uses the same call.
				long lgsuu = mainWind.DocMaTiJamp(3);	// マークジャンプ設定
				if(lgsuu >= 0){			// ジャンプ設定
					vt1dis_long[0] = lgsuu;
					vScrollBar1.Value = DocSetScrVal(vt1dis_long[0],vt1dis_long[1]);
					this.Invalidate();
				}
			}
		}
		// メニュー: スタートマーク ジャンプ
		private void gramMRJItem_Click(object sender, System.EventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				// Same as the mark jump but with DocMaTiJamp(1), which Paint's request 1 also
				// uses.
				long lgsuu = mainWind.DocMaTiJamp(1);	// 指定マークへジャンプ設定
				if(lgsuu >= 0){			// ジャンプ設定
					vt1dis_long[0] = lgsuu;
					vScrollBar1.Value = DocSetScrVal(vt1dis_long[0],vt1dis_long[1]);
					this.Invalidate();
				}
			}
		}
		// メニュー: 表示条件の変更
		private void gradchItem_Click(object sender, System.EventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				numcondition(0);
			}
		}
		// 数値条件変更
		private void numcondition(int ifg)
		{
			try{
				// The dialog receives the first 8 settings, the font name and the time of the
				// current start point. It is formatted from one freshly loaded record.
				DisNumSCon dscon = new DisNumSCon(mainWind,1,vt1dis_long[0]);
				int i;
				for(i=0;i<8;i++){
					dscon.SetdisnumInt(i,vt1dis_int[i]);
				}
				dscon.SetdisnumStr(0,vt1dis_stri[0]);
				mainWind.FReadd(1,0,vt1dis_long[0] * mainWind.GetDocm_Hint(3),1,0);
				dscon.SetdisnumStr(2,mainWind.Doc_TimDob(vt1dis_long[0],mainWind.GetDocm_readdb(0),m_viewTimB));
				dscon.DINDispSet();						// 計測条件欄の設定
				if(dscon.ShowDialog() == DialogResult.OK){
					// Only an OK result with GetdisnumDat(-1) equal to 0 copies back the 8
					// settings and 3 strings, and re-runs vt1_initset.
					if(dscon.GetdisnumDat(-1) == 0){
						for(i=0;i<8;i++){
							vt1dis_int[i] = dscon.GetdisnumDat(i);
						}
						for(i=0;i<3;i++){
							vt1dis_stri[i] = dscon.GetdisnumStr(i);
						}
						vt1_initset();
						// Called from Paint with 1, where drawing follows at once, so only the
						// menu path invalidates.
						if(ifg == 0){
							this.Invalidate();
						}
					}
				}
				dscon.Dispose();
			}catch(Exception ex){
				MessageBox.Show("Error2007: " + ex.Message);
			}
		}

		// マウスの右クリック
		private void contextMenuStrip1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Both items are hidden while parent flag 120 is nonzero, the same flag that blocks
			// the other handlers.
			if(mainWind.main_Getsffg(120) == 0){
				numconmenI1.Visible = true;
				numconmenI2.Visible = true;
			}else{
				numconmenI1.Visible = false;
				numconmenI2.Visible = false;
			}
		}

		// メニュー: 表示条件の変更
		private void numconmenI1_Click(object sender, System.EventArgs e)
		{
			numcondition(0);
		}

		// メニュー: フォント変更
		private void numconmenI2_Click(object sender, System.EventArgs e)
		{
			// Only fixed-pitch fonts are offered, which keeps the padded text columns aligned.
			fontDialog1.ScriptsOnly = true;
			fontDialog1.AllowVerticalFonts = false;
			fontDialog1.AllowScriptChange = false;
			fontDialog1.ShowEffects = false;
			fontDialog1.FixedPitchOnly = true;
			fontDialog1.Font = m_viewFont;
			if(fontDialog1.ShowDialog() == DialogResult.OK){
				// The size is stored in tenths of a point, rounded; 10.5 pt gives 105. It replaces
				// the low bits of [5], and only bits 16..19 of the old value are kept.
				int ia10k = (int)DocFloatAd(fontDialog1.Font.Size * 10.0f);
				RegistryCon.SetRegData("DisNuL8S","FontSize",ia10k);
				vt1dis_stri[0] = fontDialog1.Font.Name;		// フォント名
				RegistryCon.SetRegData("DisNuL8S","FontName",vt1dis_stri[0]);
				vt1dis_int[5] &= 0x000f0000;
				vt1dis_int[5] += ia10k;
				vt1_initfon();
				m_viewinif = -1;				// 初期化ON
				this.Invalidate();
			}
		}
		// 浮動小数点の整数化
		private double DocFloatAd(double fda)
		{
			// Adding 0.5 away from zero and letting the caller truncate rounds half away from
			// zero: 104.5 becomes 105.
			if(fda >= 0.0){
				fda += 0.5;
			}else{
				fda -= 0.5;
			}
			return fda;
		}
		// メニュー: 印刷
		private void menuFPrit_Click(object sender, System.EventArgs e)
		{
			try{
				printDocument1.DefaultPageSettings = pPrintSet;		// 面設定
				printDocument1.PrinterSettings = mainWind.maiprnset;	// プリンタ設定
				printDialog1.Document = printDocument1;					// ドキュメントの設定

				m_viewPrVF = 0;
				// The page count is the points divided by the rows per page, rounded up; 1001
				// points at 50 rows gives 21 pages.
				long lsi = vt1dis_long[1] / m_viewLipP;
				if(vt1dis_long[1] % m_viewLipP != 0){
					lsi ++;
				}
				m_viewPrSP = 1;
				m_viewPrPa = (int)lsi;
				printDialog1.AllowSomePages = true;
				mainWind.maiprnset.MinimumPage = 1;
				mainWind.maiprnset.MaximumPage = (int)lsi;
				mainWind.maiprnset.FromPage = 1;
				mainWind.maiprnset.ToPage = m_viewPrPa;
				printDialog1.PrinterSettings = mainWind.maiprnset;
				DialogResult dr = printDialog1.ShowDialog();			// 印刷アダプタの取得
				if(dr == DialogResult.OK){						// 印刷開始
					printDocument1.DocumentName = this.Text;
					// The chosen range is copied into m_viewPrSP and m_viewPrPa, and PrintPage
					// then counts m_viewPrSP up to m_viewPrPa.
					m_viewPrSP = printDialog1.PrinterSettings.FromPage;
					m_viewPrPa = printDialog1.PrinterSettings.ToPage;
					printDocument1.Print();
				}
				printDialog1.Dispose();
			}catch(Exception ex){
				MessageBox.Show("Error2601: " + ex.Message);
			}
		}
		// 表示入力２１を使用して印刷を行う場合(数値表示3,M-D表示15,差動温度表示21)
		private void text1_1pagprint()
		{
			printDocument1.DefaultPageSettings = pPrintSet;		// 面設定
			printDocument1.PrinterSettings = mainWind.maiprnset;	// プリンタ設定
			// Prepares a one-page job at the current start point; the menu below and Paint's
			// request 16 both use it.
			m_viewPrVF = -1;
			m_viewPrSP = 1;
			m_viewPrPa = 1;
			mainWind.maiprnset.MinimumPage = 1;
			mainWind.maiprnset.MaximumPage = 1;
			mainWind.maiprnset.FromPage = 1;
			mainWind.maiprnset.ToPage = 1;
		}
		// メニュー: １ページ印刷
		private void menuF1Prin_Click(object sender, System.EventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				text1_1pagprint();
				printDialog1.Document = printDocument1;					// ドキュメントの設定
				printDialog1.AllowSomePages = false;
				printDialog1.PrinterSettings = mainWind.maiprnset;
				DialogResult dr = printDialog1.ShowDialog();			// 印刷アダプタの取得
				if(dr == DialogResult.OK){						// 印刷開始
					printDocument1.DocumentName = this.Text;
					printDocument1.Print();
				}
				printDialog1.Dispose();
			}
		}
		// ページ設定
		private void vtx1menuI04_Click(object sender, System.EventArgs e)
		{
			try{
				if(mainWind.main_Getsffg(120) == 0){
					pageSetupDialog1.PageSettings = pPrintSet;		// 面設定
					pageSetupDialog1.PageSettings.Margins = vt1marg;
					pageSetupDialog1.PrinterSettings = mainWind.maiprnset;	// プリンタ設定
					if(pageSetupDialog1.ShowDialog() == DialogResult.OK){		// 入力ダイアログボックス
						// The dialog's margins pass through DocMargToMiri before being kept, and
						// the printer and page settings replace the stored ones.
						vt1marg = mainWind.DocMargToMiri(pageSetupDialog1.PageSettings.Margins);	// 余白の設定
						mainWind.maiprnset = pageSetupDialog1.PrinterSettings;		// プリンタ設定
						pPrintSet = pageSetupDialog1.PageSettings;		// 面設定
					}
				}
			}catch(Exception ex){
				MessageBox.Show("Error2602: " + ex.Message);
			}
		}
		// メニュー: 印刷プレビュー
		private void menuFPriPreI_Click(object sender, System.EventArgs e)
		{
			if(mainWind.main_Getsffg(120) == 0){
				PrintPreviewDialog printPrev = new PrintPreviewDialog();
				printDocument1.DefaultPageSettings = pPrintSet;		// 面設定
				printDocument1.PrinterSettings = mainWind.maiprnset;		// プリンタ設定
				printPrev.Document = printDocument1;					// ドキュメントの取得

				// The preview is limited to 3 pages. BeginPrint raises m_viewPrVF to 2 on the
				// first render.
				m_viewPrVF = 1;
				long lsi = vt1dis_long[1] / m_viewLipP;
				if(vt1dis_long[1] % m_viewLipP != 0){
					lsi ++;
				}
				m_viewPrSP = 1;
				m_viewPrPa = (int)lsi;
				printDocument1.PrinterSettings.MinimumPage = 1;
				printDocument1.PrinterSettings.MaximumPage = (int)lsi;
				if(m_viewPrPa > 3){
					m_viewPrPa = 3;}
				printPrev.ShowDialog();
				printPrev.Dispose();
				// The preview leaves print-sized layout in the fields, so the screen is measured
				// again.
				m_viewinif = -1;
				this.Invalidate();
			}
		}
		// 印刷作成
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics grf = e.Graphics;						// 描画用オブジェクト
			Font fontMS95 = new System.Drawing.Font("ＭＳ ゴシック",9.8f);	// フォント

			// The origin is moved by the left and top margins, and the page is drawn 15 units
			// below the title line.
			grf.TranslateTransform(vt1marg.Left / 2.54f,vt1marg.Top / 2.54f);
			String s = this.Text;
			// "Page n/max" is added only when the job has more than one page.
			if(printDocument1.PrinterSettings.MaximumPage > 1){
				s += "     Page " + m_viewPrSP + "/" + printDocument1.PrinterSettings.MaximumPage;
			}
			grf.DrawString(s,fontMS95,brush,10.0f,0.0f);
			if(m_viewPrVF == -1){
				Drawing(grf,m_viewFont,-1,0,15);		// 表示行数の設定
			}else{
				Drawing(grf,m_viewFont,m_viewPrSP,0,15);		// 表示行数の設定
			}
			// HasMorePages stays true while the next page number is within m_viewPrPa.
			m_viewPrSP ++;
			if(m_viewPrPa >= m_viewPrSP){
				e.HasMorePages = true;
			}else{
				e.HasMorePages = false;
			}
			grf.ResetTransform();			// スケーリングのリセット
			fontMS95.Dispose();
		}

		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// For previews, the second BeginPrint (printing from the preview window) makes the
			// value 3. That opens GetPriPage for a start page, and cancelling it cancels the job.
			if(m_viewPrVF >= 1){
				m_viewPrVF ++;
			}
			if(m_viewPrVF == 3){
				GetPriPage gpp = new GetPriPage(printDocument1.PrinterSettings.MinimumPage,
					printDocument1.PrinterSettings.MaximumPage);
				if(gpp.ShowDialog() == DialogResult.OK){
					m_viewPrSP = gpp.prinpa_page;
				}else{
					e.Cancel = true;
				}
				gpp.Dispose();
			}
		}
		// 印刷終了
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// The screen is repainted with a fresh layout after printing, but only while parent
			// flag 116 is 0.
			if(mainWind.main_Getsffg(116) == 0){
				m_viewinif = -1;
				this.Invalidate();
			}
		}
	}
}
