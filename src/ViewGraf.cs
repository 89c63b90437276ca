/*
 * Shows recorded channel data from the parent container as a scrolling time graph. The graph is
 * drawn into an off-screen bitmap, and Paint copies that bitmap to the window. Input handlers,
 * dialogs and the real-time timer move the view start vewgrf_long[0] or change settings. They then
 * set m_vgrfinif to 1 (redraw at the current layout) or 2 (recompute layout, scales and channel
 * tables) and call VGraf_CalmxLi, which runs VGraf_DrowS and then GraphD. Display settings are
 * copied from the parent into vewgrf_int and vewgrf_stri when the view is built, and written back
 * in FormClosing. Printing reuses the same drawing path on the printer Graphics, with m_vgrfPrfg
 * set so the page is not cleared.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;

namespace LT_8NS1
{
	/// <summary>
	/// 経過グラフ表示
	/// </summary>
	public class ViewGraf : Form
	{
		private System.ComponentModel.IContainer components;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileMenuItem;
		private LT_8NS1Parent	mainWind;					//コンテナ
		private ToolStripMenuItem menuF1Prin;
		private ToolStripMenuItem menuFPriPreI;
		private ToolStripMenuItem menuFPrit;
		private ToolStripMenuItem graphMenuItem;
		private ToolStripMenuItem gramjpItem;
		private ToolStripMenuItem gradchItem;
		private VScrollBar vScrollBar1;
		private PrintDocument printDocument1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem ngrconmenI2;
		private ToolStripMenuItem ngrconmenI5;
		private ToolStripMenuItem ngrconmenI3;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem	ngrconmenI7;

		/// <summary>
		/// Page settings for this view; menuF1Prin_Click replaces them and the Landscape bit is
		/// packed into vewgrf_int[15] when the view closes.
		/// </summary>
		private PageSettings	pPrintSet = new PageSettings ();			//印刷設定
		/// <summary>
		/// Print margins in tenths of a millimetre: PrintPage divides them by 2.54 to reach the
		/// printer's default hundredths of an inch, so 250 gives about 98.
		/// </summary>
		Margins	grfmarg = new Margins(250, 200, 250, 200);
		private System.Drawing.Brush	brush;						//キャンバスの内容
		private System.Drawing.Brush	rbrush;						//キャンバスの内容
		private System.Drawing.Brush	gbrush;						//キャンバスの内容
		private System.Drawing.Brush	abrush;						//キャンバスの内容
		private System.Drawing.Brush	mbrush;						//キャンバスの内容
		private System.Drawing.Brush	wbrush;						//キャンバスの内容
		private Pen		pen;										//ペンの属性
		private Pen		mpen;										//ペンの属性
		private Pen		rpen;										//ペンの属性
		private Pen		bpen;										//ペンの属性
		private Pen		dpen;										//ペンの属性
		private Pen		tmpen;										//ペンの属性

		private Bitmap			grfbitmap;							//イメージ
		private Graphics		grfxBm;								//描く
		/// <summary>
		/// Holds one point per displayed sample. X is fixed per layout in VGraf_DrowS; Y is
		/// overwritten channel by channel just before each line is drawn.
		/// </summary>
		private System.Drawing.Point[]	m_vgrfPoi = new Point[1024];			//グラフ点
		/// <summary>
		/// Triangle marking the cursor sample below the plot. NGCSetCS sets the Y values and
		/// FfCurDi sets the X values.
		/// </summary>
		private System.Drawing.PointF[]	m_vgrfCuP = new PointF[3];				//カーソル位置
		private int[]	m_vgriCus = new int[3];									//カーソル位置
		/// <summary>
		/// Width of the value text last drawn for each channel, so the timer can paint over exactly
		/// that area before writing a new value.
		/// </summary>
		private float[]	m_vgrrefp = new float[10];								//グラフの幅

		/// <summary>
		/// Indices 0-25 mirror the parent's Doc_Dint values, and 31-43 receive parent values
		/// 101-113 in VGraf_DrowS. [1] holds display bit flags, [5] the font size times ten, [7]
		/// the mark mode, [10]-[14] the window geometry and state, and [15]/[16] the packed
		/// margins.
		/// </summary>
		private int[] vewgrf_int = new int[48];
		private string[] vewgrf_stri = new string[8];
		/// <summary>
		/// [0] is the first sample shown, [1] the number of samples shown, [2] the scroll limit
		/// (total samples), and [3] the first sample not yet written back through FWritd in
		/// real-time mode.
		/// </summary>
		private long[] vewgrf_long = new long[4];
		/// <summary>
		/// Label text for one mark, rebuilt by DocSetDisPoi and drawn by GraphD when that call
		/// returns a positive value.
		/// </summary>
		private StringBuilder			vt1grf_stdc = new StringBuilder ();		//printファイル
		private int m_vgrfitem;											//マルチ番号
		private int	m_vgrficun;								//メインメニュー制御
		/// <summary>
		/// Set to 1 until the first VisibleChanged restores geometry, then 2 while open, then 3
		/// once closing starts. Resize and the timer act only at 2 or above.
		/// </summary>
		private int	m_vgrfiflg;								//初期化フラグ
		/// <summary>
		/// Redraw level read by VGraf_CalmxLi: 0 does nothing, 1 redraws at the current layout, and
		/// 2 also recomputes layout and channel tables.
		/// </summary>
		private int	m_vgrfinif;								//初期化フラグ
		private int	m_vgrfTimB;								//時間表示方法
		private int	m_vgrfKisu;								//表示書式
		private int	m_vgrfReGS;								//期間保存（リアルタイム）
		/// <summary>
		/// Bits 8-11 of the constructor's ikisy. The timer bumps the low nibble on its first
		/// sample, so 0x100 becomes 0x101 (257), the value VGraf_CalmxLi tests before flushing.
		/// </summary>
		private int	m_vgrfReal;								//リアルタイム
		/// <summary>
		/// Timer ticks since the last stored sample. Reaching m_vgrfRaIn + 25 sets m_vgrreler.
		/// </summary>
		private int	m_vgrfRati;								//リアルタイム
		/// <summary>
		/// Sample rate from the parent divided by 100. The timer advances the timestamp by this
		/// value times 100.
		/// </summary>
		private int	m_vgrfRaIn;								//リアルタイム
		/// <summary>
		/// 0 while measuring, 1 after a normal end, 2 after an end caused by a -10 result from
		/// RealkoDatasav.
		/// </summary>
		private int	m_vgrfRacu;								//リアルタイム
		private int	m_vgrFcufg;								//カーソル表示
		private int	m_vgrAmpfg;								//ブロックアンプ
		/// <summary>
		/// Column count m_grfreadd was last allocated with.
		/// </summary>
		private int	m_NgcIMaxs;
		/// <summary>
		/// Number of channel rows drawn, capped at 9 in grf_initset.
		/// </summary>
		private int	m_NgcMaxch;
		/// <summary>
		/// Number of time-axis divisions, chosen from 1, 2, 3, 5 or 10 by NGCSetCS.
		/// </summary>
		private int	m_NgcVSDiv;
		private int	m_vgrfTiNu;
		private int	m_NgcVTDiv;
		private int	m_NgiVCuUp;
		/// <summary>
		/// Y of the top of the 16-pixel strip below the plot that holds the cursor and time labels;
		/// the plot occupies everything above it.
		/// </summary>
		private float	m_NgcVCuUp;
		private float	m_NgcVStep;
		/// <summary>
		/// Width of the left label margin where the plot starts: 160 when bit 0x200 of
		/// vewgrf_int[1] is set, otherwise 125.
		/// </summary>
		private float	m_NgcVXSiz;
		/// <summary>
		/// Half the height of one channel band. It never drops below 0.00001 so the scale divisions
		/// stay finite.
		/// </summary>
		private float	m_NgcVdyfl;
		/// <summary>
		/// Cursor X offset in pixels from the plot's left edge, updated by MouseMove.
		/// </summary>
		private float	m_NgcFCouP;
		/// <summary>
		/// Sample index under the cursor, derived in FfCurDi.
		/// </summary>
		private long	m_NgcFCuDP;
		/// <summary>
		/// Horizontal pixels per sample (plot width / samples shown).
		/// </summary>
		private float	m_NgcVXDpP;
		private float	m_NgcVTStp;
		private string	m_vgrvmojt;								//メイン書式
		private string	m_vgrvmojv;								//メイン書式
		private string	m_vgrtxfiln;								//ファイル名
		private float	m_vgrfamHi;
		private float	m_vgrfamLo;
		private float	m_vgrfavHi;
		private float	m_vgrfavLo;
		private float	m_vgfamppS;
		private float	m_vgfamHiS;
		private float	m_vgfamLoS;
		/// <summary>
		/// Number of points per channel in the current layout, equal to vewgrf_long[1] after
		/// NGCSetCS.
		/// </summary>
		private long	m_vgrfPoPN;										//Count
		private Font	m_vgrfFont;										//表示
		private Font	m_vgrfCurF;										//表示
		private Size	m_vgrfCliS;										//client
		private SizeF	m_vgrCuSiz;										//カーソル
		private SizeF	m_vgrDSize;										//数字
		private SizeF	m_vgrtDSiz;										//数字
		private long	m_vgrfReTc;
		private string	m_vgrtsfrv;
		private string	m_vgrtsfrt;
		private int	m_vgrreler;							//リアルメッセージ
		private int	m_vgrfPrfg;											//印刷=0
		private int	m_Ngcmchk1;					//main_chk1
		private int	m_Ngcdocd0;
		private int	m_Ngcdocd1;
		private int	m_Ngcditse;
		private int	m_Ngcditfu;
		/// <summary>
		/// Filled by AmpDRead in records of five doubles; VGraf_DrowSSub reads entry 1 as the
		/// channel, and entries 2 and 3 as its high and low limits.
		/// </summary>
		private ArrayList	grf_arrayl0 = new ArrayList();				//amp情報
		/// <summary>
		/// Three floats per channel row: low limit, pixels per unit, high limit.
		/// </summary>
		private ArrayList	grf_arrayl1 = new ArrayList();				//temp amp作業用
		/// <summary>
		/// Three ints per channel row: unit kind from GetTempVolt, channel number, and colour
		/// index.
		/// </summary>
		private ArrayList	grf_arrayl4 = new ArrayList();				//amp作業用
		/// <summary>
		/// Pixel Y of each channel row's low limit; grfdaconv subtracts scaled values from it.
		/// </summary>
		private ArrayList	grf_arrayl11 = new ArrayList();				//amp作業用
		/// <summary>
		/// Pixel Y per [sample within view, channel row], filled by GraphD and updated per sample
		/// by the timer.
		/// </summary>
		private int[,]	m_grfreadd;						//グラフデータ
		/// <summary>
		/// Index ranges of marks visible in the view: [0]-[1] for list 3 and [2]-[3] for list 1. A
		/// start of -1 means none.
		/// </summary>
		private int[]	m_grfMaTii = new int[4];						//マーク範囲

		#region Windows フォーム デザイナによって生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Graphics objects are released only on the disposing path; the null check covers pens
			// such as tmpen that may never have been created.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// 描画用のイメージ、フォント、ブラシ、ペン
				foreach (IDisposable idis in new IDisposable[] { grfxBm, grfbitmap, m_vgrfFont, m_vgrfCurF,
					brush, rbrush, gbrush, abrush, mbrush, wbrush, pen, mpen, rpen, bpen, dpen, tmpen })
				{
					if (idis != null) idis.Dispose();
				}
			}
			base.Dispose( disposing );
		}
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
            this.graphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gramjpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gramMRJItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gradchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ngrconmenI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ngrconmenI5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ngrconmenI3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ngrconmenI7 = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            this.menuStrip1.Size = new System.Drawing.Size(762, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuF1Prin,
            this.menuFPriPreI,
            this.menuFPrit});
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
            this.menuF1Prin.Size = new System.Drawing.Size(160, 22);
            this.menuF1Prin.Text = "ページ設定(&U)...";
            this.menuF1Prin.Click += new System.EventHandler(this.menuF1Prin_Click);
            // 
            // menuFPriPreI
            // 
            this.menuFPriPreI.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuFPriPreI.MergeIndex = 5;
            this.menuFPriPreI.Name = "menuFPriPreI";
            this.menuFPriPreI.Size = new System.Drawing.Size(160, 22);
            this.menuFPriPreI.Text = "印刷プレビュー(&V)";
            this.menuFPriPreI.Click += new System.EventHandler(this.menuFPriPreI_Click);
            // 
            // menuFPrit
            // 
            this.menuFPrit.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuFPrit.MergeIndex = 6;
            this.menuFPrit.Name = "menuFPrit";
            this.menuFPrit.Size = new System.Drawing.Size(160, 22);
            this.menuFPrit.Text = "印刷(&P)...";
            this.menuFPrit.Click += new System.EventHandler(this.menuFPrit_Click);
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
            this.graphMenuItem.Text = "表示／グラフ選択(&G)";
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
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(745, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 328);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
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
            this.ngrconmenI2,
            this.ngrconmenI5,
            this.ngrconmenI3,
            this.toolStripSeparator1,
            this.ngrconmenI7});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 98);
            this.contextMenuStrip1.Layout += new System.Windows.Forms.LayoutEventHandler(this.contextMenuStrip1_Layout);
            // 
            // ngrconmenI2
            // 
            this.ngrconmenI2.Name = "ngrconmenI2";
            this.ngrconmenI2.Size = new System.Drawing.Size(195, 22);
            this.ngrconmenI2.Text = "表示条件の変更";
            this.ngrconmenI2.Click += new System.EventHandler(this.ngrconmenI2_Click);
            // 
            // ngrconmenI5
            // 
            this.ngrconmenI5.Name = "ngrconmenI5";
            this.ngrconmenI5.Size = new System.Drawing.Size(195, 22);
            this.ngrconmenI5.Text = "チャンネルごとの表示条件";
            this.ngrconmenI5.Click += new System.EventHandler(this.ngrconmenI5_Click);
            // 
            // ngrconmenI3
            // 
            this.ngrconmenI3.Name = "ngrconmenI3";
            this.ngrconmenI3.Size = new System.Drawing.Size(195, 22);
            this.ngrconmenI3.Text = "フォントの設定";
            this.ngrconmenI3.Click += new System.EventHandler(this.ngrconmenI3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // ngrconmenI7
            // 
            this.ngrconmenI7.Name = "ngrconmenI7";
            this.ngrconmenI7.Size = new System.Drawing.Size(195, 22);
            this.ngrconmenI7.Text = "マークの設定/削除";
            this.ngrconmenI7.Click += new System.EventHandler(this.ngrconmenI7_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // ViewGraf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(762, 328);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ViewGraf";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewGraf_Paint);
            this.Activated += new System.EventHandler(this.ViewGraf_Activated);
            this.VisibleChanged += new System.EventHandler(this.ViewGraf_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewGraf_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewGraf_FormClosing);
            this.Resize += new System.EventHandler(this.ViewGraf_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewGraf_MouseMove);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		private FontDialog fontDialog1;
		private PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.Timer timer1;
		private ToolStripMenuItem gramMRJItem;
		private PrintDialog printDialog1;

		/// <summary>
		/// グラフ
		/// 0		:FALSE
		/// 1-	:TRUE
		/// 1		:printメニュー付き
		/// 2		:連続測定
		/// 3		:連続測定でメニュー無し
		/// 16		:印刷処理実行
		/// </summary>
		/// <param name="mainWin">コンテナ</param>
		/// <param name="item">マルチ番号</param>
		/// <param name="icun">メインメニュー制御</param>
		/// <param name="ikisy">リアルタイム</param>
		public ViewGraf(LT_8NS1Parent mainWin, int item, int icun, int ikisy)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The view is an MDI child of the container, and nearly all data access below goes
			// through mainWind.
			MdiParent = mainWin;
			mainWind = mainWin;
			m_vgrfitem = item;
			m_vgrficun = icun;
			try
			{
				int iw;
				// Copies only entries 0-25; entries 31-43 are loaded later in VGraf_DrowS.
				for (iw = 0; iw < 26; iw++)
				{
					vewgrf_int[iw] = mainWind.GetDoc_Dint(iw);
				}
				for (iw = 0; iw < 8; iw++)
				{
					vewgrf_stri[iw] = mainWind.GetDoc_Dstr(iw);
				}
				Size	siz;
				siz = System.Windows.Forms.SystemInformation.PrimaryMonitorMaximizedWindowSize;
				// The bitmap is sized to a maximized window so that every later resize fits
				// without reallocating it.
				grfbitmap = new Bitmap(siz.Width, siz.Height);
				grfxBm = Graphics.FromImage(grfbitmap);
				grfxBm.Clear(Color.White);
				// A value of 1 makes the first VisibleChanged apply the saved window geometry.
				m_vgrfiflg = 1;				//初期位置設定
				m_vgrfinif = -1;
				m_NgcIMaxs = 0;
				// ikisy packs two values: bits 8-11 select real-time mode and the low byte is the
				// display format. For example, 0x010A gives m_vgrfReal 0x100 and m_vgrfKisu 10.
				m_vgrfReal = (ikisy & 0x0F00);		//1=リアル
				m_vgrfReGS = m_vgrfReal;				//期間保存
				m_vgrfReTc = 0;
				vewgrf_long[3] = 0;
				m_vgrfKisu = ikisy & 255;
				if (m_vgrfKisu == 10)
				{
					// In format 10, only bit 0x0100 and the low two bits of the channel selection
					// survive.
					vewgrf_int[3] &= (0x0100 + 3);
				}
				m_vgrFcufg = 0;
				for (iw = 0; iw < 10; iw++)
				{
					m_vgrrefp[iw] = 1;
				}
				// Bit 1 of the parent's main_chk1 turns on the text export that the constructor
				// and the timer write.
				m_Ngcmchk1 = mainWind.Getmain_chk1() & 2;
				m_Ngcdocd0 = mainWind.GetDoc_Dint(40);
				m_Ngcdocd1 = mainWind.GetDoc_Dint(41);
				// The high byte of m_Ngcdocd1 sets the decimals for non-temperature values and the
				// low byte sets them for temperature; 0x0302 yields "{0:F3}" and "{0:F2}".
				iw = (m_Ngcdocd1 & 0xFF00) >> 8;
				m_vgrtsfrv = "{0:F" + iw.ToString() + "}";
				m_vgrtsfrt = "{0:F" + (m_Ngcdocd1 & 0xFF).ToString() + "}";
				m_Ngcditse = (m_Ngcdocd0 & 0xF0) >> 4;
				m_Ngcditfu = (m_Ngcdocd0 & 0xF00) >> 8;
				m_vgrvmojt = mainWind.GetFull_FileNa();
				// Strips the extension from the full file name; "run.dat" becomes "runTEXT.txt" or
				// "runTEXT.csv" depending on the separator choice.
				iw = m_vgrvmojt.LastIndexOf( '.');
				if ( iw>0 )
				{
					m_vgrtxfiln = m_vgrvmojt.Remove(iw, m_vgrvmojt.Length - iw);
				}
				if (m_Ngcditse == 0)
				{
					m_vgrtxfiln += "TEXT.txt";
				}
				else
				{
					m_vgrtxfiln += "TEXT.csv";
				}
				// During real-time capture, printing and the close box are disabled, and the timer
				// drives updates.
				if (m_vgrfReal != 0)
				{
					menuF1Prin.Enabled = false;
					menuFPriPreI.Enabled = false;
					menuFPrit.Enabled = false;
					m_vgrfRati = 0;				//計測経過
					m_vgrfRacu = 0;
					m_vgrreler = 0;
					this.ControlBox = false;
					if (m_Ngcmchk1 == 2)
					{
						// FileMode.Create truncates any earlier export. The timer later reopens
						// this file and appends to it.
						FileStream fs = new System.IO.FileStream(m_vgrtxfiln, System.IO.FileMode.Create,
							System.IO.FileAccess.Write);
						StreamWriter sw = new System.IO.StreamWriter(fs);
						m_vgrvmojt = "";
						// A header row is written only when bit 0x1000 is set: the parent's
						// prefix, then "1ch" to "8ch" (or "1ch","2ch" in format 10), separated as
						// in data rows.
						if ((m_Ngcdocd0 & 0x1000) == 0x1000)
						{
							m_vgrvmojt = mainWind.GetTxAddTx(m_Ngcditfu, m_Ngcditse);
							int	ichn = m_vgrfKisu == 10 ? 2 : 8;	// 行と同じチャンネル数
							for (iw = 1; iw <= ichn; iw++)
							{
								m_vgrvmojt += iw + "ch";
								if (iw < ichn)
								{
									m_vgrvmojt += mainWind.GetCsvTabS(m_Ngcditse);
								}
							}
							sw.Write(m_vgrvmojt + "\r\n");
						}
						sw.Close();
						fs.Close();
					}
					// The timer reads this value both for the late-sample limit and for the
					// timestamp step.
					m_vgrfRaIn = mainWind.DocGetSamplR(mainWind.GetDocm_Hint(2)) / 100;
					timer1.Enabled = true;
				}  //リアル
				brush = new SolidBrush(Color.Black);
				rbrush = new SolidBrush(Color.Red);
				gbrush = new SolidBrush(Color.LightGray);
				abrush = new SolidBrush(Color.Aqua);
				mbrush = new SolidBrush(Color.Magenta);
				wbrush = new SolidBrush(Color.White);
				pen = new Pen(Color.Black);
				mpen = new Pen(Color.Magenta);
				rpen = new Pen(Color.Red);
				bpen = new Pen(Color.Blue);
				dpen = new Pen(Color.Black, 1);
				dpen.DashStyle = DashStyle.Dash;
				m_vgrfPrfg = 0;								//print
				grf_initfon();								//fonset
				grf_initset();								//daset
				// With LargeChange 50, a drag can reach at most 951, which is why the Scroll
				// handler scales the thumb position by 950.
				vScrollBar1.Maximum = 1000;
				vScrollBar1.Value = 0;
				vScrollBar1.LargeChange = 50;
				vScrollBar1.SmallChange = 2;
				// With fewer than three entries, list 1 holds no mark between its boundary
				// entries, so jumping between records is disabled.
				if (mainWind.GetDoc_ArrayC(1) < 3)				//twin mark
				{
					gramMRJItem.Enabled = false;
				}
			}
			catch (Exception er)
			{
				// A failure here is only reported, so the view still opens with whatever state was
				// set before the exception.
				MessageBox.Show("Error2006: " + er.Message);
			}
		}
		/// <summary>
		/// 表題づけ
		/// </summary>
		private void grf_textset()
		{
			// The title combines the view number with the parent's document file name.
			this.Text = m_vgrfitem.ToString() + ":グラフの表示:";
			this.Text += mainWind.GetDocm_FileNa();
		}
		/// <summary>
		/// フォント
		/// </summary>
		private void grf_initfon()
		{
			// A font name shorter than three characters is replaced by a fixed Japanese gothic
			// face.
			if (vewgrf_stri[0].Length < 3)
			{
				vewgrf_stri[0] = "ＭＳ ゴシック";
			}
			// The size is stored times ten; values outside 30-1000 fall back to 90, which is 9 pt.
			int	iw = vewgrf_int[5];
			if (iw<30 || iw>1000)
			{
				iw = 90;
			}
			m_vgrfFont = new Font(vewgrf_stri[0], iw / 10.0f);
			m_vgrfCurF = new Font("ＭＳ ゴシック", 10.0f);
		}
		/// <summary>
		/// 取込みデータ
		/// </summary>
		private void grf_initamp()
		{
			m_vgrAmpfg = 1;
			// An AmpDRead result below 5 means not even one five-entry record exists, so
			// per-channel limits are switched off.
			int	iw = mainWind.AmpDRead(1,m_vgrfitem, vewgrf_int, grf_arrayl0, 1);
			if (iw < 5)
			{
				m_vgrAmpfg = 0;
			}
		}
		/// <summary>
		/// データ表示条件の設定
		/// </summary>
		private void grf_initset()
		{
			grf_textset();							//表題
			// The low four bits select the time format passed to Doc_TimDob and Doc_DisTiNu.
			m_vgrfTimB = vewgrf_int[0] & 15;		//時間表示方法初期化
			vewgrf_long[2] = mainWind.GetDocm_Hlong(0);
			// A total below 2 is treated as 1000 so that scrolling and the clamp below still have
			// a range.
			vewgrf_long[2] = (vewgrf_long[2] < 2 ? 1000 : vewgrf_long[2]);
			vewgrf_long[0] = mainWind.DocGetDisPoi(vewgrf_stri[1],m_vgrfTimB, vewgrf_long[0]);
			// Keeps the view start between 0 and total - 5; for example, 998 with a total of 1000
			// becomes 995.
			vewgrf_long[0] = (vewgrf_long[0] > vewgrf_long[2] - 5 ? vewgrf_long[2] - 5 : vewgrf_long[0]);
			vewgrf_long[0] = (vewgrf_long[0]<0 ? 0 : vewgrf_long[0]);
			// A parse error stops at the failing field. Fields parsed before it keep their new
			// values, and later fields keep their old ones.
			try
			{
				vewgrf_long[1] = Convert.ToInt64(vewgrf_stri[2]);	//表示数
				m_vgrfamHi = Convert.ToSingle(vewgrf_stri[3]);	//表示最大値
				m_vgrfamLo = Convert.ToSingle(vewgrf_stri[4]);	//表示最小値
				m_vgrfavHi = Convert.ToSingle(vewgrf_stri[6]);	//表示最大値
				m_vgrfavLo = Convert.ToSingle(vewgrf_stri[7]);	//表示最小値
			}
			catch
			{
			}
			// At least 10 samples are shown, which keeps vewgrf_long[1] / m_NgcVSDiv at 1 or more
			// in Gridstartg.
			vewgrf_long[1] = (vewgrf_long[1] < 10 ? 10 : vewgrf_long[1]);
			//最大チャンネル数取得
			m_NgcMaxch = mainWind.DocSetInMaCh(vewgrf_int[3]);
			m_NgcMaxch = (m_NgcMaxch > 9 ? 9 : m_NgcMaxch);
			// The low byte of vewgrf_int[6] sets the decimals for temperature labels and the high
			// byte sets them for other values.
			m_vgrvmojt = "{0:F" + (vewgrf_int[6] & 255) + "}";
			int	iw = (vewgrf_int[6] & 0xFF00) >> 8;
			m_vgrvmojv = "{0:F" + iw + "}";
			ngrconmenI7.Checked = false;	//マーク設定削除
			if (vewgrf_int[7] == 2)
			{
				ngrconmenI7.Checked = true;
			}
			// Each margin uses 15 bits of a packed int, and bit 15 of vewgrf_int[15] carries
			// Landscape; FormClosing packs them the same way.
			grfmarg.Top = (vewgrf_int[15] & 0x00007FFF);
			grfmarg.Bottom = (vewgrf_int[15] & 0x7FFF0000) >> 16;
			grfmarg.Left = (vewgrf_int[16] & 0x00007FFF);
			grfmarg.Right = (vewgrf_int[16] & 0x7FFF0000) >> 16;
			if ((vewgrf_int[15] & 0x8000) != 0)
			{
				pPrintSet.Landscape = true;
			}

		}
		/// <summary>
		/// Viewを閉じる前
		/// </summary>
		private void ViewGraf_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			int	iw;
			int	uix = mainWind.GetDocm_Hint(3);

			// If capture is still running, any samples not yet written are flushed, for example 20
			// pending samples of 9 values each written as 180 values at offset long[3]*9, before
			// the parent is marked stopped.
			if (mainWind.GetDocm_Hlong(1) == 2)		//測定状態
			{
				timer1.Enabled = false;
				iw = (int)(mainWind.GetDocm_Hlong(0) - vewgrf_long[3]) * uix;
				if ( iw>0 )
				{
					for (int uij = 0; uij < iw; uij++)
					{
						mainWind.SetDocm_wridb(uij, mainWind.GetDocm_readdb(uij));
					}
					mainWind.FWritd(1, 0, 0, iw, vewgrf_long[3] * uix);
				}
				mainWind.SetDocm_Hlong(1, 1);			//測定終了
				mainWind.RealSaveSub2( );
				mainWind.GetEndbutchk(1);				//終了ボタン変更
				MessageBox.Show(" リアルタイムを記録して終了します。");
			}  //連続測定
			// A value of 3 blocks later Resize and timer work on this view.
			m_vgrfiflg = 3;
			vewgrf_int[14] = 0;
			// Window state code: 0 normal, 1 minimized, 2 maximized. Geometry is saved only for
			// the normal state, so a maximized close keeps the last normal size.
			if (WindowState == FormWindowState.Maximized)
			{
				vewgrf_int[14] = 2;
			}
			if (WindowState == FormWindowState.Minimized)
			{
				vewgrf_int[14] = 1;
			}
			if (vewgrf_int[14] == 0)
			{
				vewgrf_int[10] = this.Top;
				vewgrf_int[11] = this.Left;
				vewgrf_int[12] = this.Width;
				vewgrf_int[13] = this.Height;
			}
			// Bits 8-11 hold the value Resize compares with WindowState; VisibleChanged removes
			// them with &3.
			vewgrf_int[14] += 5 << 8;

			vewgrf_int[15] = grfmarg.Top + (grfmarg.Bottom << 16);
			vewgrf_int[16] = grfmarg.Left + (grfmarg.Right << 16);	//margin
			if (pPrintSet.Landscape)
			{
				vewgrf_int[15] |= 0x8000;
			}
			for (iw = 0; iw < 26; iw++)
			{
				mainWind.SetDoc_Dint(iw, vewgrf_int[iw]);
			}
			// Reads the first sample so the view start can be saved as a time string, which
			// grf_initset turns back into an index through DocGetDisPoi.
			mainWind.FReadd(1, 0, vewgrf_long[0] * mainWind.GetDocm_Hint(3), 1, 0);
			vewgrf_stri[1] = mainWind.Doc_TimDob(vewgrf_long[0],
				mainWind.GetDocm_readdb(0), m_vgrfTimB);
			for (iw = 0; iw < 8; iw++)
			{
				mainWind.SetDoc_Dstr(iw, vewgrf_stri[iw]);
			}
			mainWind.DocdispWrit(m_vgrfitem,1,2);
			// The mark mode is kept in the registry. Window geometry is stored there too when the
			// view was opened for real-time capture.
			RegistryCon.SetRegData("DisNGL8S", "SubMenue", vewgrf_int[7]);
			if (m_vgrfReGS != 0)
			{
				RegistryCon.SetRegData("RealTi8S", "grafsiz0", vewgrf_int[10]);
				RegistryCon.SetRegData("RealTi8S", "grafsiz1", vewgrf_int[11]);
				RegistryCon.SetRegData("RealTi8S", "grafsiz2", vewgrf_int[12]);
				RegistryCon.SetRegData("RealTi8S", "grafsiz3", vewgrf_int[13]);
			}
			mainWind.toolBActivChek(0);
		}
		/// <summary>
		/// 画面への表示
		/// </summary>
		private void ViewGraf_Paint(object sender, PaintEventArgs e)
		{
			// Parent flag 120, which most input handlers also test, blocks drawing except during
			// real-time capture.
			if (mainWind.main_Getsffg(120) == 0 || m_vgrfReal != 0)
			{
				Graphics grfx = e.Graphics;
				// Flag 116 carries a one-shot command from the preview. It is cleared first so the
				// command runs only once.
				int	iflg = mainWind.main_Getsffg(116), win = 0, iw;
				int	ictr = mainWind.main_Getsffg(m_vgrficun);
				if (iflg > 0)			//プレビューからの命令
				{
					long	lwm = 0;
					mainWind.main_Setsffg(116, 0);
					// Commands 2 and 3 show the current bitmap before the jump or the dialog runs.
					if (iflg >= 2 && iflg <= 3)
					{
						grfx.DrawImage(grfbitmap, 0, 0, grfbitmap.Width, grfbitmap.Height);
					}
					// Command 1 jumps with DocMaTiJamp(1) and command 2 with DocMaTiJamp(3); a
					// negative result leaves the position unchanged.
					if (iflg == 1 || iflg == 2)
					{
						if (iflg == 1)
						{
							lwm = mainWind.DocMaTiJamp(1);
						}
						else
						{
							lwm = mainWind.DocMaTiJamp(3);
						}
						if (lwm >= 0)
						{
							vewgrf_long[0] = lwm;
							m_vgrfinif = 1;
						}
						win = 1;
					}
					if (iflg == 3)
					{
						ngrcondition(1);
						win = 1;
					}
					// Command 16 prints directly with the stored page and printer settings and no
					// dialog.
					if (iflg == 16)
					{
						printDocument1.DefaultPageSettings = pPrintSet;
						printDocument1.PrinterSettings = mainWind.maiprnset;
						printDocument1.DocumentName = this.Text;        //印刷ドキュメント名
						printDocument1.Print();
						win = 1;
					}
					// Command 4 reloads settings from the parent and rewinds the view to where the
					// capture left off.
					if (win == 1 || iflg == 4)
					{
						if (iflg == 4)
						{
							for (iw = 0; iw < 26; iw++)
							{
								vewgrf_int[iw] = mainWind.GetDoc_Dint(iw);
							}
							for (iw = 0; iw < 8; iw++)
							{
								vewgrf_stri[iw] = mainWind.GetDoc_Dstr(iw);
							}
							grf_initset();
							// The view starts so that (100 - vewgrf_int[4])% of a screen precedes
							// the last flushed sample; with long[3] 500, 200 points and 25%, the
							// start is 350.
							vewgrf_long[0] = vewgrf_long[3] - m_vgrfPoPN * (100 - vewgrf_int[4]) / 100;
							vewgrf_long[0] = vewgrf_long[0] < 0 ? 0 : vewgrf_long[0];
							m_vgrfinif = 2;
						}
						VGraf_CalmxLi(grfxBm);
						grfx.DrawImage(grfbitmap, 0, 0, grfbitmap.Width, grfbitmap.Height);
						if (m_vgrFcufg == 1)
						{
							FfCurDi(grfx);
						}
					}
					// Resets the redraw level so later paints only copy the bitmap.
					m_vgrfinif = 0;
				}  //command

				// This view's menu-control flag: 1 means idle, 2 forces a full recompute, and any
				// other value just retitles and repaints. The flag is cleared before it is
				// handled.
				if ( ictr != 1 && iflg == 0)
				{
					mainWind.main_Setsffg(m_vgrficun, 0);
					grf_textset();					//表題
					if (ictr == 2)
					{
						m_vgrfinif = 2;
						VGraf_CalmxLi(grfxBm);
					}
					m_vgrfinif = 0;
					grfx.DrawImage(grfbitmap, 0, 0, grfbitmap.Width, grfbitmap.Height);
					if (m_vgrFcufg == 1)
					{
						FfCurDi(grfx);
					}
				}
				grfx.Dispose();
			}
		}
		/// <summary>
		/// 表示範囲の再計算と描画
		/// </summary>
		private void VGraf_CalmxLi(Graphics grf)
		{
			int ilw;
			// A full recompute during real-time capture first writes the unflushed samples so that
			// GraphD can read them back through FReadd.
			if (m_vgrfinif >= 2)
			{
				if (m_vgrfReal == 257 && mainWind.GetDocm_Hlong(0) - vewgrf_long[3] > 0)
				{
					int ism = mainWind.GetDocm_Hint(3);
					ilw = (int)(mainWind.GetDocm_Hlong(0) - vewgrf_long[3]) * ism;
					for (int i = 0; i < ilw; i++)
					{
						mainWind.SetDocm_wridb(i, mainWind.GetDocm_readdb(i));
					}
					mainWind.FWritd(1, 0, 0, ilw, vewgrf_long[3] * ism);
					mainWind.FWritd(0, 0, 0, 0, 0);
					vewgrf_long[3] = mainWind.GetDocm_Hlong(0);
				}
				// The client size is captured only at level 2, so every layout value derives from
				// the size at the last full recompute.
				m_vgrfCliS = ClientSize;
			}
			if (m_vgrfinif >= 1)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				VGraf_DrowS(grf);
				GraphD(grf);
				// Moves the scroll bar to match the new start without raising a Scroll event.
				vScrollBar1.Value = DocSetScrVal(vewgrf_long[0], vewgrf_long[2]);
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}
		/// <summary>
		/// カーソルの表示
		/// ひっぱられる
		/// </summary>
		private void FfCurDi(Graphics grf)
		{
			string	cstr = "";
			int		icdart, igrt, icuw, itse = mainWind.GetDocm_Hint(3);
			double	dcu;
			// Baseline of the cursor strip text, 8 pixels above the bottom and centred on the
			// cursor font height.
			float	fiw, fcuy, fccy = m_vgrfCliS.Height - 8 - m_vgrCuSiz.Height / 2;
			// Clears the strip, stopping 33 pixels short of the right edge.
			grf.FillRectangle(gbrush, 0, m_NgcVCuUp, m_vgrfCliS.Width - 33, m_vgrfCliS.Height - m_NgcVCuUp);
			// lks is samples per time division; lst is samples from the view start to the first
			// grid line. With 100 shown, 5 divisions and start 47, lks is 20, lst is 13, and the
			// first label is at sample 60.
			long	lks = vewgrf_long[1] / m_NgcVSDiv, licu;
			lks = (lks < 1 ? 1 : lks);
			long	lst = (long)Gridstartg(1);

			long	lcd = lst + vewgrf_long[0];
			long	lcs = mainWind.DocGetSamplR(mainWind.GetDocm_Hint(2));
			// Labels inside recorded data use the sample's stored time. Beyond that, in real-time
			// mode, the time is estimated as index times the sample rate.
			if (lcd < mainWind.GetDocm_Hlong(0))
			{
				if (m_vgrfTimB > 0)
				{
					mainWind.FReadd(1, 0, lcd * itse, 1, 0);
				}
				cstr = mainWind.Doc_TimDob(lcd, mainWind.GetDocm_readdb(0), m_vgrfTimB);
			}
			else if (m_vgrfReal != 0)
			{
				dcu = lcd * lcs;
				cstr = mainWind.Doc_TimDob(lcd, dcu, m_vgrfTimB);
			}
			// Positions the label centred on its grid line: m_vgrCuSiz measures ten characters, so
			// Width * Length / 20 is half the label width.
			fiw = m_NgcVStep * lst / lks + m_NgcVXSiz - m_vgrCuSiz.Width * cstr.Length / 20;
			grf.DrawString(cstr, m_vgrfCurF, brush, fiw, fccy);
			if (m_NgcVSDiv > 1)
			{
				for (icuw = 1; icuw < m_NgcVSDiv; icuw++)
				{
					licu = lks * icuw + lcd;
					cstr = "";
					if (licu < mainWind.GetDocm_Hlong(0))
					{
						if (m_vgrfTimB > 0)
						{
							mainWind.FReadd(1, 0, licu * itse, 1, 0);
						}
						cstr = mainWind.Doc_TimDob(licu, mainWind.GetDocm_readdb(0), m_vgrfTimB);
					}
					else if (m_vgrfReal != 0)
					{
						dcu = licu * lcs;
						cstr = mainWind.Doc_TimDob(licu, dcu, m_vgrfTimB);
					}
					if (cstr.Length > 0)
					{
						// The last label is drawn only if its full width (Width * Length / 10)
						// ends before the scroll bar.
						if (icuw < m_NgcVSDiv - 1)
						{
							grf.DrawString(cstr, m_vgrfCurF, brush, m_NgcVStep * icuw + fiw, fccy);
						}
						else
						{
							if (m_NgcVStep * icuw + fiw + m_vgrCuSiz.Width * cstr.Length / 10
							 <= (m_vgrfCliS.Width - 17))
							{
								grf.DrawString(cstr, m_vgrfCurF, brush, m_NgcVStep * icuw + fiw, fccy);
							}
						}
					}
				}
			}
			// Number of text lines that fit in one channel band. It decides whether values and
			// channel prefixes are drawn.
			icuw = (int)((m_NgcVdyfl - 1) * 2 / m_vgrDSize.Height);
			// Redraws the left margin so that stale values are covered before new ones are
			// written.
			GRGetSclSub(grf);
			// Rounds the cursor pixel offset to the nearest sample, so 10 pixels at 2.5 pixels per
			// sample gives start + 4. Real-time mode pins the cursor to the newest sample.
			if (m_vgrfReal == 0)
			{
				m_NgcFCuDP = (long)(m_NgcFCouP / m_NgcVXDpP + 0.5) + vewgrf_long[0];
			}
			else
			{
				m_NgcFCuDP = mainWind.GetDocm_Hlong(0) - 1;
			}
			
			if (m_NgcFCuDP >= vewgrf_long[0] &&
				 m_NgcFCuDP < vewgrf_long[0] + vewgrf_long[1])
			{
				if (m_NgcFCuDP < mainWind.GetDocm_Hlong(0))
				{
					// Reads one complete sample (itse values) so main_GetAvDat can pick any
					// channel from it.
					mainWind.FReadd(1, 0, m_NgcFCuDP * itse, itse, 0);
					if (m_vgrfReal == 0)
					{
						grf.DrawString(mainWind.Doc_TimDob(m_NgcFCuDP, mainWind.GetDocm_readdb(0), m_vgrfTimB), m_vgrfCurF, brush, (m_vgrCuSiz.Width / 20 + 8), fccy);
					}
					// Values are shown only offline and only when at least one text line fits per
					// band.
					if ( icuw >= 1 && m_vgrfReal == 0)
					{
						for (icdart = 0; icdart < m_NgcMaxch; icdart++)
						{
							cstr = "";
							igrt = icdart * 3;
							int	ichn = (int)grf_arrayl4[igrt + 1];
							// Shifts the value down one line or more when several lines fit, so it
							// does not overlap the channel name that GRGetSclSub draws.
							fcuy = m_NgcVdyfl * icdart * 2 + 2;
							if (icuw > 1)
							{
								fcuy += m_vgrDSize.Height;
							}
							if (icuw > 2)
							{
								fcuy += m_vgrDSize.Height / 2;
							}
							dcu = mainWind.main_GetAvDat(ichn, 0);
							// With just one line, the channel number is prefixed here instead;
							// channel 9 shows as "A:", matching "Average" in GRGetSclSub.
							if (icuw == 1)
							{
								if (ichn == 9)
								{
									cstr = "A:";
								}
								else
								{
									cstr = ichn.ToString() + ":";
								}
							}
							if ((int)grf_arrayl4[igrt] == 1)
							{
								cstr += VigrDoTDiOpSh(dcu, m_vgrvmojt);
							}
							else
							{
								cstr += string.Format(m_vgrvmojv, dcu);
							}
							m_vgrtDSiz = grf.MeasureString(cstr, m_vgrfFont);
							// Stores the drawn width so the timer erases exactly this text.
							m_vgrrefp[icdart] = m_vgrtDSiz.Width;
							grf.DrawString(cstr, m_vgrfFont, brush, 20, fcuy);
						}
					}
				}
				// The cursor index relative to the view start picks the X position of the triangle
				// tip.
				licu = m_NgcFCuDP - vewgrf_long[0];
				m_vgrfCuP[0].X = m_vgrfPoi[licu].X;
				m_vgrfCuP[1].X = m_vgrfCuP[0].X + 8;
				m_vgrfCuP[2].X = m_vgrfCuP[0].X - 8;
				grf.FillPolygon(mbrush, m_vgrfCuP);
			}
			// The time-unit label sits at the right end of the strip on its own grey background.
			SizeF	csz = grf.MeasureString(RegistryCon.RegGetTimUni(m_vgrfTimB, 1), m_vgrfCurF);
			fiw = m_vgrfCliS.Width - 18 - csz.Width;
			grf.FillRectangle(gbrush, fiw, fccy, csz.Width, csz.Height);
			grf.DrawString(RegistryCon.RegGetTimUni(m_vgrfTimB, 1), m_vgrfCurF, brush, fiw, fccy);
		}
		/// <summary>
		/// Open Shorts
		/// </summary>
		private string VigrDoTDiOpSh(double dw, string sfr)
		{
			// Values above 10000 are shown as words: above 30000 as "Short", otherwise "Open". For
			// example, 20000 gives "Open" and 250.5 gives formatted digits.
			if (dw > 10000)
			{
				if (dw > 30000) return	"Short";
				return "Open";
			}
			else
			{
				return string.Format(sfr, dw);
			}
		}
		/// <summary>
		/// 表示データの上下限値
		/// </summary>
		private void VGraf_DrowSSub(int itvs, int danu)
		{
			// A GetTempVolt result of 1 uses the temperature range; any other result uses the
			// voltage range. Pixels per unit equal band height over range, so a band of 100 pixels
			// and a range of 0-200 gives 0.5.
			if (itvs == 1)
			{
				m_vgfamppS = m_NgcVdyfl * 2 / (m_vgrfamHi - m_vgrfamLo);
				m_vgfamLoS = m_vgrfamLo;
				m_vgfamHiS = m_vgrfamHi;
			}
			else
			{
				m_vgfamppS = m_NgcVdyfl * 2 / (m_vgrfavHi - m_vgrfavLo);
				m_vgfamLoS = m_vgrfavLo;
				m_vgfamHiS = m_vgrfavHi;
			}
			// Per-channel limits, when loaded, override the range; if several records match the
			// channel, the last one wins.
			if (m_vgrAmpfg == 1 && grf_arrayl0.Count > 4)
			{
				for (int iw = 0; iw < (grf_arrayl0.Count / 5); iw++)
				{
					int	iva;
					int	is1 = iw * 5;
					iva = (int)(double)grf_arrayl0[is1 + 1];
					if (danu == iva)
					{
						m_vgfamHiS = (float)(double)grf_arrayl0[is1 + 2];
						m_vgfamLoS = (float)(double)grf_arrayl0[is1 + 3];
						m_vgfamppS = m_NgcVdyfl * 2 / (m_vgfamHiS - m_vgfamLoS);
					}
				}
			}//blokuamp
			// In the shared layout every row spans the whole plot, so the scale is multiplied by
			// the row count: 4 rows of 100 pixels and range 200 give 2 pixels per unit.
			if ((vewgrf_int[1] & 0x0100) == 0)
			{
				m_vgfamppS *= m_NgcMaxch;
			}
		}
		/// <summary>
		/// データ更新
		/// </summary>
		private void VGraf_DrowS(Graphics grf)
		{                                                                         
			int iw = 0, iv, iv1, iv2, idaa = 0;
			// Level 2 rebuilds every table that the drawing and the timer depend on.
			if (m_vgrfinif == 2)
			{
				mainWind.Doc_IniOpSu(vewgrf_long[1]);
				// Copies parent values 101-113 into entries 31-43, which Doc_DisTiNu and the
				// timer's time-strip width read.
				for (iw = 0; iw < 13; iw++)
				{
					vewgrf_int[iw + 31] = mainWind.GetDoc_Dint(iw + 101);
				}
				// NGCSetCS must run first because the scales below use m_NgcVdyfl and m_NgcVCuUp.
				NGCSetCS(grf);					//各種パラメータの計算
				grf_arrayl1.Clear();
				grf_arrayl4.Clear();
				grf_arrayl11.Clear();
				// grf_initamp must precede the loop because VGraf_DrowSSub reads grf_arrayl0.
				grf_initamp();								//ブロックアンプ初期化
				for (iw = 0; iw < m_NgcMaxch; iw++)
				{
					// iv is the channel number shown in row iw and iv1 its unit kind; the colour
					// index comes from vewgrf_int[iv + 16], so channel 1 uses entry 17.
					iv = mainWind.DocSetIndIn(vewgrf_int[3], iw);
					iv1 = mainWind.GetTempVolt(iv - 1);
					// idaa counts the rows that are channel 9 or for which DocGetKobisI returns 1,
					// and becomes the column count of m_grfreadd.
					if (iv == 9 || mainWind.DocGetKobisI(iv) == 1)
					{
						idaa++;
					}
					VGraf_DrowSSub(iv1, iv);
					grf_arrayl1.Add(m_vgfamLoS);															//ブロックアンプ
					grf_arrayl1.Add(m_vgfamppS);
					grf_arrayl1.Add(m_vgfamHiS);
					grf_arrayl4.Add(iv1);																//単位
					grf_arrayl4.Add(iv);
					grf_arrayl4.Add(vewgrf_int[iv + 16]);												//なかみ
					// Baseline is the pixel Y of the low limit. In the shared layout it is the
					// plot bottom; in band mode it is the bottom of band iw, so with a band height
					// of 100 row 1 sits at 200. The low-limit term cancels in grfdaconv.
					if ((vewgrf_int[1] & 0x0100) == 0)
					{
						grf_arrayl11.Add((int)(m_NgcVCuUp + m_vgfamppS * m_vgfamLoS));
					}
					else
					{
						grf_arrayl11.Add((int)(m_NgcVdyfl * (2 * iw + 2) + m_vgfamppS * m_vgfamLoS));
					}
				}  //m_NgcMachの
				iw = 0;
				// Points are reallocated only when the sample count changes, and a reallocation
				// also forces a new m_grfreadd.
				if ((m_vgrfPoi.LongLength != m_vgrfPoPN))
				{
					m_vgrfPoi = new Point[m_vgrfPoPN];
					iw = 1;
				}
				for (long lw = 0; lw < m_vgrfPoPN; lw++)
				{
					// With a margin of 125 and 2.5 pixels per sample, sample 4 sits at X 135.
					m_vgrfPoi[lw].X = (int)(m_NgcVXSiz + lw * m_NgcVXDpP);
				}
				if (idaa > 0)
				{
					if (iw == 1 || idaa != m_NgcIMaxs)
					{
						m_grfreadd = new int[m_vgrfPoPN, idaa];
						m_NgcIMaxs = idaa;
					}

				}
			}  //初期化

            // Both ranges are cleared first so that GraphD skips lists that have nothing in view.
            m_grfMaTii[0] = -1;
			m_grfMaTii[2] = -1;
			iv = mainWind.DocMakSearM(vewgrf_long[0], 0);
			// Bits 4-7 of vewgrf_int[1] give the mark label mode; zero hides list-3 marks
			// entirely.
			if ((vewgrf_int[1] & 0xF0) != 0 && iv >= 0)
			{
				iv2 = mainWind.DocMakSearM(vewgrf_long[1] + vewgrf_long[0], iv);
				// Limits the upper mark index to one below the last entry. The list keeps a
				// leading 0 and a trailing end-of-data entry around the real marks; the
				// three inserts in ViewGraf_MouseDown build that form.
				if ( iv2 >= mainWind.GetDoc_ArrayC(3) - 1)
                {
                    iv2 = mainWind.GetDoc_ArrayC(3) - 2;
                }
                if (iv <= iv2)
                {
                    m_grfMaTii[0] = iv;
                    m_grfMaTii[1] = iv2;
                }
            }
			// List 1 is searched with DocTmiSearM and clamped the same way.
			if (mainWind.GetDoc_ArrayC(1) >= 3)
            {
                iv = mainWind.DocTmiSearM(vewgrf_long[0], 0);
                iv2 = mainWind.DocTmiSearM(vewgrf_long[1] + vewgrf_long[0], iv);
                if (iv2 >= mainWind.GetDoc_ArrayC(1) - 1)
                {
                    iv2 = mainWind.GetDoc_ArrayC(1) - 2;
                }
                if (iv <= iv2)
                {
                    m_grfMaTii[2] = iv;
                    m_grfMaTii[3] = iv2;
                }
            }
            // Cursor drawing is enabled only after a layout exists.
            m_vgrFcufg = 1;							//表示
		}
		/// <summary>
		/// グラフ線の描画
		/// </summary>
		private void GraphD(Graphics grf)
		{
			// Clears the canvas and draws the frame, labels and grid before the lines are drawn.
			GRGetScl(grf);
			int	iw = 0, iv;
			int	iv1 = 0;
			int	inum = 0;
			long	lw, lv = vewgrf_long[1] + vewgrf_long[0], licu;
			int	uix = mainWind.GetDocm_Hint(3);
			float	flget;
			long	lfg;
			int	iregrns;
			int	iloop;
			double dcun;
			// Data is read in chunks of at most 65536 values, so with 9 values per sample one
			// chunk holds 7281 samples.
			iregrns = 65536 / uix;

			iloop = 0;
			// tmpen starts black, and a channel with colour index 0 keeps this pen because the
			// colour loop only switches when the index changes.
			if (tmpen != null) tmpen.Dispose();
			tmpen = new Pen(Color.Black);
			if (m_NgcMaxch > 0)
			{
				// Near the end of the data, only the samples that exist are converted and drawn.
				lfg = m_vgrfPoPN;
				licu = vewgrf_long[1];
				if (lv > mainWind.GetDocm_Hlong(0))
				{
					licu = mainWind.GetDocm_Hlong(0) - vewgrf_long[0];
					lfg = licu;
				}
				// inum covers the whole view when it fits in one chunk.
				if (licu < iregrns)
				{
					inum = (int)(licu * uix);
				}
				if (lfg > 0)
				{
					mainWind.FReadd(1, 0, vewgrf_long[0] * uix, inum, 0);
					iv = 0;
					lw = 0;
					for (; lw < lfg; lw++)
					{
						// iv counts samples within the current chunk, and iv1 is that sample's
						// offset in the read buffer.
						iv1 = iv * uix;
						for (iw = 0; iw < m_NgcMaxch; iw++)
						{
							int	iw1, iw2, iw3;
							iw3 = iw * 3;
							iw1 = (int)grf_arrayl4[iw3];
							iw2 = (int)grf_arrayl4[iw3 + 1];
							dcun = mainWind.main_GetAvDat(iw2, iv1);
							// Temperature values above 10000 (shown elsewhere as Open or Short)
							// are plotted at 0.
							if (iw1 == 1)
							{
								dcun = dcun > 10000 ? 0 : dcun;
							}
							m_grfreadd[lw, iw] = grfdaconv(dcun, iw);
						}
						iv++;
						// At a chunk boundary the next read starts at the following sample and is
						// cut down to what remains of the view.
						if (iv >= iregrns)
						{
							if (lv - vewgrf_long[0] - lw < iregrns)
							{
								inum = (int)((lv - vewgrf_long[0] - lw) * uix);
							}
							mainWind.FReadd(1, 0, (vewgrf_long[0] + lw + 1) * uix, inum, 0);
							iv = 0;
						}
					}  //lw loop
					for (iw = 0; iw < m_NgcMaxch; iw++)
					{
						iv = (int)grf_arrayl4[iw * 3 + 2];
						if (iloop != iv)
						{
							iloop = iv;
							if (tmpen != null) tmpen.Dispose();
							tmpen = new Pen(RegistryCon.RegGetIntoCol(iloop));
						}
						lw = 0;
						for (; lw < lfg; lw++)
						{
							m_vgrfPoi[lw].Y = m_grfreadd[lw, iw];
						}
						// A full view is drawn as one polyline. A partial view draws segments only
						// up to lfg, because later points still hold old Y values.
						if (lfg == m_vgrfPoPN)
						{
							grf.DrawLines(tmpen, m_vgrfPoi);
						}
						else if (lfg > 1)
						{
							lw = 1;
							for (; lw < lfg; lw++)
							{
								grf.DrawLine(tmpen, m_vgrfPoi[lw - 1], m_vgrfPoi[lw]);
							}
						}
					}
				}  //display
			}
			// Mark labels sit one font height above the cursor strip.
			flget = (m_NgcVCuUp - m_vgrfFont.Height);
            if (m_grfMaTii[0] >= 0)
            {
                iw = m_grfMaTii[0];
                for (; iw <= m_grfMaTii[1]; iw++)
                {
                    licu = mainWind.GetDoc_AryLon13(iw, 3);
                    if (vewgrf_long[0] <= licu && lv > licu)
                    {
                        lw = licu - vewgrf_long[0];
                        iv = (vewgrf_int[1] & 0xF0) >> 4;
                        // List-3 marks in view get a red line; a red label is added when
                        // DocSetDisPoi built one.
                        if (DocSetDisPoi(licu, iv, iw) > 0)
                        {
                            grf.DrawLine(rpen, m_vgrfPoi[lw].X, 0, m_vgrfPoi[lw].X, m_NgcVCuUp);
                            if (vt1grf_stdc.Length > 0)
                            {
                                grf.DrawString(vt1grf_stdc.ToString(), m_vgrfFont, rbrush, m_vgrfPoi[lw].X, flget);
                            }
                        }
                    }
                }
            }
            if (m_grfMaTii[2] >= 0)
            {
                iw = m_grfMaTii[2];
                for (; iw <= m_grfMaTii[3]; iw++)
                {
                    // List-1 marks in view get a blue line with no label.
                    licu = mainWind.GetDoc_AryLon13(iw, 1);
                    if (vewgrf_long[0] <= licu && lv > licu)
                    {
                        lw = licu - vewgrf_long[0];
                        grf.DrawLine(bpen, m_vgrfPoi[lw].X, 0, m_vgrfPoi[lw].X, m_NgcVCuUp);
                    }
                }
            }
        }
        /// <summary>
        /// マークの文字列セット
        ///	isel:0=mark表示なし
        ///	bit 0=mark
        ///	bit 1=mt
        ///	bit 2=時間
        /// </summary>
        private int DocSetDisPoi(long ltem, int isel, int idid)
		{
			try
			{
				// Bit 0 of isel shows the mark even when it has no text; bit 1 adds the first line
				// of its text; bit 2 appends "T" and the time once a mark is shown. With isel 6
				// and text "Start\n12", the label is "Start" + "T" + time.
				vt1grf_stdc.Length = 0;
				int	is1 = isel & 1;
				if ((isel & 2) == 2)
				{
					int	iw;
					string	sfg = mainWind.GetDoc_AryStr24(idid, 4);
					iw = sfg.IndexOf('\n');
					if (iw >= 0)
					{
						sfg = sfg.Remove(iw, sfg.Length - iw);
					}
					// Non-empty text forces the mark to be shown even when bit 0 is clear.
					if (sfg.Length != 0)
					{
						vt1grf_stdc.Append(sfg);
						is1 = 1;
					}
				}
				if ((isel & 4) != 0 && is1 != 0)
				{
					if ( is1 !=0 )
					{
						vt1grf_stdc.Append("T");
					}
					if (m_vgrfTimB > 0)
					{
						mainWind.FReadd(1, 0, ltem * mainWind.GetDocm_Hint(3), 1, 0);
					}
					vt1grf_stdc.Append(mainWind.Doc_TimDob(ltem, mainWind.GetDocm_readdb(0), m_vgrfTimB));
				}
				// Returns 1 to draw, 0 to skip, and -1 after a reported exception.
				return is1;
			}
			catch (Exception er)
			{
				MessageBox.Show("Error2001: " + er.Message);
			}
			return -1;
		}
		/// <summary>
		/// 目盛線の表示
		/// </summary>
		private void GRGetSclSub(Graphics grf)
		{
			int	iw, iv;
			string	sw;
			float	ficu, fl1, fccy;
			// fyf places the low-limit label near the bottom of a band and fxs places the unit at
			// mid-band; iv counts the text lines that fit.
			float	fyf = m_NgcVdyfl * 2 - m_vgrDSize.Height - 4;
			float	fxs = m_NgcVdyfl - m_vgrDSize.Height / 2 - 2;
			float	fch = m_NgcVdyfl * 2 - 2;
			iv = (int)(fch / m_vgrDSize.Height);
			// One digit's width: the font measures ten digits, so this is a tenth of that.
			ficu = m_vgrDSize.Width / 10;
			RectangleF	rtct = new RectangleF(0, 0, m_NgcVXSiz, fch);
			// Fills the left margin in aqua, either over the full plot height or band by band.
			if ( ( vewgrf_int[1] & 0x100 ) == 0 )
            {
                rtct.Height = m_NgcVCuUp;
                grf.FillRectangle(abrush, rtct);
            }
            else
            {
                for (iw = 0; iw<m_NgcMaxch; iw++)
                {
                    rtct.Y = m_NgcVdyfl * iw * 2;
                    grf.FillRectangle(abrush, rtct);
                }
            }
            for (iw = 0; iw < m_NgcMaxch; iw++)
			{
				fccy = m_NgcVdyfl * iw * 2 + 2;
				if (iv > 0)		//chanel表示
				{
					int	iu, iii;
					iii = (int)grf_arrayl4[iw * 3 + 1];
					// Bit 1 shows channel names when at least two lines fit.
					if ((vewgrf_int[1] & 0x0002) == 2 && iv > 1)
					{
						if (iii == 9)
						{
							grf.DrawString("Average", m_vgrfFont, brush, 8 + ficu / 2, fccy);
						}
						else
						{
							grf.DrawString(iii.ToString() + "ch", m_vgrfFont, brush, 8 + ficu / 2, fccy);
						}
					}
					// Bits 0x100 and 0x4 together put the high limit, low limit and unit inside
					// each band, each added only if enough lines fit.
					if ((vewgrf_int[1] & 0x0104) == 0x104)
					{
						iu = (int)grf_arrayl4[iw*3];			//chan
						if ( iu == 1)
						{
							sw = string.Format(m_vgrvmojt, (float)grf_arrayl1[iw * 3 + 2]);
						}
						else
						{
							sw = string.Format(m_vgrvmojv, (float)grf_arrayl1[iw * 3 + 2]);
						}
						fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
						grf.DrawString(sw,
										m_vgrfFont,
										brush,
										fl1,
										fccy);
						if (iv > 1)
						{
							if (iu == 1)
							{
								sw = string.Format(m_vgrvmojt, (float)grf_arrayl1[iw * 3]);
							}
							else
							{
								sw = string.Format(m_vgrvmojv, (float)grf_arrayl1[iw * 3]);
							}
							fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
							grf.DrawString(sw,
								m_vgrfFont,
								brush,
								fl1,
								fccy + fyf);
						}
						if (iv > 2)
						{
							if (iu == 1)
							{
								sw = "℃";
								// "℃" counts as two digits wide because its UTF-16 byte count is
								// 2.
								fl1 = m_NgcVXSiz - ficu * Encoding.Unicode.GetByteCount(sw) - 5;
							}
							else
							{
								sw = "mV";
								fl1 = m_NgcVXSiz - ficu * sw.Length - 5;
							}
							grf.DrawString(sw,
								m_vgrfFont,
								brush,
								fl1,
								fccy + fxs);
						}
					}
				}
			}
			// In the shared layout, formats 2 and 5 label both the temperature and voltage scales;
			// other formats label one scale.
			if ((vewgrf_int[1] & 0x0104) == 0x0004)
			{
				if (m_vgrfKisu == 2 || m_vgrfKisu == 5)
				{
					sw = string.Format(m_vgrvmojt, m_vgrfamHi);
					fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, 2);

					sw = string.Format(m_vgrvmojv, m_vgrfavHi);
					fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
					fccy = m_vgrDSize.Height - 2;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);

					sw = "mV";
					fl1 = m_NgcVXSiz - ficu * sw.Length - 5;
					fccy += m_vgrDSize.Height;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);

					sw = string.Format(m_vgrvmojv, m_vgrfavLo);
					fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
					fccy = m_NgcVCuUp - m_vgrDSize.Height;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);

					sw = string.Format(m_vgrvmojt, m_vgrfamLo);
					fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
					fccy -= m_vgrDSize.Height;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);

					sw = "℃";
					fl1 = m_NgcVXSiz - ficu * Encoding.Unicode.GetByteCount(sw) - 5;
					fccy -= m_vgrDSize.Height;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);
					if (m_NgcVTDiv > 1)
					{
						for (iw = 1; iw < m_NgcVTDiv; iw++)
						{
							// Division labels count down from the top: high 100, low 0 and 5
							// divisions give 80 at the first line.
							fyf = ((m_vgrfamHi - m_vgrfamLo) * (m_NgcVTDiv - iw)) / m_NgcVTDiv + m_vgrfamLo;
							sw = string.Format(m_vgrvmojt, fyf);
							fccy = (m_NgcVCuUp * iw) / m_NgcVTDiv - m_vgrDSize.Height;
							fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
							grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);

							fyf = ((m_vgrfavHi - m_vgrfavLo) * (m_NgcVTDiv - iw)) / m_NgcVTDiv + m_vgrfavLo;
							sw = string.Format(m_vgrvmojv, fyf);
							fccy = (m_NgcVCuUp * iw) / m_NgcVTDiv;
							fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
							grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);
						}
					}
					return;
				}
				else
				{
					// Format 3 labels the voltage scale; all other formats label the temperature
					// scale.
					if (m_vgrfKisu == 3)
					{
						sw = string.Format(m_vgrvmojv, m_vgrfavHi);
					}
					else
					{
						sw = string.Format(m_vgrvmojt, m_vgrfamHi);
					}
					fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, 2);

					fccy = m_NgcVCuUp - m_vgrDSize.Height;
					if (m_vgrfKisu == 3)
					{
						sw = string.Format(m_vgrvmojv, m_vgrfavLo);
					}
					else
					{
						sw = string.Format(m_vgrvmojt, m_vgrfamLo);
					}
					fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);

					if (m_vgrfKisu == 3)
					{
						sw = "mV";
						fl1 = m_NgcVXSiz - ficu * sw.Length - 5;
					}
					else
					{
						sw = "℃";
						fl1 = m_NgcVXSiz - ficu * Encoding.Unicode.GetByteCount(sw) - 5;
					}
					fccy -= m_vgrDSize.Height * 1.1f;
					grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);
					if (m_NgcVTDiv > 1)
					{
						for (iw = 1; iw < m_NgcVTDiv; iw++)
						{
							if (m_vgrfKisu == 3)
							{
								fyf = ((m_vgrfavHi - m_vgrfavLo) * (m_NgcVTDiv - iw)) / m_NgcVTDiv + m_vgrfavLo;
								sw = string.Format(m_vgrvmojv, fyf);
							}
							else
							{
								fyf = ((m_vgrfamHi - m_vgrfamLo) * (m_NgcVTDiv - iw)) / m_NgcVTDiv + m_vgrfamLo;
								sw = string.Format(m_vgrvmojt, fyf);
							}
							fccy = (m_NgcVCuUp * iw) / m_NgcVTDiv - m_vgrDSize.Height / 2;
							fl1 = m_NgcVXSiz - ficu * sw.Length - 2;
							grf.DrawString(sw, m_vgrfFont, brush, fl1, fccy);
						}
					}
				}
			}
		}
		/// <summary>
		/// 目盛り線（どっちも）
		/// </summary>
		private void GRGetScl(Graphics grf)
		{
			// The canvas is not cleared while printing, since the page already holds the title.
			if (m_vgrfPrfg == 0)
			{
				grf.Clear(Color.White);
			}
			GRGetSclSub(grf);							//枠の表示
			// Bit 0 of vewgrf_int[1] turns on the dashed grid.
			if ((vewgrf_int[1] & 0x01) == 1)
			{
				int	iw;
				float	ficu,fxp;

				// The first time line is offset by the fraction of a division before the next grid
				// sample.
				fxp = m_NgcVStep * Gridstartg(0) + m_NgcVXSiz;
				for (iw = 0; iw < m_NgcVSDiv; iw++)		//時間軸
				{
					ficu = m_NgcVStep * iw + fxp;
					grf.DrawLine(dpen, ficu, 0, ficu, m_NgcVCuUp);
				}
				if ((vewgrf_int[1] & 0x0100) == 0x0100)		//ch
				{
					for (iw = 0; iw < m_NgcMaxch; iw++)		//	chanel表示
					{
						// Band mode draws a dashed midline in each band and short ticks at one
						// quarter and three quarters of it.
						ficu = (m_NgcVdyfl * (2 * iw + 1));
						grf.DrawLine(dpen, m_NgcVXSiz, ficu, m_vgrfCliS.Width - 17, ficu);
					}
					for (iw = 0; iw < m_NgcMaxch; iw++)		//	chanel表示
					{
						fxp = (m_NgcVdyfl * (1.5f + 2 * iw));
						grf.DrawLine(pen, m_NgcVXSiz - 2, fxp, m_NgcVXSiz + 2, fxp);
						fxp -= m_NgcVdyfl;
						grf.DrawLine(pen, m_NgcVXSiz - 2, fxp, m_NgcVXSiz + 2, fxp);
					}
				}
				else
				{
					// The shared layout draws horizontal dashed lines at each vertical division.
					for (iw = 1; iw < m_NgcVTDiv; iw++)		//	chanel表示
					{
						ficu = (m_NgcVCuUp * iw) / m_NgcVTDiv;
						grf.DrawLine(dpen, m_NgcVXSiz, ficu, m_vgrfCliS.Width - 17, ficu);
					}
				}
			}
		}
		/// <summary>
		/// 起点と幅
		/// </summary>
		private float Gridstartg(int ifg)
		{
			// The distance to the next grid line is in samples: with 20 per division and start 47,
			// it is 13. A start of 40 gives 20, not 0. ifg 0 returns the fraction, 0.65 for 13.
			long	lic = vewgrf_long[1] / m_NgcVSDiv;
			long	lzo = vewgrf_long[0];
			float	fret = lic - lzo % lic;
			if (ifg == 1)
			{
				return fret;
			}
			else
			{
				return fret / lic;
			}
		}
		/// <summary>
		/// 表示データの設定
		/// </summary>
		private void NGCSetCS(Graphics grf)
		{
			// The tiny floor keeps m_NgcVdyfl positive even when the window is too small for a
			// plot.
			m_NgcVdyfl = 0.00001f;
			m_NgcVCuUp = 0;

			if (m_vgrfCliS.Height > 16)
			{
				m_NgcVCuUp = m_vgrfCliS.Height - 16;
				m_NgiVCuUp = (int)m_NgcVCuUp;
				if (m_NgcMaxch > 0)
				{
					m_NgcVdyfl = m_NgcVCuUp / (m_NgcMaxch * 2);
				}
			}  //カーソル設定
			// The triangle's tip sits 1 pixel below the plot and its base 14 pixels lower.
			m_vgrfCuP[0].Y = m_NgcVCuUp + 1;
			m_vgrfCuP[1].Y = m_vgrfCuP[0].Y + 14;
			m_vgrfCuP[2].Y = m_vgrfCuP[1].Y;

			if (m_NgcVdyfl < 0.00001f)
			{
				m_NgcVdyfl = 0.00001f;
			}
			// Ten digits are measured so that a tenth of the width serves as a per-character width
			// throughout.
			m_vgrDSize = grf.MeasureString("1234567890", m_vgrfFont);			//サイズ計測
			m_vgrCuSiz = grf.MeasureString("1234567890", m_vgrfCurF);			//サイズ計測

			m_NgcVXSiz = 160;
			if ((vewgrf_int[1] & 0x0200) == 0)
			{
				m_NgcVXSiz = 125;
			}

			// Character count of the time label, used to decide how many time labels fit.
			m_vgrfTiNu = Doc_DisTiNu(m_vgrfTimB);

			// Plot width: the client area minus the margin and 17 pixels for the scroll bar.
			float	fcv = m_vgrfCliS.Width - m_NgcVXSiz - 17;
			// With 600 pixels, 70 pixels per ten digits and a 19-character label, 600 / 140 = 4
			// labels fit, so there are 3 divisions.
			int	iw = (int)(fcv / (m_vgrDSize.Width * (m_vgrfTiNu + 1) / 10));
			m_NgcVSDiv = 1;
			if (iw > 2)
			{
				m_NgcVSDiv = 2;
			}
			if (iw > 3)
			{
				m_NgcVSDiv = 3;
			}
			if (iw > 5)
			{
				m_NgcVSDiv = 5;
			}
			if (iw > 10)
			{
				m_NgcVSDiv = 10;
			}
			m_NgcVStep = fcv / m_NgcVSDiv;
			m_NgcVXDpP = fcv / vewgrf_long[1];
			// The number of vertical divisions depends on how many three-line text blocks fit in
			// the plot height.
			iw = (int)(m_NgcVCuUp / (m_vgrDSize.Height * 3));
			m_NgcVTDiv = 1;
			if (iw > 2)
			{
				m_NgcVTDiv = 2;
			}
			if (iw > 3)
			{
				m_NgcVTDiv = 3;
			}
			if (iw > 5)
			{
				m_NgcVTDiv = 5;
			}
			if (iw > 10)
			{
				m_NgcVTDiv = 10;
			}
			m_NgcVTStp = m_NgcVCuUp / m_NgcVTDiv;
			m_vgrfPoPN = vewgrf_long[1];
			fcv = m_NgcVXDpP * (m_NgcFCuDP - vewgrf_long[0]);
			// A cursor sample that falls left of the view start moves the cursor to the plot's
			// left edge.
			if (fcv < 0)
			{
				m_NgcFCouP = 0;
			}
			else
			{
				m_NgcFCouP = (m_NgcFCouP > m_vgrfCliS.Width - m_NgcVXSiz - 17 ? m_vgrfCliS.Width - m_NgcVXSiz - 17 : fcv);
			}
		}
		/// <summary>
		/// テキスト文字書式
		/// </summary>
		private int Doc_DisTiNu(int itse)
		{
			// Time formats 0-4 map to entries 31, 37, 39, 41 and 43; any other format assumes 19
			// characters.
			if (itse == 0) return vewgrf_int[31];
			if (itse == 1) return vewgrf_int[37];
			if (itse == 2) return vewgrf_int[39];
			if (itse == 3) return vewgrf_int[41];
			if (itse == 4) return vewgrf_int[43];
			return 19;
		}
		/// <summary>
		/// 表示位置の調整
		/// </summary>
		private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				int	iw = 0;
				// A small step is a tenth of the view, so 200 shown samples move 20 at a time.
				long	jw2 = vewgrf_long[1] / 10;

				// 左マウスでつまんだ時だけ反応する
				if (Control.MouseButtons == MouseButtons.Left)
				{
					if (e.Type == ScrollEventType.LargeIncrement ||
						 e.Type == ScrollEventType.SmallIncrement)
					{
						iw = 1;
						if (e.Type == ScrollEventType.SmallIncrement)
						{
							vewgrf_long[0] += jw2;
						}
						else
						{
							vewgrf_long[0] += vewgrf_long[1];
						}
					}
					if (e.Type == ScrollEventType.LargeDecrement ||
						 e.Type == ScrollEventType.SmallDecrement)
					{
						iw = 1;
						if (e.Type == ScrollEventType.SmallDecrement)
						{
							vewgrf_long[0] -= jw2;
						}
						else
						{
							vewgrf_long[0] -= vewgrf_long[1];
						}
					}
				}
				// Thumb positions scale to the total count, so a position of 475 with 10000
				// samples starts at 5000.
				if (e.Type == ScrollEventType.ThumbPosition)
				{
					iw = 1;
					vewgrf_long[0] = (long)(vewgrf_long[2] * e.NewValue / 950.0);
				}
				if (iw == 1)
				{
					// Keeps at least half a view of data visible: with 10000 samples and 200
					// shown, the start stops at 9900.
					if ((vewgrf_long[0] + vewgrf_long[1] / 2) > vewgrf_long[2])
					{
						vewgrf_long[0] = vewgrf_long[2] - vewgrf_long[1] / 2;
					}
					vewgrf_long[0] = vewgrf_long[0] < 0 ? 0 : vewgrf_long[0];
					m_vgrfinif = 1;
					VGraf_CalmxLi(grfxBm);
					Invalidate();
				}
				else
				{
					// Any event not handled above puts the thumb back where the current start
					// belongs.
					e.NewValue = DocSetScrVal(vewgrf_long[0], vewgrf_long[2]);
				}
			}
		}
		/// <summary>
		/// スライダーの値
		/// </summary>
		private int DocSetScrVal(long lscp, long lbmx)
		{
			if (lbmx > 0)
			{
				// The start maps to 0-999 of the bar: 5000 of 10000 gives 499. A non-positive
				// total gives 0.
				int	iwb = (int)(lscp * 999.0 / lbmx);
				iwb = iwb < 0 ? 0 : iwb;
				iwb = iwb > 999 ? 999 : iwb;
				return iwb;
			}
			return 0;
		}

		/// <summary>
		/// マウスホイール
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (mainWind.main_Getsffg(120) == 0)
			{
				// Both branches use one formula: a notch up (+120) moves back a fifth of the view
				// and a notch down moves forward. With 200 shown, that is 40 samples.
				if (e.Delta < 0)
				{
					vewgrf_long[0] -= (vewgrf_long[1] * e.Delta / 120) / 5;
				}
				if (e.Delta > 0)
				{
					vewgrf_long[0] -= (vewgrf_long[1] * e.Delta / 120) / 5;
				}
				if ((vewgrf_long[0] + vewgrf_long[1] / 2) > vewgrf_long[2])
				{
					vewgrf_long[0] = vewgrf_long[2] - vewgrf_long[1] / 2;
				}
				vewgrf_long[0] = vewgrf_long[0] < 0 ? 0 : vewgrf_long[0];
				m_vgrfinif = 1;
				VGraf_CalmxLi(grfxBm);
				Invalidate();
			}
		}
		/// <summary>
		/// mousdown
		/// </summary>
		private void ViewGraf_MouseDown(object sender, MouseEventArgs e)
		{
			// A click first activates this view so that the parent's menus and flags refer to it.
			if (mainWind.ActiveMdiChild != this)
			{
				Activate();
			}
			if (mainWind.main_Getsffg(120) == 0)
			{
				// Only left clicks inside the plot's horizontal range are handled.
				if (e.Button == MouseButtons.Left &&
					 e.X >= m_NgcVXSiz && e.X <= m_vgrfCliS.Width - 17 &&
					 e.Y > 0 && e.Y < m_vgrfCliS.Height)
				{					//左ボタンのクリック時処理
					long lw;
					// Click X is converted to the nearest sample: X 135 with a margin of 125 and
					// 2.5 pixels per sample gives start + 4.
					lw = (long)((e.X - m_NgcVXSiz) / m_NgcVXDpP + 0.5) + vewgrf_long[0];
					int	iok = 0;
					// Marks can be edited only while mark mode (value 2, toggled by ngrconmenI7)
					// is on.
					if (vewgrf_int[7] == 2)
					{
						//マーク設定
						int	iwm;
						CalMouPek cmp = new CalMouPek(mainWind, lw);
						if (cmp.ShowDialog() == DialogResult.OK)
						{
							// A negative value means the dialog made no usable selection; ithm is
							// the mark index that the dialog returns.
							iwm = (int)cmp.GetCalMpkDat(-1);
							if (iwm >= 0)
							{
								int	ithm = (int)cmp.GetCalMpkDat(2);
								string	swt;
								string	snnt, svat, vamt;
								snnt = cmp.GetcalmpkStr(0);
								svat = cmp.GetcalmpkStr(1);
								snnt = snnt.Trim('\n', '\r');
								vamt = mainWind.DocstTrimAll(svat, '\n', '\r', 'A');
								// The name and value are stored as two lines; DocSetDisPoi shows
								// only the first.
								swt = snnt + "\n" + vamt;
								// Bit 0 edits an existing mark: code 0 replaces its text and any
								// other code deletes it. With three entries or fewer, list 3 is
								// cleared completely instead of leaving only its boundary entries.
								if ((cmp.GetCalMpkDat(1) & 1) == 1)	//寸り
								{
									if (iwm == 0)
									{
										mainWind.SetDoc_AryStr24(ithm, 4, swt);
									}
									else
									{
										if (mainWind.GetDoc_ArrayC(3) <= 3)
										{
											mainWind.ClrDoc_AryLon13All( 3 );
										}
										else
										{
											mainWind.RemDoc_AryLon13(ithm, 3);
											mainWind.RemDoc_AryStr24(ithm, 4);
										}
									}
									iok = 1;
								}
								else
								{
									lw = cmp.GetCalMpkDat(0);
									// An empty list is built by inserting at 0 in reverse, giving
									// [0, new mark, last sample] with the text aligned.
									if (mainWind.GetDoc_ArrayC( 3 ) < 3)
									{
										mainWind.InsDoc_AryLon13(0, 3, mainWind.GetDocm_Hlong(0) - 1);
										mainWind.InsDoc_AryStr24(0, 4, "");
										mainWind.InsDoc_AryLon13(0, 3, lw);
										mainWind.InsDoc_AryStr24(0, 4, swt);
										mainWind.InsDoc_AryLon13(0, 3, 0);
										mainWind.InsDoc_AryStr24(0, 4, "");
										iok = 1;
									}
									// Otherwise the mark is inserted only strictly between two
									// neighbours, so a duplicate or out-of-range position changes
									// nothing.
									if (iok == 0 && mainWind.GetDoc_ArrayC(3) >= 3)
									{
										ithm = mainWind.DocMakSearM(lw, 0);		// 寸り過ぎてるか
										if (ithm > 0 && ithm < mainWind.GetDoc_ArrayC(3) &&
											mainWind.GetDoc_AryLon13(ithm - 1, 3) < lw &&
											mainWind.GetDoc_AryLon13(ithm, 3) > lw)
										{
											mainWind.InsDoc_AryLon13(ithm, 3, lw);
											mainWind.InsDoc_AryStr24(ithm, 4, swt);
											iok = 1;
										}
									}
								}
								if (iok == 1)
								{
									// Parent int 203 is set whenever the marks change.
									mainWind.SetDoc_Dint(203, 1);
								}
							}
						}
						cmp.Dispose();
					} 
					if (iok == 1)
					{
						m_vgrfinif = 2;
						VGraf_CalmxLi(grfxBm);
						mainWind.main_setEndSet(2, true,0);
						}	//マーク設定
				}
			}			//左ボタンのクリック時処理
		}
		/// <summary>
		/// mousmove
		/// </summary>
		private void ViewGraf_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				Graphics grfx = this.CreateGraphics();			//描く
				if (e.Button == MouseButtons.None)
				{
					// Moving with no button held makes the cursor follow the mouse; it is drawn
					// straight to the window, not to the bitmap.
					m_NgcFCouP = e.X - m_NgcVXSiz;
					if (m_vgrFcufg == 1)
					{
						FfCurDi(grfx);
					}
				}
				grfx.Dispose();
			}//off line 
		}
		/// <summary>
		/// サイズ変更
		/// </summary>
		private void ViewGraf_Resize(object sender, System.EventArgs e)
		{
			int	iml, iw;
			// Resizes during construction or closing are ignored.
			if (m_vgrfiflg == 2)
			{
				// iml is the previous state code and iw is the value kept in bits 8-11.
				iml = vewgrf_int[14] & 15;
				iw = (vewgrf_int[14] & 0xF00) >> 8;
				vewgrf_int[14] = 0;
				if (WindowState == FormWindowState.Maximized)
				{
					vewgrf_int[14] = 2;
				}
				if (WindowState == FormWindowState.Minimized)
				{
					vewgrf_int[14] = 1;
				}   //制御変数初期化
				if ((mainWind.main_Getsffg(120) == 0) || m_vgrfReal != 0)	//印刷中か
				{
					if (WindowState != FormWindowState.Minimized)
					{
						// Recomputes unless the previous code was 1 and the kept value equals the
						// current WindowState, and never while minimized.
						if (iml != 1 || (iml == 1 && (iw != (int)WindowState)))
						{
							m_vgrfinif = 2;
							VGraf_CalmxLi(grfxBm);
						}
					}
					Invalidate();
				}
				// The previous code is moved into bits 8-11 for the next comparison.
				vewgrf_int[14] += iml << 8;
			}
		}

		/// <summary>
		/// 表示状態の変更
		/// </summary>
		private void ViewGraf_VisibleChanged(object sender, System.EventArgs e)
		{
			// Once the view is open, normal-state geometry is recorded whenever visibility
			// changes.
			if (m_vgrfiflg == 2 && WindowState == FormWindowState.Normal)
			{
				vewgrf_int[10] = this.Top;
				vewgrf_int[11] = this.Left;
				vewgrf_int[12] = this.Width;
				vewgrf_int[13] = this.Height;
			}
			// On the first show, the saved geometry and state are applied, a full layout is built,
			// and the view moves to its open state.
			if (m_vgrfiflg == 1)
			{
				this.Top = vewgrf_int[10];
				this.Left = vewgrf_int[11];
				this.Width = vewgrf_int[12];
				this.Height = vewgrf_int[13];
				vewgrf_int[14] &= 3;
				if (vewgrf_int[14] == 1)
				{
					WindowState = FormWindowState.Minimized;
				}
				else if (vewgrf_int[14] == 2)
				{
					WindowState = FormWindowState.Maximized;
				}
				else
				{
					WindowState = FormWindowState.Normal;
				}
				m_vgrfinif = 2;
				VGraf_CalmxLi(grfxBm);
				Invalidate();
				m_vgrfiflg = 2;
			}
		}  //vis

		/// <summary>
		/// activit
		/// </summary>
		private void ViewGraf_Activated(object sender, System.EventArgs e)
		{
			// Tells the parent which view is active through flag 104; the toolbar check runs only
			// offline.
			mainWind.main_Setsffg( 104, m_vgrficun);
			if (m_vgrfReal == 0)
			{
				mainWind.toolBActivChek(1);
			}
		}
		/// <summary>
		/// マークジャンプ
		/// </summary>
		private void gramjpItem_Click(object sender, System.EventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				// A negative jump result leaves the view unchanged.
				long	lwm = mainWind.DocMaTiJamp(3);
				if (lwm >= 0)
				{
					vewgrf_long[0] = lwm;
					m_vgrfinif = 1;
					VGraf_CalmxLi(grfxBm);
					Invalidate();
				}
			}
		}
		/// <summary>
		/// 複数記録
		/// </summary>
		private void gramMRJItem_Click(object sender, System.EventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				long	lwm = mainWind.DocMaTiJamp(1);
				if (lwm >= 0)
				{
					vewgrf_long[0] = lwm;
					m_vgrfinif = 1;
					VGraf_CalmxLi(grfxBm);
					Invalidate();
				}
			}
		}
		/// <summary>
		/// 表示条件
		/// </summary>
		private void gradchItem_Click(object sender, System.EventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				ngrcondition(0);
			}
		}
		/// <summary>
		/// コンテキストメニューの表示切替
		/// </summary>
		private void contextMenuStrip1_Layout(object sender, LayoutEventArgs e)
		{
			// While flag 120 is set or capture runs, every item is hidden, leaving the menu empty.
			if (mainWind.main_Getsffg(120) != 0 || m_vgrfReal != 0)
			{
				ngrconmenI2.Visible = false;
				ngrconmenI3.Visible = false;
				ngrconmenI5.Visible = false;
				ngrconmenI7.Visible = false;
				toolStripSeparator1.Visible = false;
			}
			else
			{
				ngrconmenI2.Visible = true;
				ngrconmenI3.Visible = true;
				ngrconmenI5.Visible = true;
				ngrconmenI7.Visible = true;
				toolStripSeparator1.Visible = true;
			}
		}

		/// <summary>
		/// 表示条件設定
		/// 0:main
		/// 1:印刷
		/// </summary>
		private void ngrcondition(int ifg)
		{
			try
			{
				// The dialog receives ints 0-7 and 17-25 only; the geometry and margin entries
				// 8-16 are never changed by it.
				DisNGRSCon dgs = new DisNGRSCon(mainWind, 1, m_vgrfReal, m_vgrfitem, vewgrf_long[0]);
				int	iw;
				for (iw = 0; iw < 8; iw++)
				{
					dgs.SetdisngrInt(iw, vewgrf_int[iw]);
				}
				for (iw = 17; iw < 26; iw++)
				{
					dgs.SetdisngrInt(iw, vewgrf_int[iw]);
				}
				dgs.SetdisngrStr(0, vewgrf_stri[0]);
				// The current start is passed as a time string, read from its first sample.
				mainWind.FReadd(1, 0, vewgrf_long[0] * mainWind.GetDocm_Hint(3), 1, 0);
				dgs.SetdisngrStr(1, mainWind.Doc_TimDob(vewgrf_long[0],
					mainWind.GetDocm_readdb(0), m_vgrfTimB));
				dgs.SetdisngrStr(2, vewgrf_long[1].ToString());
				for (iw = 3; iw < 8; iw++)
				{
					dgs.SetdisngrStr(iw, vewgrf_stri[iw]);
				}
				dgs.DNGDispSet();
				if (dgs.ShowDialog() == DialogResult.OK)
				{
					// A result of 0 from GetdisngrDat(-1) accepts the new values, which
					// grf_initset then applies.
					if (dgs.GetdisngrDat(-1) == 0)
					{
						for (iw = 0; iw < 8; iw++)
						{
							vewgrf_int[iw] = dgs.GetdisngrDat(iw);
						}
						for (iw = 17; iw < 26; iw++)
						{
							vewgrf_int[iw] = dgs.GetdisngrDat(iw);
						}
						for (iw = 0; iw < 8; iw++)
						{
							vewgrf_stri[iw] = dgs.GetdisngrStr(iw);
						}
						grf_initset();
						m_vgrfinif = 2;
						// When called from Paint (ifg 1), the immediate redraw is skipped because
						// Paint redraws afterwards.
						if (ifg == 0)
						{
							VGraf_CalmxLi(grfxBm);
							Invalidate();
						}
					}
				}
				dgs.Dispose();
			}
			catch (Exception er)
			{
				MessageBox.Show("Error2003: " + er.Message);
			}
		}
		/// <summary>
		/// 表示条件の変更
		/// </summary>
		private void ngrconmenI2_Click(object sender, System.EventArgs e)
		{
			ngrcondition( 0 );
		}
		/// <summary>
		/// チャンネルごとの表示条件
		/// </summary>
		private void ngrconmenI5_Click(object sender, EventArgs e)
		{
			try
			{
				DispAmpSet das = new DispAmpSet(mainWind, 1, (m_vgrfitem));
				das.DispAmSetI();
				if (das.ShowDialog() == DialogResult.OK)
				{
					// Accepted per-channel settings take effect through a full recompute, which
					// reloads the limits.
					if (das.GetdisamsDat(-1) == 0)
					{
						m_vgrfinif = 2;
						VGraf_CalmxLi(grfxBm);
						Invalidate();
					}
				}
				das.Dispose();
			}
			catch (Exception er)
			{
				MessageBox.Show("Error2004: " + er.Message);
			}
		}
		/// <summary>
		/// フォントの設定
		/// </summary>
		private void ngrconmenI3_Click(object sender, System.EventArgs e)
		{
			fontDialog1.ScriptsOnly = true;
			fontDialog1.AllowVerticalFonts = false;
			fontDialog1.AllowScriptChange = false;
			fontDialog1.ShowEffects = false;
			fontDialog1.FixedPitchOnly = true;
			fontDialog1.Font = m_vgrfFont;
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				// The point size is stored times ten and rounded: 9.75 becomes 98.
				int	iw = (int)DocFloatAd(fontDialog1.Font.Size * 10);
				RegistryCon.SetRegData("DisNGL8S", "FontSize", iw);
				vewgrf_stri[0] = fontDialog1.Font.Name;
				RegistryCon.SetRegData("DisNGL8S", "FontName", vewgrf_stri[0]);
				vewgrf_int[5] = iw;
				grf_initfon();
				m_vgrfinif = 2;
				VGraf_CalmxLi(grfxBm);
				Invalidate();
			}
		}
		/// <summary>
		/// 四捨五入
		/// </summary>
		private double DocFloatAd(double fda)
		{
			// Rounds half away from zero before the caller truncates: 2.5 gives 3 and -2.5 gives
			// -3.
			if (fda >= 0)
			{
				fda += 0.5;
			}
			else
			{
				fda -= 0.5;
			}
			return fda;
		}
		/// <summary>
		/// マークの設定/削除
		/// </summary>
		private void ngrconmenI7_Click(object sender, System.EventArgs e)
		{
			// Toggles the mark mode between 0 and 2, the value that MouseDown checks.
			if (ngrconmenI7.Checked)
			{
				ngrconmenI7.Checked = false;
				vewgrf_int[7] = 0;
			}
			else
			{
				ngrconmenI7.Checked = true;
				vewgrf_int[7] = 2;
			}
		}
		/// <summary>
		/// 印刷
		/// </summary>
		private void menuFPrit_Click(object sender, System.EventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				printDocument1.DefaultPageSettings = pPrintSet;
				printDocument1.PrinterSettings = mainWind.maiprnset;
				printDialog1.Document = printDocument1;
				printDialog1.PrinterSettings = mainWind.maiprnset;
				DialogResult rb = printDialog1.ShowDialog();
				if (rb == DialogResult.OK)
				{
					printDocument1.DocumentName = this.Text;
					// The colour flag follows what the chosen printer reports.
					if (printDocument1.PrinterSettings.SupportsColor)
					{
						printDocument1.DefaultPageSettings.Color = true;
					}
					else
					{
						printDocument1.DefaultPageSettings.Color = false;
					}
					printDocument1.Print();
				}
				printDialog1.Dispose();
			}
		}
		/// <summary>
		/// ページ設定
		/// </summary>
		private void menuF1Prin_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (mainWind.main_Getsffg(120) == 0)
				{
					pageSetupDialog1.PageSettings = pPrintSet;
					pageSetupDialog1.PageSettings.Margins = grfmarg;
					pageSetupDialog1.PrinterSettings = mainWind.maiprnset;
					if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
					{
						// Dialog margins are converted into the tenths-of-a-millimetre units that
						// PrintPage expects.
						grfmarg = mainWind.DocMargToMiri(pageSetupDialog1.PageSettings.Margins);
						mainWind.maiprnset = pageSetupDialog1.PrinterSettings;
						pPrintSet = pageSetupDialog1.PageSettings;
					}
				}
			}
			catch (Exception er)
			{
				MessageBox.Show("Error2005: " + er.Message);
			}
		}
		/// <summary>
		/// 印刷プレビュー
		/// </summary>
		private void menuFPriPreI_Click(object sender, System.EventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				System.Windows.Forms.PrintPreviewDialog PPD = new PrintPreviewDialog();
				printDocument1.DefaultPageSettings = pPrintSet;
				printDocument1.PrinterSettings = mainWind.maiprnset;
				PPD.Document = printDocument1;
				PPD.ShowDialog();
				PPD.Dispose();
				// The preview drew with the printer's layout, so a full recompute is requested for
				// the window.
				m_vgrfinif = 2;
				Invalidate();
			}
		}
		/// <summary>
		/// 印刷本体
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics grfg = e.Graphics;
			Font	fnt = new System.Drawing.Font("ＭＳ ゴシック", 9.8f);

			grfg.DrawString(this.Text, fnt, brush, grfmarg.Left / 2.54f + 20, grfmarg.Top / 2.54f);
			// Moves the origin past the margins and the title line so that the graph draws at the
			// window's pixel layout.
			grfg.TranslateTransform(grfmarg.Left / 2.54f, grfmarg.Top / 2.54f + 18);

			// Rebuilds the layout on the printer Graphics, using the client size recorded in
			// m_vgrfCliS, then adds the cursor strip and a frame; one page is produced.
			m_vgrfinif = 2;
			VGraf_CalmxLi(grfg);
			FfCurDi(grfg);
			grfg.DrawRectangle(pen, 0, 0, m_vgrfCliS.Width - vScrollBar1.Width, m_vgrfCliS.Height);
			grfg.DrawLine(pen, 0, m_NgcVCuUp, m_vgrfCliS.Width - vScrollBar1.Width, m_NgcVCuUp);
			grfg.ResetTransform();
			fnt.Dispose();
		}

		/// <summary>
		/// 印刷始め
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Stops GRGetScl from clearing the page.
			m_vgrfPrfg = 1;
		}

		/// <summary>
		/// 印刷終わり
		/// </summary>
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Printing mode is ended only when no preview command is still pending.
			if (mainWind.main_Getsffg(116) == 0)				//印刷中か
			{
				m_vgrfPrfg = 0;
				Invalidate();
			}
		}

		/// <summary>
		/// リアルタイム
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			int	iw = 0;

			try
			{
				// Sampling pauses while parent flag 106 is set.
				if (mainWind.main_Getsffg(106) == 1)		//ダイアログ表示中か
				{
					return;
				}
				// After capture stops, m_vgrfRacu is nonzero, so the next tick still reaches the
				// finishing branch.
				if ((m_vgrfReal == 0 && m_vgrfRacu == 0) || m_vgrfiflg < 2)
				{
					return;
				}
				int	iu, iz;
				int	iv;
				int	ifl = 0;
				int	icol = 0;
				int	iw2;
				int	ik = mainWind.GetDocm_Hint(3);

				// If no new sample arrives for m_vgrfRaIn + 25 ticks, m_vgrreler is set; it ends
				// capture on the next failed read.
				m_vgrfRati++;
				if (m_vgrfRati >= (m_vgrfRaIn + 25))
				{
					m_vgrreler = 1;
				}
				// Finishing stops the timer, rewinds to sample 0 and sets this view's menu flag to
				// 2 so that Paint rebuilds the layout.
				if (m_vgrfRacu >= 1)	//測定終了
				{
					timer1.Enabled = false;
					mainWind.GetEndbutchk( 0 );
					vewgrf_long[0] = 0;					//先頭時刻
					mainWind.main_Setsffg(m_vgrficun, 2);	// メニュー・コントロール設定

					if (m_vgrfRacu == 2)		//overflow
					{
						MessageBox.Show("パソコンが追いつきません、計測周期を長くしてください。");
					}
					Invalidate();
				}
				else
				{
					// A negative result means no new sample. Capture ends on -10, when a sample is
					// late, or when the stop button is pressed; otherwise the tick just waits.
					iu = mainWind.RealkoDatasav();
					if (iu < 0)
					{
						if (iu == -10 || m_vgrreler == 1 || mainWind.GetStopBFlag() == 1)
						{
							if (mainWind.GetDocm_Hlong(0) - vewgrf_long[3] > 0)
							{
								iz = (int)(mainWind.GetDocm_Hlong(0) - vewgrf_long[3]) * ik;
								for (int i = 0; i < iz; i++)
								{
									mainWind.SetDocm_wridb(i, mainWind.GetDocm_readdb(i));
								}
								mainWind.FWritd(1, 0, 0, iz, vewgrf_long[3] * ik);
							}
							vewgrf_long[2] = mainWind.GetDocm_Hlong(0);
							mainWind.SetDocm_Hlong(1, 1);	//測定終了
							mainWind.RealSaveSub2( );

							m_vgrfRacu = 1;
							if (iu == -10)
							{
								m_vgrfRacu = 2;
							}
							m_vgrfReal = 0;
							// Printing is enabled again only if more than one sample was stored.
							if( mainWind.GetDocm_Hlong(0) > 1 )
							{
								menuF1Prin.Enabled = true;
								menuFPriPreI.Enabled = true;
								menuFPrit.Enabled = true;
								this.ControlBox = true;
							}
						}
						return;
					}
					string	sdiw;
					float	fiw, fccy =m_vgrfCliS.Height - 8 - m_vgrCuSiz.Height / 2;
					double	dar;
					// lyw is the new sample count, iw is the sample's position in the view, and
					// iw1 is its offset among unflushed values.
					long	lyw = mainWind.GetDocm_Hlong(0) + 1;
					iw = (int)(mainWind.GetDocm_Hlong(0) - vewgrf_long[0]);
					int	iw1 = (int)(mainWind.GetDocm_Hlong(0) - vewgrf_long[3]) * ik;
					// A zero low nibble marks the first sample, so storage restarts at 0 and the
					// nibble is bumped (0x100 becomes 0x101).
					if ((m_vgrfReal & 0x0000000F) == 0)
					{
						iw = 0;
						lyw = 1;
						iw1 = 0;
						m_vgrfReal++;
					}  //ファイルの作り直し
					// The text row has 8 channel columns, or 2 in format 10, matching the header.
					iw2 = 9;
					if (m_vgrfKisu == 10)
					{
						iw2 = 3;
					}
					// Each sample stores its timestamp first, then ik - 1 channel values.
					mainWind.SetDocm_readdb(iw1, m_vgrfReTc);
					for (iv = 0; iv < (ik - 1); iv++)
					{
						dar = mainWind.GetDoc_DaSodu(iv);
						mainWind.SetDocm_readdb(iw1 + iv + 1, dar);
						mainWind.doc_ofmxmi1ds(iv + 1, dar);
					}
					sdiw = "Point: " + (lyw - 1);

					mainWind.SetStopBLabe(sdiw);

					if (m_Ngcmchk1 == 2)
					{
						FileStream fs = new System.IO.FileStream(m_vgrtxfiln, System.IO.FileMode.Open,
							System.IO.FileAccess.Write);
						StreamWriter sw = new System.IO.StreamWriter(fs);
						// Seeks to the end so each row is appended after earlier ones.
						fs.Seek(0, System.IO.SeekOrigin.End); //追加書込みのためデータの最後にカーソル移動
						sdiw = "";
						for (iv = 1; iv < iw2; iv++)
						{
							dar = mainWind.GetDocm_readdb(iw1 + iv);
							if (mainWind.GetTempVolt(iv - 1) == 1)
							{
								sdiw += mainWind.mainDoTDiOpSh(dar, m_vgrtsfrt);
							}
							else
							{
								sdiw += string.Format(m_vgrtsfrv, dar);
							}
							if (iv < (iw2 - 1))
							{
								sdiw += mainWind.GetCsvTabS( m_Ngcditse );
							}
						}
						sdiw += "\r\n";
						sw.Write(mainWind.DocDaTimeSt(m_Ngcditse,m_Ngcditfu,iw1,lyw - 1, (lyw - 1)) + sdiw);
						sw.Close();
						fs.Close();
					}

					mainWind.SetDocm_Hlong(0, lyw);
					// The timestamp step is the sample rate rounded down to a multiple of 100: a
					// rate of 1050 steps by 1000.
					m_vgrfReTc += m_vgrfRaIn * 100;
					m_vgrfRati = 0;
					// When the view is full, everything is flushed and the view scrolls forward by
					// vewgrf_int[4]% of its width; 200 points at 50% moves it 100.
					if (lyw - vewgrf_long[0] >= m_vgrfPoPN)
					{
						iz = (int)(lyw - vewgrf_long[3]) * ik;
						for (int i = 0; i < iz; i++)
						{
							mainWind.SetDocm_wridb(i, mainWind.GetDocm_readdb(i));
						}
						mainWind.FWritd(1, 0, 0, iz, vewgrf_long[3] * ik);
						mainWind.FWritd(0, 0, 0, 0, 0);

						vewgrf_long[3] = lyw;					//開始位置
						vewgrf_long[0] += m_vgrfPoPN * vewgrf_int[4] / 100;
						iw = (int)(mainWind.GetDocm_Hlong(0) - vewgrf_long[0]);
						// A full redraw is skipped while the parent window is minimized.
						if ( mainWind.GetDoc_WinMin( ) == 0 )
						{
							m_vgrfinif = 2;
						}
						ifl = 1;
					}

					// Otherwise only the new segment and values are drawn directly on the window.
					if (m_vgrfinif == 2)
					{
						VGraf_CalmxLi(grfxBm);
						Invalidate();
					}
					else
					{
						Graphics	grf = this.CreateGraphics();
						// Each old value is erased by an aqua box as wide as the last text written
						// for that channel.
						fiw = m_NgcVXSiz - 20 - m_vgrDSize.Width / 3;
						RectangleF	rtwr = new RectangleF(20, 0, fiw, m_vgrDSize.Height);
						// The text-line count and position shifts match those used in FfCurDi.
						iz = (int)((m_NgcVdyfl * 2 - 2) / m_vgrDSize.Height);
						icol = 0;
						if (tmpen != null) tmpen.Dispose();
						tmpen = new Pen(RegistryCon.RegGetIntoCol(icol));				//戻す
						for (iv = 0; iv < m_NgcMaxch; iv++)
						{
							int	iv1, iv2;
							float	flo;
							iv1 = iv * 3;
							iv2 = (int)grf_arrayl4[iv1 + 1];
							dar = mainWind.main_GetAvDat(iv2, iw1);
							flo = m_NgcVdyfl * iv * 2 + 2;
							rtwr.Width = m_vgrrefp[iv];
							if (iz > 1)
							{
								flo += m_vgrDSize.Height;
							}
							if (iz > 2)
							{
								flo += m_vgrDSize.Height / 2;
							}
							rtwr.Y = flo;
							grf.FillRectangle(abrush, rtwr);
							sdiw = "";
							if (iz <= 1)
							{
								if (iv2 == 9)
								{
									sdiw = "A:";
								}
								else
								{
									sdiw = iv2.ToString() + ":";
								}
							}
							if ((int)grf_arrayl4[iv1] == 1)
							{
								sdiw += VigrDoTDiOpSh(dar, m_vgrvmojt);
								// A temperature sentinel is plotted as 0 after its text has been
								// written.
								dar = dar > 10000 ? 0 : dar;
							}
							else
							{
								sdiw += string.Format(m_vgrvmojv, dar);
							}
							m_vgrtDSiz = grf.MeasureString(sdiw, m_vgrfFont);
							m_vgrrefp[iv] = m_vgrtDSiz.Width;
							grf.DrawString(sdiw, m_vgrfFont, brush, 20, flo);
                            // Stores the pixel Y at the view position, and the previous point's Y
                            // is restored so that one segment joins them.
                            m_grfreadd[iw, iv] = grfdaconv(dar, iv);
							iv2 = (int)grf_arrayl4[iv1 + 2];
							if (icol != iv2)
							{
								icol = iv2;
								if (tmpen != null) tmpen.Dispose();
								tmpen = new Pen(RegistryCon.RegGetIntoCol(icol));
							}
							m_vgrfPoi[iw].Y = m_grfreadd[iw, iv];
							if (iw > 0)
							{
								m_vgrfPoi[iw - 1].Y = m_grfreadd[(iw - 1), iv];
								grf.DrawLine(tmpen, m_vgrfPoi[iw - 1], m_vgrfPoi[iw]);
							}

						}
						// The time area is cleared to the width of the time label (vewgrf_int[31]
						// + 1 characters) before the new sample number is drawn.
						fiw = m_vgrCuSiz.Width / 10.0f * (vewgrf_int[31] + 1);
						grf.FillRectangle(gbrush, 8, m_NgcVCuUp, fiw, m_vgrfCliS.Height - m_NgcVCuUp);
						grf.DrawString(mainWind.Doc_TimDob(lyw - 1, 0, 0), m_vgrfCurF, brush, (m_vgrCuSiz.Width / 20 + 8), fccy);

                        grf.Dispose();
						// Without a full redraw this tick, the new sample is flushed now and the
						// unflushed start moves past it.
						if (ifl == 0)				//描き終わり
						{
							iz = (int)(lyw - vewgrf_long[3]) * ik;
							for (int i = 0; i < iz; i++)
							{
								mainWind.SetDocm_wridb(i, mainWind.GetDocm_readdb(i));
							}
							mainWind.FWritd(1, 0, 0, iz, vewgrf_long[3] * ik);
							vewgrf_long[3] = lyw;					//開始位置
						}
						// FWritd(0, ...) is also issued once every 20 samples.
						if ((lyw % 20) == 19)
						{
							mainWind.FWritd(0, 0, 0, 0, 0);
						}
					}				//差分表示
				}
			}
			catch (Exception er)
			{
				// Any failure stops capture updates entirely.
				timer1.Enabled = false;
				MessageBox.Show("Error2002:RealTime: " + er.Message);
			}
		}
		/// <summary>
		/// 表示データの作成
		/// リアルタイム
		/// </summary>
		private int grfdaconv(double daa, int dich)
		{
			// Y = baseline - value * scale, clamped to the plot: baseline 400 and scale 2 give 300
			// for 50 and 0 for 250.
			int	iag = (int)grf_arrayl11[dich] - (int)(daa * (float)grf_arrayl1[dich * 3 + 1]);
			iag = (iag < 0 ? 0 : iag);
			iag = (iag > m_NgiVCuUp ? m_NgiVCuUp : iag);
			return iag;
		}
	}
}
