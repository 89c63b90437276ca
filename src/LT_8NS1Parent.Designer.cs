namespace LT_8NS1
{
    partial class LT_8NS1Parent
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.filOpenMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.filSaveMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.filSepar2MemuI = new System.Windows.Forms.ToolStripSeparator();
            this.filRefile1MenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.filRefile2MenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.filRefile3MenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.filRefile4MenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.filGrafrecMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.filExitMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.dispMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disToolUpMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.disToolLeMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.winOverMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.winHorizMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.winVertiMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.graphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graMarkJMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.graMuJReJMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.graNumerMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.graGraphMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.graAvergMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.graMeasuCMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.graRealTCMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.graMDataCMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.graTitlePMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.graCondSMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.ltcontrolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ltcDataSaveMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.ltcMeasConSMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.ltcRealTimeMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.ltctemproofMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ltcTextSaveMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.ltcRealCSkipMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.dataproMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dapTextConvMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hlpVersionMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.manufactMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.manufMenuVAD0 = new System.Windows.Forms.ToolStripMenuItem();
            this.manufMenuSer = new System.Windows.Forms.ToolStripMenuItem();
            this.manufMenuSingD = new System.Windows.Forms.ToolStripMenuItem();
            this.manufMenuSenRT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolB1OpenBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolB1PrintBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolB1MarkJBut = new System.Windows.Forms.ToolStripButton();
            this.toolB1StartJBut = new System.Windows.Forms.ToolStripButton();
            this.toolB1NumeBut = new System.Windows.Forms.ToolStripButton();
            this.toolB1GraphBut = new System.Windows.Forms.ToolStripButton();
            this.toolB1DisConBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolB1DataSavBut = new System.Windows.Forms.ToolStripButton();
            this.toolB1CondSetBut = new System.Windows.Forms.ToolStripButton();
            this.toolB1RealMBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolB1TextCBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolB1Label1 = new System.Windows.Forms.ToolStripLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.dispMenuItem,
            this.windowMenuItem,
            this.graphMenuItem,
            this.ltcontrolMenuItem,
            this.dataproMenuItem,
            this.helpMenuItem,
            this.manufactMenuI});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(876, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filOpenMenuI,
            this.filSaveMenuI,
            this.filSepar2MemuI,
            this.filRefile1MenuI,
            this.filRefile2MenuI,
            this.filRefile3MenuI,
            this.filRefile4MenuI,
            this.toolStripSeparator2,
            this.filGrafrecMenuI,
            this.filExitMenuI});
            this.fileMenuItem.MergeIndex = 0;
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(70, 20);
            this.fileMenuItem.Text = "ファイル(&F)";
            // 
            // filOpenMenuI
            // 
            this.filOpenMenuI.MergeIndex = 1;
            this.filOpenMenuI.Name = "filOpenMenuI";
            this.filOpenMenuI.Size = new System.Drawing.Size(192, 22);
            this.filOpenMenuI.Text = "開く(&O)...";
            this.filOpenMenuI.Click += new System.EventHandler(this.filOpenMenuI_Click);
            // 
            // filSaveMenuI
            // 
            this.filSaveMenuI.MergeIndex = 2;
            this.filSaveMenuI.Name = "filSaveMenuI";
            this.filSaveMenuI.Size = new System.Drawing.Size(192, 22);
            this.filSaveMenuI.Text = "名前を付けて保存(&A)...";
            this.filSaveMenuI.Click += new System.EventHandler(this.filSaveMenuI_Click);
            // 
            // filSepar2MemuI
            // 
            this.filSepar2MemuI.MergeIndex = 3;
            this.filSepar2MemuI.Name = "filSepar2MemuI";
            this.filSepar2MemuI.Size = new System.Drawing.Size(189, 6);
            // 
            // filRefile1MenuI
            // 
            this.filRefile1MenuI.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.filRefile1MenuI.MergeIndex = 10;
            this.filRefile1MenuI.Name = "filRefile1MenuI";
            this.filRefile1MenuI.Size = new System.Drawing.Size(192, 22);
            this.filRefile1MenuI.Text = "&1";
            this.filRefile1MenuI.Visible = false;
            this.filRefile1MenuI.Click += new System.EventHandler(this.filRefile1MenuI_Click);
            // 
            // filRefile2MenuI
            // 
            this.filRefile2MenuI.MergeIndex = 11;
            this.filRefile2MenuI.Name = "filRefile2MenuI";
            this.filRefile2MenuI.Size = new System.Drawing.Size(192, 22);
            this.filRefile2MenuI.Text = "&2";
            this.filRefile2MenuI.Visible = false;
            this.filRefile2MenuI.Click += new System.EventHandler(this.filRefile2MenuI_Click);
            // 
            // filRefile3MenuI
            // 
            this.filRefile3MenuI.MergeIndex = 12;
            this.filRefile3MenuI.Name = "filRefile3MenuI";
            this.filRefile3MenuI.Size = new System.Drawing.Size(192, 22);
            this.filRefile3MenuI.Text = "&3";
            this.filRefile3MenuI.Visible = false;
            this.filRefile3MenuI.Click += new System.EventHandler(this.filRefile3MenuI_Click);
            // 
            // filRefile4MenuI
            // 
            this.filRefile4MenuI.MergeIndex = 13;
            this.filRefile4MenuI.Name = "filRefile4MenuI";
            this.filRefile4MenuI.Size = new System.Drawing.Size(192, 22);
            this.filRefile4MenuI.Text = "&4";
            this.filRefile4MenuI.Visible = false;
            this.filRefile4MenuI.Click += new System.EventHandler(this.filRefile4MenuI_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.MergeIndex = 14;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
            // 
            // filGrafrecMenuI
            // 
            this.filGrafrecMenuI.MergeIndex = 15;
            this.filGrafrecMenuI.Name = "filGrafrecMenuI";
            this.filGrafrecMenuI.Size = new System.Drawing.Size(192, 22);
            this.filGrafrecMenuI.Text = "画面の自動再構成";
            this.filGrafrecMenuI.Click += new System.EventHandler(this.filGrafrecMenuI_Click);
            // 
            // filExitMenuI
            // 
            this.filExitMenuI.MergeIndex = 16;
            this.filExitMenuI.Name = "filExitMenuI";
            this.filExitMenuI.Size = new System.Drawing.Size(192, 22);
            this.filExitMenuI.Text = "終了(&X)";
            this.filExitMenuI.Click += new System.EventHandler(this.filExitMenuI_Click);
            // 
            // dispMenuItem
            // 
            this.dispMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disToolUpMenuI,
            this.disToolLeMenuI});
            this.dispMenuItem.MergeIndex = 1;
            this.dispMenuItem.Name = "dispMenuItem";
            this.dispMenuItem.Size = new System.Drawing.Size(61, 20);
            this.dispMenuItem.Text = "表示(&V)";
            // 
            // disToolUpMenuI
            // 
            this.disToolUpMenuI.MergeIndex = 1;
            this.disToolUpMenuI.Name = "disToolUpMenuI";
            this.disToolUpMenuI.Size = new System.Drawing.Size(195, 22);
            this.disToolUpMenuI.Text = "ツールバーを上に表示(&T)";
            this.disToolUpMenuI.Click += new System.EventHandler(this.disToolUpMenuI_Click);
            // 
            // disToolLeMenuI
            // 
            this.disToolLeMenuI.MergeIndex = 2;
            this.disToolLeMenuI.Name = "disToolLeMenuI";
            this.disToolLeMenuI.Size = new System.Drawing.Size(195, 22);
            this.disToolLeMenuI.Text = "ツールバーを左に表示(&L)";
            this.disToolLeMenuI.Click += new System.EventHandler(this.disToolLeMenuI_Click);
            // 
            // windowMenuItem
            // 
            this.windowMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.winOverMenuI,
            this.winHorizMenuI,
            this.winVertiMenuI});
            this.windowMenuItem.MergeIndex = 2;
            this.windowMenuItem.Name = "windowMenuItem";
            this.windowMenuItem.Size = new System.Drawing.Size(83, 20);
            this.windowMenuItem.Text = "ウィンドウ(&W)";
            // 
            // winOverMenuI
            // 
            this.winOverMenuI.MergeIndex = 1;
            this.winOverMenuI.Name = "winOverMenuI";
            this.winOverMenuI.Size = new System.Drawing.Size(181, 22);
            this.winOverMenuI.Text = "重ねて表示(&C)";
            this.winOverMenuI.Click += new System.EventHandler(this.winOverMenuI_Click);
            // 
            // winHorizMenuI
            // 
            this.winHorizMenuI.MergeIndex = 2;
            this.winHorizMenuI.Name = "winHorizMenuI";
            this.winHorizMenuI.Size = new System.Drawing.Size(181, 22);
            this.winHorizMenuI.Text = "上下に並べて表示(&H)";
            this.winHorizMenuI.Click += new System.EventHandler(this.winHorizMenuI_Click);
            // 
            // winVertiMenuI
            // 
            this.winVertiMenuI.MergeIndex = 3;
            this.winVertiMenuI.Name = "winVertiMenuI";
            this.winVertiMenuI.Size = new System.Drawing.Size(181, 22);
            this.winVertiMenuI.Text = "左右に並べて表示(&V)";
            this.winVertiMenuI.Click += new System.EventHandler(this.winVertiMenuI_Click);
            // 
            // graphMenuItem
            // 
            this.graphMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graMarkJMenuI,
            this.graMuJReJMenuI,
            this.toolStripSeparator3,
            this.graNumerMenuI,
            this.graGraphMenuI,
            this.toolStripSeparator4,
            this.graAvergMenuI,
            this.graMeasuCMenuI,
            this.graRealTCMenuI,
            this.graMDataCMenuI,
            this.toolStripSeparator5,
            this.graTitlePMenuI,
            this.graCondSMenuI});
            this.graphMenuItem.MergeIndex = 3;
            this.graphMenuItem.Name = "graphMenuItem";
            this.graphMenuItem.Size = new System.Drawing.Size(124, 20);
            this.graphMenuItem.Text = "数値／グラグ表示(&D)";
            // 
            // graMarkJMenuI
            // 
            this.graMarkJMenuI.MergeIndex = 1;
            this.graMarkJMenuI.Name = "graMarkJMenuI";
            this.graMarkJMenuI.Size = new System.Drawing.Size(204, 22);
            this.graMarkJMenuI.Text = "マークジャンプ(&M)...";
            this.graMarkJMenuI.Click += new System.EventHandler(this.graMarkJMenuI_Click);
            // 
            // graMuJReJMenuI
            // 
            this.graMuJReJMenuI.MergeIndex = 2;
            this.graMuJReJMenuI.Name = "graMuJReJMenuI";
            this.graMuJReJMenuI.Size = new System.Drawing.Size(204, 22);
            this.graMuJReJMenuI.Text = "複数記録へジャンプ(&T)...";
            this.graMuJReJMenuI.Click += new System.EventHandler(this.graMuJReJMenuI_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.MergeIndex = 3;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(201, 6);
            // 
            // graNumerMenuI
            // 
            this.graNumerMenuI.MergeIndex = 4;
            this.graNumerMenuI.Name = "graNumerMenuI";
            this.graNumerMenuI.Size = new System.Drawing.Size(204, 22);
            this.graNumerMenuI.Text = "数値表示(&N)...";
            this.graNumerMenuI.Click += new System.EventHandler(this.graNumerMenuI_Click);
            // 
            // graGraphMenuI
            // 
            this.graGraphMenuI.MergeIndex = 5;
            this.graGraphMenuI.Name = "graGraphMenuI";
            this.graGraphMenuI.Size = new System.Drawing.Size(204, 22);
            this.graGraphMenuI.Text = "グラフ表示(&G)...";
            this.graGraphMenuI.Click += new System.EventHandler(this.graGraphMenuI_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.MergeIndex = 6;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(201, 6);
            // 
            // graAvergMenuI
            // 
            this.graAvergMenuI.MergeIndex = 7;
            this.graAvergMenuI.Name = "graAvergMenuI";
            this.graAvergMenuI.Size = new System.Drawing.Size(204, 22);
            this.graAvergMenuI.Text = "平均温度の係数(&A)...";
            this.graAvergMenuI.Click += new System.EventHandler(this.graAvergMenuI_Click);
            // 
            // graMeasuCMenuI
            // 
            this.graMeasuCMenuI.MergeIndex = 8;
            this.graMeasuCMenuI.Name = "graMeasuCMenuI";
            this.graMeasuCMenuI.Size = new System.Drawing.Size(204, 22);
            this.graMeasuCMenuI.Text = "計測した条件の表示(&C)";
            this.graMeasuCMenuI.Click += new System.EventHandler(this.graMeasuCMenuI_Click);
            // 
            // graRealTCMenuI
            // 
            this.graRealTCMenuI.MergeIndex = 9;
            this.graRealTCMenuI.Name = "graRealTCMenuI";
            this.graRealTCMenuI.Size = new System.Drawing.Size(204, 22);
            this.graRealTCMenuI.Text = "リアルタイムの条件表示(&D)";
            this.graRealTCMenuI.Click += new System.EventHandler(this.graRealTCMenuI_Click);
            // 
            // graMDataCMenuI
            // 
            this.graMDataCMenuI.MergeIndex = 10;
            this.graMDataCMenuI.Name = "graMDataCMenuI";
            this.graMDataCMenuI.Size = new System.Drawing.Size(204, 22);
            this.graMDataCMenuI.Text = "計測データの概要(&O)";
            this.graMDataCMenuI.Click += new System.EventHandler(this.graMDataCMenuI_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.MergeIndex = 11;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(201, 6);
            // 
            // graTitlePMenuI
            // 
            this.graTitlePMenuI.MergeIndex = 12;
            this.graTitlePMenuI.Name = "graTitlePMenuI";
            this.graTitlePMenuI.Size = new System.Drawing.Size(204, 22);
            this.graTitlePMenuI.Text = "タイトルにパス名を含める";
            this.graTitlePMenuI.Click += new System.EventHandler(this.graTitlePMenuI_Click);
            // 
            // graCondSMenuI
            // 
            this.graCondSMenuI.MergeIndex = 13;
            this.graCondSMenuI.Name = "graCondSMenuI";
            this.graCondSMenuI.Size = new System.Drawing.Size(204, 22);
            this.graCondSMenuI.Text = "表示条件の変更(&H)...";
            this.graCondSMenuI.Click += new System.EventHandler(this.graCondSMenuI_Click);
            // 
            // ltcontrolMenuItem
            // 
            this.ltcontrolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ltcDataSaveMenuI,
            this.ltcMeasConSMenuI,
            this.ltcRealTimeMenuI,
            this.ltctemproofMenuI,
            this.toolStripSeparator1,
            this.ltcTextSaveMenuI,
            this.ltcRealCSkipMenuI});
            this.ltcontrolMenuItem.MergeIndex = 4;
            this.ltcontrolMenuItem.Name = "ltcontrolMenuItem";
            this.ltcontrolMenuItem.Size = new System.Drawing.Size(95, 20);
            this.ltcontrolMenuItem.Text = "ＬＴの制御(&C)";
            // 
            // ltcDataSaveMenuI
            // 
            this.ltcDataSaveMenuI.MergeIndex = 1;
            this.ltcDataSaveMenuI.Name = "ltcDataSaveMenuI";
            this.ltcDataSaveMenuI.Size = new System.Drawing.Size(225, 22);
            this.ltcDataSaveMenuI.Text = "計測データの読み込み(&N)...";
            this.ltcDataSaveMenuI.Click += new System.EventHandler(this.ltcDataSaveMenuI_Click);
            // 
            // ltcMeasConSMenuI
            // 
            this.ltcMeasConSMenuI.MergeIndex = 2;
            this.ltcMeasConSMenuI.Name = "ltcMeasConSMenuI";
            this.ltcMeasConSMenuI.Size = new System.Drawing.Size(225, 22);
            this.ltcMeasConSMenuI.Text = "計測条件設定(&S)...";
            this.ltcMeasConSMenuI.Click += new System.EventHandler(this.ltcMeasConSMenuI_Click);
            // 
            // ltcRealTimeMenuI
            // 
            this.ltcRealTimeMenuI.MergeIndex = 3;
            this.ltcRealTimeMenuI.Name = "ltcRealTimeMenuI";
            this.ltcRealTimeMenuI.Size = new System.Drawing.Size(225, 22);
            this.ltcRealTimeMenuI.Text = "リアルタイムモニター(&M)...";
            this.ltcRealTimeMenuI.Click += new System.EventHandler(this.ltcRealTimeMenuI_Click);
            // 
            // ltctemproofMenuI
            // 
            this.ltctemproofMenuI.Name = "ltctemproofMenuI";
            this.ltctemproofMenuI.Size = new System.Drawing.Size(225, 22);
            this.ltctemproofMenuI.Text = "温度センサーの自己校正(&R)...";
            this.ltctemproofMenuI.Click += new System.EventHandler(this.ltctemproofMenuI_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // ltcTextSaveMenuI
            // 
            this.ltcTextSaveMenuI.Name = "ltcTextSaveMenuI";
            this.ltcTextSaveMenuI.Size = new System.Drawing.Size(225, 22);
            this.ltcTextSaveMenuI.Text = "記録時テキストファイルを作成";
            this.ltcTextSaveMenuI.Click += new System.EventHandler(this.ltcTextSaveMenuI_Click);
            // 
            // ltcRealCSkipMenuI
            // 
            this.ltcRealCSkipMenuI.Name = "ltcRealCSkipMenuI";
            this.ltcRealCSkipMenuI.Size = new System.Drawing.Size(225, 22);
            this.ltcRealCSkipMenuI.Text = "リアルタイム条件をスキップ";
            this.ltcRealCSkipMenuI.Click += new System.EventHandler(this.ltcRealCSkipMenuI_Click);
            // 
            // dataproMenuItem
            // 
            this.dataproMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dapTextConvMenuI});
            this.dataproMenuItem.MergeIndex = 5;
            this.dataproMenuItem.Name = "dataproMenuItem";
            this.dataproMenuItem.Size = new System.Drawing.Size(91, 20);
            this.dataproMenuItem.Text = "データ処理(&M)";
            // 
            // dapTextConvMenuI
            // 
            this.dapTextConvMenuI.MergeIndex = 1;
            this.dapTextConvMenuI.Name = "dapTextConvMenuI";
            this.dapTextConvMenuI.Size = new System.Drawing.Size(164, 22);
            this.dapTextConvMenuI.Text = "テキスト変換(&T)...";
            this.dapTextConvMenuI.Click += new System.EventHandler(this.dapTextConvMenuI_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hlpVersionMenuI});
            this.helpMenuItem.MergeIndex = 6;
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(67, 20);
            this.helpMenuItem.Text = "ヘルプ(&H)";
            // 
            // hlpVersionMenuI
            // 
            this.hlpVersionMenuI.MergeIndex = 1;
            this.hlpVersionMenuI.Name = "hlpVersionMenuI";
            this.hlpVersionMenuI.Size = new System.Drawing.Size(220, 22);
            this.hlpVersionMenuI.Text = "LT-200Sバージョン情報(&V)...";
            this.hlpVersionMenuI.Click += new System.EventHandler(this.hlpVersionMenuI_Click);
            // 
            // manufactMenuI
            // 
            this.manufactMenuI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manufMenuVAD0,
            this.manufMenuSer,
            this.manufMenuSingD,
            this.manufMenuSenRT});
            this.manufactMenuI.Name = "manufactMenuI";
            this.manufactMenuI.Size = new System.Drawing.Size(62, 20);
            this.manufactMenuI.Text = "製造ジグ";
            // 
            // manufMenuVAD0
            // 
            this.manufMenuVAD0.Name = "manufMenuVAD0";
            this.manufMenuVAD0.Size = new System.Drawing.Size(220, 22);
            this.manufMenuVAD0.Text = "Temp.VoltA/D０点";
            this.manufMenuVAD0.Click += new System.EventHandler(this.manufMenuVAD0_Click);
            // 
            // manufMenuSer
            // 
            this.manufMenuSer.Name = "manufMenuSer";
            this.manufMenuSer.Size = new System.Drawing.Size(220, 22);
            this.manufMenuSer.Text = "ｼﾘｱﾙVer,Span";
            this.manufMenuSer.Click += new System.EventHandler(this.manufMenuSer_Click);
            // 
            // manufMenuSingD
            // 
            this.manufMenuSingD.Name = "manufMenuSingD";
            this.manufMenuSingD.Size = new System.Drawing.Size(220, 22);
            this.manufMenuSingD.Text = "単発データ読込み";
            this.manufMenuSingD.Click += new System.EventHandler(this.manufMenuSingD_Click);
            // 
            // manufMenuSenRT
            // 
            this.manufMenuSenRT.Name = "manufMenuSenRT";
            this.manufMenuSenRT.Size = new System.Drawing.Size(220, 22);
            this.manufMenuSenRT.Text = "センサーＲ－Ｔ Read/Write";
            this.manufMenuSenRT.Click += new System.EventHandler(this.manufMenuSenRT_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolB1OpenBut,
            this.toolStripSeparator6,
            this.toolB1PrintBut,
            this.toolStripSeparator7,
            this.toolB1MarkJBut,
            this.toolB1StartJBut,
            this.toolB1NumeBut,
            this.toolB1GraphBut,
            this.toolB1DisConBut,
            this.toolStripSeparator8,
            this.toolB1DataSavBut,
            this.toolB1CondSetBut,
            this.toolB1RealMBut,
            this.toolStripSeparator9,
            this.toolB1TextCBut,
            this.toolStripSeparator10,
            this.toolB1Label1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(876, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolB1OpenBut
            // 
            this.toolB1OpenBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1OpenBut.Image = global::LT_8NS1.Properties.Resources.ToolBarFile;
            this.toolB1OpenBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1OpenBut.MergeIndex = 0;
            this.toolB1OpenBut.Name = "toolB1OpenBut";
            this.toolB1OpenBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1OpenBut.ToolTipText = "開く";
            this.toolB1OpenBut.Click += new System.EventHandler(this.toolB1OpenBut_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.MergeIndex = 1;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolB1PrintBut
            // 
            this.toolB1PrintBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1PrintBut.Image = global::LT_8NS1.Properties.Resources.ToolBarPrint;
            this.toolB1PrintBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1PrintBut.MergeIndex = 2;
            this.toolB1PrintBut.Name = "toolB1PrintBut";
            this.toolB1PrintBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1PrintBut.ToolTipText = "印刷";
            this.toolB1PrintBut.Click += new System.EventHandler(this.toolB1PrintBut_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.MergeIndex = 3;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolB1MarkJBut
            // 
            this.toolB1MarkJBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1MarkJBut.Image = global::LT_8NS1.Properties.Resources.ToolBarMarkJp;
            this.toolB1MarkJBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1MarkJBut.MergeIndex = 5;
            this.toolB1MarkJBut.Name = "toolB1MarkJBut";
            this.toolB1MarkJBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1MarkJBut.ToolTipText = "マークジャンプ";
            this.toolB1MarkJBut.Click += new System.EventHandler(this.toolB1MarkJBut_Click);
            // 
            // toolB1StartJBut
            // 
            this.toolB1StartJBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1StartJBut.Image = global::LT_8NS1.Properties.Resources.ToolBarTimiJp;
            this.toolB1StartJBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1StartJBut.MergeIndex = 4;
            this.toolB1StartJBut.Name = "toolB1StartJBut";
            this.toolB1StartJBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1StartJBut.Text = "toolStripButton1";
            this.toolB1StartJBut.Click += new System.EventHandler(this.toolB1StartJBut_Click);
            // 
            // toolB1NumeBut
            // 
            this.toolB1NumeBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1NumeBut.Image = global::LT_8NS1.Properties.Resources.ToolBarDisNum;
            this.toolB1NumeBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1NumeBut.MergeIndex = 6;
            this.toolB1NumeBut.Name = "toolB1NumeBut";
            this.toolB1NumeBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1NumeBut.ToolTipText = "数値表示";
            this.toolB1NumeBut.Click += new System.EventHandler(this.toolB1NumeBut_Click);
            // 
            // toolB1GraphBut
            // 
            this.toolB1GraphBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1GraphBut.Image = global::LT_8NS1.Properties.Resources.ToolBarDisGrf;
            this.toolB1GraphBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1GraphBut.MergeIndex = 7;
            this.toolB1GraphBut.Name = "toolB1GraphBut";
            this.toolB1GraphBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1GraphBut.ToolTipText = "グラフ表示";
            this.toolB1GraphBut.Click += new System.EventHandler(this.toolB1GraphBut_Click);
            // 
            // toolB1DisConBut
            // 
            this.toolB1DisConBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1DisConBut.Image = global::LT_8NS1.Properties.Resources.ToolBarDisCon;
            this.toolB1DisConBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1DisConBut.MergeIndex = 8;
            this.toolB1DisConBut.Name = "toolB1DisConBut";
            this.toolB1DisConBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1DisConBut.ToolTipText = "表示条件の変更";
            this.toolB1DisConBut.Click += new System.EventHandler(this.toolB1DisConBut_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.MergeIndex = 9;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolB1DataSavBut
            // 
            this.toolB1DataSavBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1DataSavBut.Image = global::LT_8NS1.Properties.Resources.ToolBarDataSave;
            this.toolB1DataSavBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1DataSavBut.MergeIndex = 10;
            this.toolB1DataSavBut.Name = "toolB1DataSavBut";
            this.toolB1DataSavBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1DataSavBut.ToolTipText = "計測データ読込み";
            this.toolB1DataSavBut.Click += new System.EventHandler(this.toolB1DataSavBut_Click);
            // 
            // toolB1CondSetBut
            // 
            this.toolB1CondSetBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1CondSetBut.Image = global::LT_8NS1.Properties.Resources.ToolBarCondSet;
            this.toolB1CondSetBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1CondSetBut.MergeIndex = 11;
            this.toolB1CondSetBut.Name = "toolB1CondSetBut";
            this.toolB1CondSetBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1CondSetBut.ToolTipText = "計測条件設定";
            this.toolB1CondSetBut.Click += new System.EventHandler(this.toolB1CondSetBut_Click);
            // 
            // toolB1RealMBut
            // 
            this.toolB1RealMBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1RealMBut.Image = global::LT_8NS1.Properties.Resources.ToolBarRealM;
            this.toolB1RealMBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1RealMBut.MergeIndex = 12;
            this.toolB1RealMBut.Name = "toolB1RealMBut";
            this.toolB1RealMBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1RealMBut.ToolTipText = "リアルタイムモニター";
            this.toolB1RealMBut.Click += new System.EventHandler(this.toolB1RealMBut_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.MergeIndex = 13;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolB1TextCBut
            // 
            this.toolB1TextCBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolB1TextCBut.Image = global::LT_8NS1.Properties.Resources.ToolBarTextC;
            this.toolB1TextCBut.ImageTransparentColor = System.Drawing.Color.Silver;
            this.toolB1TextCBut.MergeIndex = 14;
            this.toolB1TextCBut.Name = "toolB1TextCBut";
            this.toolB1TextCBut.Size = new System.Drawing.Size(23, 22);
            this.toolB1TextCBut.ToolTipText = "テキスト変換";
            this.toolB1TextCBut.Click += new System.EventHandler(this.toolB1TextCBut_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.MergeIndex = 15;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolB1Label1
            // 
            this.toolB1Label1.MergeIndex = 16;
            this.toolB1Label1.Name = "toolB1Label1";
            this.toolB1Label1.Size = new System.Drawing.Size(55, 22);
            this.toolB1Label1.Text = "進行状態";
            this.toolB1Label1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // LT_8NS1Parent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 363);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "LT_8NS1Parent";
            this.Text = "ＬＴ－２００Ｓ　";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LT_8NS1Parent_FormClosing);
            this.Resize += new System.EventHandler(this.LT_8NS1Parent_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filOpenMenuI;
        private System.Windows.Forms.ToolStripMenuItem filSaveMenuI;
        private System.Windows.Forms.ToolStripSeparator filSepar2MemuI;
        private System.Windows.Forms.ToolStripMenuItem filRefile1MenuI;
        private System.Windows.Forms.ToolStripMenuItem filRefile2MenuI;
        private System.Windows.Forms.ToolStripMenuItem filRefile3MenuI;
        private System.Windows.Forms.ToolStripMenuItem filRefile4MenuI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem filGrafrecMenuI;
        private System.Windows.Forms.ToolStripMenuItem filExitMenuI;
        private System.Windows.Forms.ToolStripMenuItem dispMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disToolUpMenuI;
        private System.Windows.Forms.ToolStripMenuItem disToolLeMenuI;
        private System.Windows.Forms.ToolStripMenuItem windowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem winOverMenuI;
        private System.Windows.Forms.ToolStripMenuItem winHorizMenuI;
        private System.Windows.Forms.ToolStripMenuItem winVertiMenuI;
        private System.Windows.Forms.ToolStripMenuItem graphMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graMarkJMenuI;
        private System.Windows.Forms.ToolStripMenuItem graMuJReJMenuI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem graNumerMenuI;
        private System.Windows.Forms.ToolStripMenuItem graGraphMenuI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem graAvergMenuI;
        private System.Windows.Forms.ToolStripMenuItem graMeasuCMenuI;
        private System.Windows.Forms.ToolStripMenuItem graRealTCMenuI;
        private System.Windows.Forms.ToolStripMenuItem graMDataCMenuI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem graTitlePMenuI;
        private System.Windows.Forms.ToolStripMenuItem graCondSMenuI;
        private System.Windows.Forms.ToolStripMenuItem ltcontrolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ltcDataSaveMenuI;
        private System.Windows.Forms.ToolStripMenuItem ltcMeasConSMenuI;
        private System.Windows.Forms.ToolStripMenuItem ltcRealTimeMenuI;
        private System.Windows.Forms.ToolStripMenuItem ltctemproofMenuI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ltcTextSaveMenuI;
        private System.Windows.Forms.ToolStripMenuItem ltcRealCSkipMenuI;
        private System.Windows.Forms.ToolStripMenuItem dataproMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dapTextConvMenuI;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hlpVersionMenuI;
        private System.Windows.Forms.ToolStripMenuItem manufactMenuI;
        private System.Windows.Forms.ToolStripMenuItem manufMenuVAD0;
        private System.Windows.Forms.ToolStripMenuItem manufMenuSer;
        private System.Windows.Forms.ToolStripMenuItem manufMenuSingD;
        private System.Windows.Forms.ToolStripMenuItem manufMenuSenRT;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolB1OpenBut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolB1PrintBut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolB1MarkJBut;
        private System.Windows.Forms.ToolStripButton toolB1StartJBut;
        private System.Windows.Forms.ToolStripButton toolB1NumeBut;
        private System.Windows.Forms.ToolStripButton toolB1GraphBut;
        private System.Windows.Forms.ToolStripButton toolB1DisConBut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolB1DataSavBut;
        private System.Windows.Forms.ToolStripButton toolB1CondSetBut;
        private System.Windows.Forms.ToolStripButton toolB1RealMBut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolB1TextCBut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel toolB1Label1;
        private System.Windows.Forms.Timer timer1;
    }
}
