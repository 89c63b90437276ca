using System;
using System.Drawing;
using System.Windows.Forms;
using FTD2XX_NET;

namespace LT_8NS1
{
	public partial class SetTempRT : Form
	{

		private Label label3,label6;
		private Label label7;

		private Button setprtbutOK,setprtbutCancel ;
		public TextBox setprttexB1,setprttexB2 ;
		public ComboBox setprtcomB1,setprtcomB2 ;
		public Button setprtbut1,setprtbut3 ;
		private Label label9,label8,label1;
		public TextBox setprttexB3;
		private GroupBox groupBox1;
		private TextBox setprttexB23;
		private TextBox setprttexB22;
		private TextBox setprttexB21;
		private TextBox setprttexB20;
		private TextBox setprttexB19;
		private TextBox setprttexB18;
		private TextBox setprttexB17;
		private TextBox setprttexB16;
		private TextBox setprttexB15;
		/// <summary>
		/// setprtcomB3 lists start temperatures from -80℃ to 270℃ in 10℃ steps, so index 0 matches
		/// label11's initial "-80℃" text.
		/// </summary>
		public ComboBox setprtcomB3;
		/// <summary>
		/// setprttexB11 to setprttexB29 form a 19-cell resistance grid, and label11 to label29
		/// beside them hold each row's temperature.
		/// </summary>
		private TextBox setprttexB14;
		private TextBox setprttexB13;
		private TextBox setprttexB12;
		private TextBox setprttexB11;
		private Label label18;
		private Label label17;
		private Label label16;
		private Label label15;
		private Label label14;
		private Label label13;
		private Label label23;
		private Label label12;
		private Label label22;
		private Label label11;
		private Label label21;
		private Label label10;
		private Label label2;
		private TextBox setprttexB29;
		private TextBox setprttexB28;
		private TextBox setprttexB27;
		private TextBox setprttexB26;
		private TextBox setprttexB25;
		private TextBox setprttexB24;
		private Label label29;
		private Label label28;
		private Label label27;
		private Label label26;
		private Label label25;
		private Label label24;
		private Label label20;
		private Label label19;
		/// <summary>
		/// setprtcomB4 lists ranges from 30℃ to 180℃ in 10℃ steps.
		/// </summary>
		public ComboBox setprtcomB4;
		private Label label5;
		private Label label4;
		private Button setprtbut4;
		private Label label63;
		public ComboBox setprtcomB5;
		private Button setprtbut8;
		private CheckBox setprtcheckB2;
		private Button setprtbut7;
		private Button setprtbut6;

		/// <summary>
		/// Builds the dialog layout and attaches the selection, click and check handlers, so
		/// renaming any handler also means changing its hookup here.
		/// </summary>
		private void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.setprttexB1 = new System.Windows.Forms.TextBox();
			this.setprttexB2 = new System.Windows.Forms.TextBox();
			this.label63 = new System.Windows.Forms.Label();
			this.setprtcomB5 = new System.Windows.Forms.ComboBox();
			this.setprtcomB1 = new System.Windows.Forms.ComboBox();
			this.setprtcomB2 = new System.Windows.Forms.ComboBox();
			this.setprtbutCancel = new System.Windows.Forms.Button();
			this.setprtbutOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.setprtcheckB2 = new System.Windows.Forms.CheckBox();
			this.setprtbut7 = new System.Windows.Forms.Button();
			this.setprtbut6 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.setprttexB29 = new System.Windows.Forms.TextBox();
			this.setprttexB28 = new System.Windows.Forms.TextBox();
			this.setprttexB27 = new System.Windows.Forms.TextBox();
			this.setprttexB26 = new System.Windows.Forms.TextBox();
			this.setprttexB25 = new System.Windows.Forms.TextBox();
			this.setprttexB24 = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.setprtcomB4 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.setprttexB18 = new System.Windows.Forms.TextBox();
			this.setprttexB17 = new System.Windows.Forms.TextBox();
			this.setprttexB16 = new System.Windows.Forms.TextBox();
			this.setprttexB15 = new System.Windows.Forms.TextBox();
			this.setprtcomB3 = new System.Windows.Forms.ComboBox();
			this.setprttexB14 = new System.Windows.Forms.TextBox();
			this.setprttexB13 = new System.Windows.Forms.TextBox();
			this.setprttexB12 = new System.Windows.Forms.TextBox();
			this.setprttexB11 = new System.Windows.Forms.TextBox();
			this.setprttexB23 = new System.Windows.Forms.TextBox();
			this.setprttexB22 = new System.Windows.Forms.TextBox();
			this.setprttexB21 = new System.Windows.Forms.TextBox();
			this.setprttexB20 = new System.Windows.Forms.TextBox();
			this.setprttexB19 = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.setprtbut8 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.setprtbut1 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.setprttexB3 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.setprtbut4 = new System.Windows.Forms.Button();
			this.setprtbut3 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(15, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(95, 12);
			this.label3.TabIndex = 69;
			this.label3.Text = "テーブル開始温度";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(133, 59);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(144, 12);
			this.label6.TabIndex = 68;
			this.label6.Text = "温度センサー（抵抗値）選択";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(48, 13);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(181, 12);
			this.label7.TabIndex = 66;
			this.label7.Text = "登録済みサーミスタメーカー／ＲＴＤ";
			// 
			// setprttexB1
			// 
			this.setprttexB1.Location = new System.Drawing.Point(67, 120);
			this.setprttexB1.Name = "setprttexB1";
			this.setprttexB1.Size = new System.Drawing.Size(60, 19);
			this.setprttexB1.TabIndex = 26;
			this.setprttexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB2
			// 
			this.setprttexB2.Location = new System.Drawing.Point(212, 120);
			this.setprttexB2.Name = "setprttexB2";
			this.setprttexB2.Size = new System.Drawing.Size(80, 19);
			this.setprttexB2.TabIndex = 53;
			this.setprttexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point(337, 15);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(95, 12);
			this.label63.TabIndex = 381;
			this.label63.Text = "製　　品　　名";
			// 
			// setprtcomB5
			// 
			this.setprtcomB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setprtcomB5.DropDownWidth = 96;
			this.setprtcomB5.Location = new System.Drawing.Point(283, 30);
			this.setprtcomB5.MaxDropDownItems = 20;
			this.setprtcomB5.Name = "setprtcomB5";
			this.setprtcomB5.Size = new System.Drawing.Size(200, 20);
			this.setprtcomB5.TabIndex = 382;
			this.setprtcomB5.SelectedIndexChanged += new System.EventHandler(this.setprtcomB5_SelectedIndexChanged);
			// 
			// setprtcomB1
			// 
			this.setprtcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setprtcomB1.DropDownWidth = 96;
			this.setprtcomB1.Location = new System.Drawing.Point(28, 30);
			this.setprtcomB1.MaxDropDownItems = 20;
			this.setprtcomB1.Name = "setprtcomB1";
			this.setprtcomB1.Size = new System.Drawing.Size(200, 20);
			this.setprtcomB1.TabIndex = 31;
			this.setprtcomB1.SelectedIndexChanged += new System.EventHandler(this.setprtccomB1_SelectedIndexChanged);
			// 
			// setprtcomB2
			// 
			this.setprtcomB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setprtcomB2.DropDownWidth = 96;
			this.setprtcomB2.Location = new System.Drawing.Point(283, 56);
			this.setprtcomB2.MaxDropDownItems = 20;
			this.setprtcomB2.Name = "setprtcomB2";
			this.setprtcomB2.Size = new System.Drawing.Size(200, 20);
			this.setprtcomB2.TabIndex = 78;
			this.setprtcomB2.SelectedIndexChanged += new System.EventHandler(this.setprtcomB2_SelectedIndexChanged);
			// 
			// setprtbutCancel
			// 
			this.setprtbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.setprtbutCancel.Location = new System.Drawing.Point(457, 339);
			this.setprtbutCancel.Name = "setprtbutCancel";
			this.setprtbutCancel.Size = new System.Drawing.Size(75, 23);
			this.setprtbutCancel.TabIndex = 291;
			this.setprtbutCancel.Text = "キャンセル";
			// 
			// setprtbutOK
			// 
			this.setprtbutOK.BackColor = System.Drawing.SystemColors.Control;
			this.setprtbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.setprtbutOK.Location = new System.Drawing.Point(348, 340);
			this.setprtbutOK.Name = "setprtbutOK";
			this.setprtbutOK.Size = new System.Drawing.Size(75, 23);
			this.setprtbutOK.TabIndex = 290;
			this.setprtbutOK.Text = "設定";
			this.setprtbutOK.UseVisualStyleBackColor = false;
			this.setprtbutOK.Click += new System.EventHandler(this.setprtbutOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.setprtcheckB2);
			this.groupBox1.Controls.Add(this.setprtbut7);
			this.groupBox1.Controls.Add(this.setprtbut6);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.setprttexB29);
			this.groupBox1.Controls.Add(this.setprttexB28);
			this.groupBox1.Controls.Add(this.setprttexB27);
			this.groupBox1.Controls.Add(this.setprttexB26);
			this.groupBox1.Controls.Add(this.setprttexB25);
			this.groupBox1.Controls.Add(this.setprttexB24);
			this.groupBox1.Controls.Add(this.label29);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.label26);
			this.groupBox1.Controls.Add(this.label25);
			this.groupBox1.Controls.Add(this.label24);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.setprtcomB4);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.setprttexB18);
			this.groupBox1.Controls.Add(this.setprttexB17);
			this.groupBox1.Controls.Add(this.setprttexB16);
			this.groupBox1.Controls.Add(this.setprttexB15);
			this.groupBox1.Controls.Add(this.setprtcomB3);
			this.groupBox1.Controls.Add(this.setprttexB14);
			this.groupBox1.Controls.Add(this.setprttexB13);
			this.groupBox1.Controls.Add(this.setprttexB12);
			this.groupBox1.Controls.Add(this.setprttexB11);
			this.groupBox1.Controls.Add(this.setprttexB23);
			this.groupBox1.Controls.Add(this.setprttexB22);
			this.groupBox1.Controls.Add(this.setprttexB21);
			this.groupBox1.Controls.Add(this.setprttexB20);
			this.groupBox1.Controls.Add(this.setprttexB19);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Location = new System.Drawing.Point(12, 150);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 183);
			this.groupBox1.TabIndex = 288;
			this.groupBox1.TabStop = false;
			// 
			// setprtcheckB2
			// 
			this.setprtcheckB2.AutoSize = true;
			this.setprtcheckB2.Location = new System.Drawing.Point(12, 0);
			this.setprtcheckB2.Name = "setprtcheckB2";
			this.setprtcheckB2.Size = new System.Drawing.Size(157, 16);
			this.setprtcheckB2.TabIndex = 381;
			this.setprtcheckB2.Text = "独自のＲ－Ｔテーブルを作成";
			this.setprtcheckB2.UseVisualStyleBackColor = true;
			this.setprtcheckB2.Click += new System.EventHandler(this.setprtcheckB2_Click);
			// 
			// setprtbut7
			// 
			this.setprtbut7.Location = new System.Drawing.Point(290, 153);
			this.setprtbut7.Name = "setprtbut7";
			this.setprtbut7.Size = new System.Drawing.Size(102, 23);
			this.setprtbut7.TabIndex = 379;
			this.setprtbut7.Text = "外部ファイル記録";
			this.setprtbut7.UseVisualStyleBackColor = true;
			this.setprtbut7.Click += new System.EventHandler(this.setprtbut7_Click);
			// 
			// setprtbut6
			// 
			this.setprtbut6.Location = new System.Drawing.Point(403, 153);
			this.setprtbut6.Name = "setprtbut6";
			this.setprtbut6.Size = new System.Drawing.Size(102, 23);
			this.setprtbut6.TabIndex = 378;
			this.setprtbut6.Text = "外部ファイル読込";
			this.setprtbut6.UseVisualStyleBackColor = true;
			this.setprtbut6.Click += new System.EventHandler(this.setprtbut6_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(107, 150);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 89;
			this.label2.Text = "Ω";
			// 
			// setprttexB29
			// 
			this.setprttexB29.Location = new System.Drawing.Point(431, 108);
			this.setprttexB29.Name = "setprttexB29";
			this.setprttexB29.Size = new System.Drawing.Size(74, 19);
			this.setprttexB29.TabIndex = 320;
			this.setprttexB29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB28
			// 
			this.setprttexB28.Location = new System.Drawing.Point(431, 88);
			this.setprttexB28.Name = "setprttexB28";
			this.setprttexB28.Size = new System.Drawing.Size(74, 19);
			this.setprttexB28.TabIndex = 319;
			this.setprttexB28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB27
			// 
			this.setprttexB27.Location = new System.Drawing.Point(431, 68);
			this.setprttexB27.Name = "setprttexB27";
			this.setprttexB27.Size = new System.Drawing.Size(74, 19);
			this.setprttexB27.TabIndex = 318;
			this.setprttexB27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB26
			// 
			this.setprttexB26.Location = new System.Drawing.Point(431, 48);
			this.setprttexB26.Name = "setprttexB26";
			this.setprttexB26.Size = new System.Drawing.Size(74, 19);
			this.setprttexB26.TabIndex = 317;
			this.setprttexB26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB25
			// 
			this.setprttexB25.Location = new System.Drawing.Point(304, 128);
			this.setprttexB25.Name = "setprttexB25";
			this.setprttexB25.Size = new System.Drawing.Size(74, 19);
			this.setprttexB25.TabIndex = 316;
			this.setprttexB25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB24
			// 
			this.setprttexB24.Location = new System.Drawing.Point(304, 108);
			this.setprttexB24.Name = "setprttexB24";
			this.setprttexB24.Size = new System.Drawing.Size(74, 19);
			this.setprttexB24.TabIndex = 315;
			this.setprttexB24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(395, 111);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(35, 12);
			this.label29.TabIndex = 307;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(395, 91);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(35, 12);
			this.label28.TabIndex = 306;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(395, 71);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(35, 12);
			this.label27.TabIndex = 305;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(395, 51);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(35, 12);
			this.label26.TabIndex = 304;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(268, 131);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(35, 12);
			this.label25.TabIndex = 302;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(268, 111);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(35, 12);
			this.label24.TabIndex = 300;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(141, 131);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(35, 12);
			this.label20.TabIndex = 298;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(141, 111);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(35, 12);
			this.label19.TabIndex = 297;
			// 
			// setprtcomB4
			// 
			this.setprtcomB4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setprtcomB4.DropDownWidth = 96;
			this.setprtcomB4.Items.AddRange(new object[] {
            "     ３０℃",
            "     ４０℃",
            "     ５０℃",
            "  　６０℃",
            "  　７０℃",
            "  　８０℃",
            "  　９０℃",
            "  １００℃",
            "  １１０℃",
            "  １２０℃",
            "  １３０℃",
            "  １４０℃",
            "  １５０℃",
            "  １６０℃",
            "  １７０℃",
            "  １８０℃"});
			this.setprtcomB4.Location = new System.Drawing.Point(385, 22);
			this.setprtcomB4.MaxDropDownItems = 20;
			this.setprtcomB4.Name = "setprtcomB4";
			this.setprtcomB4.Size = new System.Drawing.Size(120, 20);
			this.setprtcomB4.TabIndex = 84;
			this.setprtcomB4.SelectedIndexChanged += new System.EventHandler(this.setprtcomB4_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(326, 25);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 83;
			this.label10.Text = "温度範囲";
			// 
			// setprttexB18
			// 
			this.setprttexB18.Location = new System.Drawing.Point(177, 88);
			this.setprttexB18.Name = "setprttexB18";
			this.setprttexB18.Size = new System.Drawing.Size(74, 19);
			this.setprttexB18.TabIndex = 77;
			this.setprttexB18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB17
			// 
			this.setprttexB17.Location = new System.Drawing.Point(177, 68);
			this.setprttexB17.Name = "setprttexB17";
			this.setprttexB17.Size = new System.Drawing.Size(74, 19);
			this.setprttexB17.TabIndex = 76;
			this.setprttexB17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB16
			// 
			this.setprttexB16.Location = new System.Drawing.Point(177, 48);
			this.setprttexB16.Name = "setprttexB16";
			this.setprttexB16.Size = new System.Drawing.Size(74, 19);
			this.setprttexB16.TabIndex = 75;
			this.setprttexB16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB15
			// 
			this.setprttexB15.Location = new System.Drawing.Point(50, 128);
			this.setprttexB15.Name = "setprttexB15";
			this.setprttexB15.Size = new System.Drawing.Size(74, 19);
			this.setprttexB15.TabIndex = 74;
			this.setprttexB15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprtcomB3
			// 
			this.setprtcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setprtcomB3.DropDownWidth = 96;
			this.setprtcomB3.Items.AddRange(new object[] {
            "－８０℃",
            "－７０℃",
            "－６０℃",
            "－５０℃",
            "－４０℃",
            "－３０℃",
            "－２０℃",
            "－１０℃",
            "　　０℃",
            "　１０℃",
            "   ２０℃",
            "   ３０℃",
            "   ４０℃",
            "   ５０℃",
            "   ６０℃",
            "   ７０℃",
            "   ８０℃",
            "   ９０℃",
            "１００℃",
            "１１０℃",
            "１２０℃",
            "１３０℃",
            "１４０℃",
            "１５０℃",
            "１６０℃",
            "１７０℃",
            "１８０℃",
            "１９０℃",
            "２００℃",
            "２１０℃",
            "２２０℃",
            "２３０℃",
            "２４０℃",
            "２５０℃",
            "２６０℃",
            "２７０℃"});
			this.setprtcomB3.Location = new System.Drawing.Point(116, 22);
			this.setprtcomB3.MaxDropDownItems = 20;
			this.setprtcomB3.Name = "setprtcomB3";
			this.setprtcomB3.Size = new System.Drawing.Size(120, 20);
			this.setprtcomB3.TabIndex = 61;
			this.setprtcomB3.SelectedIndexChanged += new System.EventHandler(this.setprtcomB3_SelectedIndexChanged);
			// 
			// setprttexB14
			// 
			this.setprttexB14.Location = new System.Drawing.Point(50, 108);
			this.setprttexB14.Name = "setprttexB14";
			this.setprttexB14.Size = new System.Drawing.Size(74, 19);
			this.setprttexB14.TabIndex = 73;
			this.setprttexB14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB13
			// 
			this.setprttexB13.Location = new System.Drawing.Point(50, 88);
			this.setprttexB13.Name = "setprttexB13";
			this.setprttexB13.Size = new System.Drawing.Size(74, 19);
			this.setprttexB13.TabIndex = 72;
			this.setprttexB13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB12
			// 
			this.setprttexB12.Location = new System.Drawing.Point(50, 68);
			this.setprttexB12.Name = "setprttexB12";
			this.setprttexB12.Size = new System.Drawing.Size(74, 19);
			this.setprttexB12.TabIndex = 71;
			this.setprttexB12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB11
			// 
			this.setprttexB11.Location = new System.Drawing.Point(50, 48);
			this.setprttexB11.Name = "setprttexB11";
			this.setprttexB11.Size = new System.Drawing.Size(74, 19);
			this.setprttexB11.TabIndex = 70;
			this.setprttexB11.Text = "1202000.000";
			this.setprttexB11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB23
			// 
			this.setprttexB23.Location = new System.Drawing.Point(304, 88);
			this.setprttexB23.Name = "setprttexB23";
			this.setprttexB23.Size = new System.Drawing.Size(74, 19);
			this.setprttexB23.TabIndex = 65;
			this.setprttexB23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB22
			// 
			this.setprttexB22.Location = new System.Drawing.Point(304, 68);
			this.setprttexB22.Name = "setprttexB22";
			this.setprttexB22.Size = new System.Drawing.Size(74, 19);
			this.setprttexB22.TabIndex = 64;
			this.setprttexB22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB21
			// 
			this.setprttexB21.Location = new System.Drawing.Point(304, 48);
			this.setprttexB21.Name = "setprttexB21";
			this.setprttexB21.Size = new System.Drawing.Size(74, 19);
			this.setprttexB21.TabIndex = 63;
			this.setprttexB21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB20
			// 
			this.setprttexB20.Location = new System.Drawing.Point(177, 128);
			this.setprttexB20.Name = "setprttexB20";
			this.setprttexB20.Size = new System.Drawing.Size(74, 19);
			this.setprttexB20.TabIndex = 62;
			this.setprttexB20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setprttexB19
			// 
			this.setprttexB19.Location = new System.Drawing.Point(177, 108);
			this.setprttexB19.Name = "setprttexB19";
			this.setprttexB19.Size = new System.Drawing.Size(74, 19);
			this.setprttexB19.TabIndex = 60;
			this.setprttexB19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(141, 91);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(35, 12);
			this.label18.TabIndex = 51;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(141, 71);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(35, 12);
			this.label17.TabIndex = 48;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(141, 51);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(35, 12);
			this.label16.TabIndex = 45;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(14, 131);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(35, 12);
			this.label15.TabIndex = 42;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(14, 111);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(35, 12);
			this.label14.TabIndex = 39;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(14, 91);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(35, 12);
			this.label13.TabIndex = 36;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(268, 91);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(35, 12);
			this.label23.TabIndex = 35;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(14, 71);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(36, 12);
			this.label12.TabIndex = 33;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(268, 71);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(35, 12);
			this.label22.TabIndex = 32;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(14, 51);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(35, 12);
			this.label11.TabIndex = 30;
			this.label11.Text = "-80℃";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(268, 51);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(35, 12);
			this.label21.TabIndex = 27;
			// 
			// setprtbut8
			// 
			this.setprtbut8.Location = new System.Drawing.Point(138, 91);
			this.setprtbut8.Name = "setprtbut8";
			this.setprtbut8.Size = new System.Drawing.Size(102, 23);
			this.setprtbut8.TabIndex = 380;
			this.setprtbut8.Text = "Steinhart-Hart";
			this.setprtbut8.UseVisualStyleBackColor = true;
			this.setprtbut8.Click += new System.EventHandler(this.setprtbut8_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(246, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(251, 12);
			this.label5.TabIndex = 300;
			// 
			// setprtbut1
			// 
			this.setprtbut1.Location = new System.Drawing.Point(25, 91);
			this.setprtbut1.Name = "setprtbut1";
			this.setprtbut1.Size = new System.Drawing.Size(102, 23);
			this.setprtbut1.TabIndex = 90;
			this.setprtbut1.Text = "Ｂ定数から作成";
			this.setprtbut1.UseVisualStyleBackColor = true;
			this.setprtbut1.Click += new System.EventHandler(this.setprtbut1_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(305, 123);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(73, 12);
			this.label9.TabIndex = 82;
			this.label9.Text = "基準抵抗(Ω)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(138, 123);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(73, 12);
			this.label8.TabIndex = 81;
			this.label8.Text = "基準温度(℃)";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 123);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 12);
			this.label1.TabIndex = 80;
			this.label1.Text = "Ｂ定数";
			// 
			// setprttexB3
			// 
			this.setprttexB3.Location = new System.Drawing.Point(380, 120);
			this.setprttexB3.Name = "setprttexB3";
			this.setprttexB3.Size = new System.Drawing.Size(100, 19);
			this.setprttexB3.TabIndex = 10;
			this.setprttexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(136, 346);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(0, 12);
			this.label4.TabIndex = 378;
			// 
			// setprtbut4
			// 
			this.setprtbut4.Location = new System.Drawing.Point(69, 340);
			this.setprtbut4.Name = "setprtbut4";
			this.setprtbut4.Size = new System.Drawing.Size(40, 20);
			this.setprtbut4.TabIndex = 295;
			this.setprtbut4.Text = "呼出";
			this.setprtbut4.UseVisualStyleBackColor = true;
			this.setprtbut4.Click += new System.EventHandler(this.setprtbut4_Click);
			// 
			// setprtbut3
			// 
			this.setprtbut3.Location = new System.Drawing.Point(12, 339);
			this.setprtbut3.Name = "setprtbut3";
			this.setprtbut3.Size = new System.Drawing.Size(40, 20);
			this.setprtbut3.TabIndex = 294;
			this.setprtbut3.Text = "記憶";
			this.setprtbut3.UseVisualStyleBackColor = true;
			this.setprtbut3.Click += new System.EventHandler(this.setprtbut3_Click);
			// 
			// SetTempRT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(544, 366);
			this.Controls.Add(this.label63);
			this.Controls.Add(this.setprtbut8);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.setprtcomB5);
			this.Controls.Add(this.setprtcomB1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.setprtbut4);
			this.Controls.Add(this.setprtcomB2);
			this.Controls.Add(this.setprtbutCancel);
			this.Controls.Add(this.setprtbut3);
			this.Controls.Add(this.setprtbutOK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.setprttexB3);
			this.Controls.Add(this.setprttexB1);
			this.Controls.Add(this.setprttexB2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.setprtbut1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SetTempRT";
			this.Text = "　温度センサーの種類を設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
