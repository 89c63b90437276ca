/*
 * Collects 21 integers from a three-column grid of text boxes: a serial number, a version and
 * nineteen span values. The constructor gathers the boxes into textb in entry order. The 設定
 * handler parses them into imanu_dat, and only on full success sets the result flag to 0 and
 * closes the dialog. The owner then reads the values with GetmanufDat.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8NS1
{
	// ============================================================
	//	クラス名：機種の設定 クラス
	//	適　　要：シリアル番号、バージョン、スパンの値を入力する
	// ============================================================
	public class manufseve : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox manufstextB1;
		private System.Windows.Forms.TextBox manufstextB2;
		private System.Windows.Forms.TextBox manufstextB3;
		private System.Windows.Forms.TextBox manufstextB4;
		private System.Windows.Forms.TextBox manufstextB5;
		private System.Windows.Forms.TextBox manufstextB6;
		private System.Windows.Forms.TextBox manufstextB7;
		private System.Windows.Forms.TextBox manufstextB8;
		private System.Windows.Forms.TextBox manufstextB9;
		private System.Windows.Forms.TextBox manufstextB10;
		private System.Windows.Forms.TextBox manufstextB11;
		private System.Windows.Forms.TextBox manufstextB12;
		private System.Windows.Forms.TextBox manufstextB13;
		private System.Windows.Forms.TextBox manufstextB14;
		private System.Windows.Forms.TextBox manufstextB15;
		private System.Windows.Forms.TextBox manufstextB16;
		private System.Windows.Forms.TextBox manufstextB17;
		private System.Windows.Forms.TextBox manufstextB18;
		private System.Windows.Forms.TextBox manufstextB19;
		private System.Windows.Forms.TextBox manufstextB20;
		private System.Windows.Forms.TextBox manufstextB21;
		private System.Windows.Forms.Button manufsbutOK;
		private System.Windows.Forms.Button manufsbutCancel;

		#region Variable declarations
		private LT_8NS1Parent mainWind;
		/// <summary>
		/// textb[i] and imanu_dat[i] share an index: 0 is the serial number, 1 the version, and 2
		/// to 20 are span 1 to 19.
		/// </summary>
		private TextBox[] textb = new TextBox[21];
		private int[] imanu_dat = new int[21];
		private int imanu_nflg;
		#endregion

		// ------------------------------------------------------------------------
		//	機種の設定 コンストラクタ
		// ------------------------------------------------------------------------
		public manufseve(LT_8NS1Parent mainWin)
		{
			// InitializeComponent must run before the textb assignments below, because it creates
			// the boxes those fields hold.
			InitializeComponent();
			mainWind = mainWin;
			imanu_nflg = -1;

			// テキストボックス登録
			textb[0] = manufstextB1;
			textb[1] = manufstextB2;
			textb[2] = manufstextB3;
			textb[3] = manufstextB4;
			textb[4] = manufstextB5;
			textb[5] = manufstextB6;
			textb[6] = manufstextB7;
			textb[7] = manufstextB8;
			textb[8] = manufstextB9;
			textb[9] = manufstextB10;
			textb[10] = manufstextB11;
			textb[11] = manufstextB12;
			textb[12] = manufstextB13;
			textb[13] = manufstextB14;
			textb[14] = manufstextB15;
			textb[15] = manufstextB16;
			textb[16] = manufstextB17;
			textb[17] = manufstextB18;
			textb[18] = manufstextB19;
			textb[19] = manufstextB20;
			textb[20] = manufstextB21;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.manufstextB1 = new System.Windows.Forms.TextBox();
			this.manufstextB2 = new System.Windows.Forms.TextBox();
			this.manufstextB3 = new System.Windows.Forms.TextBox();
			this.manufstextB4 = new System.Windows.Forms.TextBox();
			this.manufstextB5 = new System.Windows.Forms.TextBox();
			this.manufstextB6 = new System.Windows.Forms.TextBox();
			this.manufstextB7 = new System.Windows.Forms.TextBox();
			this.manufstextB8 = new System.Windows.Forms.TextBox();
			this.manufstextB9 = new System.Windows.Forms.TextBox();
			this.manufstextB10 = new System.Windows.Forms.TextBox();
			this.manufstextB11 = new System.Windows.Forms.TextBox();
			this.manufstextB12 = new System.Windows.Forms.TextBox();
			this.manufstextB13 = new System.Windows.Forms.TextBox();
			this.manufstextB14 = new System.Windows.Forms.TextBox();
			this.manufstextB15 = new System.Windows.Forms.TextBox();
			this.manufstextB16 = new System.Windows.Forms.TextBox();
			this.manufstextB17 = new System.Windows.Forms.TextBox();
			this.manufstextB18 = new System.Windows.Forms.TextBox();
			this.manufstextB19 = new System.Windows.Forms.TextBox();
			this.manufstextB20 = new System.Windows.Forms.TextBox();
			this.manufstextB21 = new System.Windows.Forms.TextBox();
			this.manufsbutOK = new System.Windows.Forms.Button();
			this.manufsbutCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "シリアル番号";
			// 
			// manufstextB1
			// 
			this.manufstextB1.Location = new System.Drawing.Point(88, 12);
			this.manufstextB1.Name = "manufstextB1";
			this.manufstextB1.Size = new System.Drawing.Size(84, 19);
			this.manufstextB1.TabIndex = 1;
			this.manufstextB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "バージョン";
			// 
			// manufstextB2
			// 
			this.manufstextB2.Location = new System.Drawing.Point(88, 38);
			this.manufstextB2.Name = "manufstextB2";
			this.manufstextB2.Size = new System.Drawing.Size(84, 19);
			this.manufstextB2.TabIndex = 3;
			this.manufstextB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "スパン１";
			// 
			// manufstextB3
			// 
			this.manufstextB3.Location = new System.Drawing.Point(88, 64);
			this.manufstextB3.Name = "manufstextB3";
			this.manufstextB3.Size = new System.Drawing.Size(84, 19);
			this.manufstextB3.TabIndex = 5;
			this.manufstextB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "スパン２";
			// 
			// manufstextB4
			// 
			this.manufstextB4.Location = new System.Drawing.Point(88, 90);
			this.manufstextB4.Name = "manufstextB4";
			this.manufstextB4.Size = new System.Drawing.Size(84, 19);
			this.manufstextB4.TabIndex = 7;
			this.manufstextB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 119);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "スパン３";
			// 
			// manufstextB5
			// 
			this.manufstextB5.Location = new System.Drawing.Point(88, 116);
			this.manufstextB5.Name = "manufstextB5";
			this.manufstextB5.Size = new System.Drawing.Size(84, 19);
			this.manufstextB5.TabIndex = 9;
			this.manufstextB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 145);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 10;
			this.label6.Text = "スパン４";
			// 
			// manufstextB6
			// 
			this.manufstextB6.Location = new System.Drawing.Point(88, 142);
			this.manufstextB6.Name = "manufstextB6";
			this.manufstextB6.Size = new System.Drawing.Size(84, 19);
			this.manufstextB6.TabIndex = 11;
			this.manufstextB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 171);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 12;
			this.label7.Text = "スパン５";
			// 
			// manufstextB7
			// 
			this.manufstextB7.Location = new System.Drawing.Point(88, 168);
			this.manufstextB7.Name = "manufstextB7";
			this.manufstextB7.Size = new System.Drawing.Size(84, 19);
			this.manufstextB7.TabIndex = 13;
			this.manufstextB7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(188, 15);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 14;
			this.label8.Text = "スパン６";
			// 
			// manufstextB8
			// 
			this.manufstextB8.Location = new System.Drawing.Point(264, 12);
			this.manufstextB8.Name = "manufstextB8";
			this.manufstextB8.Size = new System.Drawing.Size(84, 19);
			this.manufstextB8.TabIndex = 15;
			this.manufstextB8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(188, 41);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 16;
			this.label9.Text = "スパン７";
			// 
			// manufstextB9
			// 
			this.manufstextB9.Location = new System.Drawing.Point(264, 38);
			this.manufstextB9.Name = "manufstextB9";
			this.manufstextB9.Size = new System.Drawing.Size(84, 19);
			this.manufstextB9.TabIndex = 17;
			this.manufstextB9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(188, 67);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 18;
			this.label10.Text = "スパン８";
			// 
			// manufstextB10
			// 
			this.manufstextB10.Location = new System.Drawing.Point(264, 64);
			this.manufstextB10.Name = "manufstextB10";
			this.manufstextB10.Size = new System.Drawing.Size(84, 19);
			this.manufstextB10.TabIndex = 19;
			this.manufstextB10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(188, 93);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 20;
			this.label11.Text = "スパン９";
			// 
			// manufstextB11
			// 
			this.manufstextB11.Location = new System.Drawing.Point(264, 90);
			this.manufstextB11.Name = "manufstextB11";
			this.manufstextB11.Size = new System.Drawing.Size(84, 19);
			this.manufstextB11.TabIndex = 21;
			this.manufstextB11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(188, 119);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 12);
			this.label12.TabIndex = 22;
			this.label12.Text = "スパン１０";
			// 
			// manufstextB12
			// 
			this.manufstextB12.Location = new System.Drawing.Point(264, 116);
			this.manufstextB12.Name = "manufstextB12";
			this.manufstextB12.Size = new System.Drawing.Size(84, 19);
			this.manufstextB12.TabIndex = 23;
			this.manufstextB12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(188, 145);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 12);
			this.label13.TabIndex = 24;
			this.label13.Text = "スパン１１";
			// 
			// manufstextB13
			// 
			this.manufstextB13.Location = new System.Drawing.Point(264, 142);
			this.manufstextB13.Name = "manufstextB13";
			this.manufstextB13.Size = new System.Drawing.Size(84, 19);
			this.manufstextB13.TabIndex = 25;
			this.manufstextB13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(188, 171);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(65, 12);
			this.label14.TabIndex = 26;
			this.label14.Text = "スパン１２";
			// 
			// manufstextB14
			// 
			this.manufstextB14.Location = new System.Drawing.Point(264, 168);
			this.manufstextB14.Name = "manufstextB14";
			this.manufstextB14.Size = new System.Drawing.Size(84, 19);
			this.manufstextB14.TabIndex = 27;
			this.manufstextB14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(364, 15);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(65, 12);
			this.label15.TabIndex = 28;
			this.label15.Text = "スパン１３";
			// 
			// manufstextB15
			// 
			this.manufstextB15.Location = new System.Drawing.Point(440, 12);
			this.manufstextB15.Name = "manufstextB15";
			this.manufstextB15.Size = new System.Drawing.Size(84, 19);
			this.manufstextB15.TabIndex = 29;
			this.manufstextB15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(364, 41);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(65, 12);
			this.label16.TabIndex = 30;
			this.label16.Text = "スパン１４";
			// 
			// manufstextB16
			// 
			this.manufstextB16.Location = new System.Drawing.Point(440, 38);
			this.manufstextB16.Name = "manufstextB16";
			this.manufstextB16.Size = new System.Drawing.Size(84, 19);
			this.manufstextB16.TabIndex = 31;
			this.manufstextB16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(364, 67);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(65, 12);
			this.label17.TabIndex = 32;
			this.label17.Text = "スパン１５";
			// 
			// manufstextB17
			// 
			this.manufstextB17.Location = new System.Drawing.Point(440, 64);
			this.manufstextB17.Name = "manufstextB17";
			this.manufstextB17.Size = new System.Drawing.Size(84, 19);
			this.manufstextB17.TabIndex = 33;
			this.manufstextB17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(364, 93);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(65, 12);
			this.label18.TabIndex = 34;
			this.label18.Text = "スパン１６";
			// 
			// manufstextB18
			// 
			this.manufstextB18.Location = new System.Drawing.Point(440, 90);
			this.manufstextB18.Name = "manufstextB18";
			this.manufstextB18.Size = new System.Drawing.Size(84, 19);
			this.manufstextB18.TabIndex = 35;
			this.manufstextB18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(364, 119);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(65, 12);
			this.label19.TabIndex = 36;
			this.label19.Text = "スパン１７";
			// 
			// manufstextB19
			// 
			this.manufstextB19.Location = new System.Drawing.Point(440, 116);
			this.manufstextB19.Name = "manufstextB19";
			this.manufstextB19.Size = new System.Drawing.Size(84, 19);
			this.manufstextB19.TabIndex = 37;
			this.manufstextB19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(364, 145);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(65, 12);
			this.label20.TabIndex = 38;
			this.label20.Text = "スパン１８";
			// 
			// manufstextB20
			// 
			this.manufstextB20.Location = new System.Drawing.Point(440, 142);
			this.manufstextB20.Name = "manufstextB20";
			this.manufstextB20.Size = new System.Drawing.Size(84, 19);
			this.manufstextB20.TabIndex = 39;
			this.manufstextB20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(364, 171);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(65, 12);
			this.label21.TabIndex = 40;
			this.label21.Text = "スパン１９";
			// 
			// manufstextB21
			// 
			this.manufstextB21.Location = new System.Drawing.Point(440, 168);
			this.manufstextB21.Name = "manufstextB21";
			this.manufstextB21.Size = new System.Drawing.Size(84, 19);
			this.manufstextB21.TabIndex = 41;
			this.manufstextB21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// manufsbutOK
			// 
			this.manufsbutOK.Location = new System.Drawing.Point(348, 203);
			this.manufsbutOK.Name = "manufsbutOK";
			this.manufsbutOK.Size = new System.Drawing.Size(75, 23);
			this.manufsbutOK.TabIndex = 42;
			this.manufsbutOK.Text = "設定";
			this.manufsbutOK.UseVisualStyleBackColor = true;
			this.manufsbutOK.Click += new System.EventHandler(this.manufsbutOK_Click);
			// 
			// manufsbutCancel
			// 
			this.manufsbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.manufsbutCancel.Location = new System.Drawing.Point(441, 203);
			this.manufsbutCancel.Name = "manufsbutCancel";
			this.manufsbutCancel.Size = new System.Drawing.Size(75, 23);
			this.manufsbutCancel.TabIndex = 43;
			this.manufsbutCancel.Text = "キャンセル";
			this.manufsbutCancel.UseVisualStyleBackColor = true;
			// 
			// manufseve
			// 
			this.AcceptButton = this.manufsbutOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.manufsbutCancel;
			this.ClientSize = new System.Drawing.Size(528, 236);
			this.Controls.Add(this.manufsbutCancel);
			this.Controls.Add(this.manufsbutOK);
			this.Controls.Add(this.manufstextB21);
			this.Controls.Add(this.manufstextB20);
			this.Controls.Add(this.manufstextB19);
			this.Controls.Add(this.manufstextB18);
			this.Controls.Add(this.manufstextB17);
			this.Controls.Add(this.manufstextB16);
			this.Controls.Add(this.manufstextB15);
			this.Controls.Add(this.manufstextB14);
			this.Controls.Add(this.manufstextB13);
			this.Controls.Add(this.manufstextB12);
			this.Controls.Add(this.manufstextB11);
			this.Controls.Add(this.manufstextB10);
			this.Controls.Add(this.manufstextB9);
			this.Controls.Add(this.manufstextB8);
			this.Controls.Add(this.manufstextB7);
			this.Controls.Add(this.manufstextB6);
			this.Controls.Add(this.manufstextB5);
			this.Controls.Add(this.manufstextB4);
			this.Controls.Add(this.manufstextB3);
			this.Controls.Add(this.manufstextB2);
			this.Controls.Add(this.manufstextB1);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "manufseve";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " シリアル番号・バージョン・スパンの設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		//＝＝＝表示器内データの参照（-1:結果 0〜20:入力値）
		public int GetmanufDat(int indx)
		{
			if (indx == -1)
				return (imanu_nflg);
			// Indexes outside -1 to 20 return 0, which a caller cannot tell apart from an entered
			// 0.
			if (indx >= 0 && indx < 21)
				return (imanu_dat[indx]);
			return (0);
		}

		private void manufsbutOK_Click(object sender, EventArgs e)
		{
			int i;
			// Parsing writes straight into imanu_dat. After a failure at box i, the earlier
			// entries already hold new values and entry i is 0; the flag stays -1 to mark the set
			// as incomplete.
			imanu_nflg = -1;
			for (i = 0; i < 21; i++)
			{
				// int.TryParse uses the current culture and accepts surrounding spaces and a sign,
				// so " -12" gives -12. "1.5", an empty box or 3000000000 (beyond Int32) fails.
				if (!int.TryParse(textb[i].Text, out imanu_dat[i]))
				{
					MessageBox.Show("数値（整数）を入力してください。");
					textb[i].Focus();
					return;
				}
			}
			imanu_nflg = 0;
			// The 設定 button has no DialogResult of its own, so on bad input the dialog stays open
			// with focus on the box that failed, and it closes only here.
			this.DialogResult = DialogResult.OK;
		}
	}
}
