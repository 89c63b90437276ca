/*
 * Dialog for editing temperature-sensor calibration conditions: a one-point or two-point mode, a
 * reference-channel bitmask, a calibrated-channel bitmask and two correction values. The caller
 * builds it, loads values through SetdisprfInt and SetdisprfStr, and then calls DisProfSet to push
 * them into the controls. As the user edits, the checkbox and radio Click handlers keep the
 * private fields in step with the controls. The OK handler validates the values and writes them to
 * the registry. The Default button has the parent window store the settings as defaults or delete
 * them, and GetdisprfDat and GetdisprfStr expose the result code and values afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8NS1
{
  public class DispProgre2 : Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox disprofchkch4;
    private System.Windows.Forms.CheckBox disprofchkch8;
    private System.Windows.Forms.CheckBox disprofchkch6;
    private System.Windows.Forms.CheckBox disprofchkch5;
    private System.Windows.Forms.CheckBox disprofchkch7;
    private System.Windows.Forms.CheckBox disprofchkch3;
    private System.Windows.Forms.CheckBox disprofchkch2;
    private System.Windows.Forms.CheckBox disprofchkch1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton disprofradB2;
    private System.Windows.Forms.RadioButton disprofradB1;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox disproftextB2;
    private System.Windows.Forms.TextBox disproftextB1;
    private System.Windows.Forms.Button disprofbutCancel;
    private System.Windows.Forms.Button disprofbutOK;
    private System.Windows.Forms.Button disprofdefbut;
    private System.Windows.Forms.Button disprofbut2;
    private System.Windows.Forms.Button disprofbut1;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.CheckBox disprofchkch14;
    private System.Windows.Forms.CheckBox disprofchkch18;
    private System.Windows.Forms.CheckBox disprofchkch16;
    private System.Windows.Forms.CheckBox disprofchkch15;
    private System.Windows.Forms.CheckBox disprofchkch17;
    private System.Windows.Forms.CheckBox disprofchkch13;
    private System.Windows.Forms.CheckBox disprofchkch12;
    private System.Windows.Forms.CheckBox disprofchkch11;
    
    #region Variable declarations
    /// <summary>
    /// Indices 0-7 hold the reference boxes for channels 1-8 and indices 8-15 the
    /// calibrated-channel boxes, so box i+8 is the same channel as box i, and bit n of each mask
    /// maps to index n or n+8.
    /// </summary>
    private CheckBox[] chebox = new CheckBox[16];
    private LT_8NS1Parent mainWind;
    /// <summary>
    /// idprf_nflg is the result code: -1 after a failed OK, 0 after a saved OK, and 1 or 2 from the
    /// two existing-data buttons. idprf_rads is 0 for one-point and 1 for two-point. idprf_chch and
    /// idprf_civc are the reference and calibrated masks. idprf_idef is 0 while the settings are
    /// marked as defaults and -1 after they are deleted.
    /// </summary>
    private int idprf_nflg, idprf_rads, idprf_chch, idprf_civc, idprf_idef;
    #endregion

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
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.disprofchkch4 = new System.Windows.Forms.CheckBox();
      this.disprofchkch8 = new System.Windows.Forms.CheckBox();
      this.disprofchkch6 = new System.Windows.Forms.CheckBox();
      this.disprofchkch5 = new System.Windows.Forms.CheckBox();
      this.disprofchkch7 = new System.Windows.Forms.CheckBox();
      this.disprofchkch3 = new System.Windows.Forms.CheckBox();
      this.disprofchkch2 = new System.Windows.Forms.CheckBox();
      this.disprofchkch1 = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.disprofbut2 = new System.Windows.Forms.Button();
      this.disprofbut1 = new System.Windows.Forms.Button();
      this.disprofradB2 = new System.Windows.Forms.RadioButton();
      this.disprofradB1 = new System.Windows.Forms.RadioButton();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.disproftextB2 = new System.Windows.Forms.TextBox();
      this.disproftextB1 = new System.Windows.Forms.TextBox();
      this.disprofbutCancel = new System.Windows.Forms.Button();
      this.disprofbutOK = new System.Windows.Forms.Button();
      this.disprofdefbut = new System.Windows.Forms.Button();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.disprofchkch14 = new System.Windows.Forms.CheckBox();
      this.disprofchkch18 = new System.Windows.Forms.CheckBox();
      this.disprofchkch16 = new System.Windows.Forms.CheckBox();
      this.disprofchkch15 = new System.Windows.Forms.CheckBox();
      this.disprofchkch17 = new System.Windows.Forms.CheckBox();
      this.disprofchkch13 = new System.Windows.Forms.CheckBox();
      this.disprofchkch12 = new System.Windows.Forms.CheckBox();
      this.disprofchkch11 = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(64, 20);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(211, 12);
      this.label1.TabIndex = 2;
      this.label1.Text = "複数指定した場合は平均値を基準にします";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.disprofchkch4);
      this.groupBox1.Controls.Add(this.disprofchkch8);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.disprofchkch6);
      this.groupBox1.Controls.Add(this.disprofchkch5);
      this.groupBox1.Controls.Add(this.disprofchkch7);
      this.groupBox1.Controls.Add(this.disprofchkch3);
      this.groupBox1.Controls.Add(this.disprofchkch2);
      this.groupBox1.Controls.Add(this.disprofchkch1);
      this.groupBox1.Location = new System.Drawing.Point(12, 95);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(382, 85);
      this.groupBox1.TabIndex = 94;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = " 基準にするデータを指定 ";
      // 
      // disprofchkch4
      // 
      this.disprofchkch4.AutoSize = true;
      this.disprofchkch4.Location = new System.Drawing.Point(290, 39);
      this.disprofchkch4.Name = "disprofchkch4";
      this.disprofchkch4.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch4.TabIndex = 7;
      this.disprofchkch4.Text = "４チャンネル";
      this.disprofchkch4.UseVisualStyleBackColor = true;
      this.disprofchkch4.Click += new System.EventHandler(this.disprofchkch4_Click);
      // 
      // disprofchkch8
      // 
      this.disprofchkch8.AutoSize = true;
      this.disprofchkch8.Location = new System.Drawing.Point(290, 61);
      this.disprofchkch8.Name = "disprofchkch8";
      this.disprofchkch8.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch8.TabIndex = 6;
      this.disprofchkch8.Text = "８チャンネル";
      this.disprofchkch8.UseVisualStyleBackColor = true;
      this.disprofchkch8.Click += new System.EventHandler(this.disprofchkch8_Click);
      // 
      // disprofchkch6
      // 
      this.disprofchkch6.AutoSize = true;
      this.disprofchkch6.Location = new System.Drawing.Point(114, 61);
      this.disprofchkch6.Name = "disprofchkch6";
      this.disprofchkch6.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch6.TabIndex = 5;
      this.disprofchkch6.Text = "６チャンネル";
      this.disprofchkch6.UseVisualStyleBackColor = true;
      this.disprofchkch6.Click += new System.EventHandler(this.disprofchkch6_Click);
      // 
      // disprofchkch5
      // 
      this.disprofchkch5.AutoSize = true;
      this.disprofchkch5.Location = new System.Drawing.Point(26, 61);
      this.disprofchkch5.Name = "disprofchkch5";
      this.disprofchkch5.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch5.TabIndex = 4;
      this.disprofchkch5.Text = "５チャンネル";
      this.disprofchkch5.UseVisualStyleBackColor = true;
      this.disprofchkch5.Click += new System.EventHandler(this.disprofchkch5_Click);
      // 
      // disprofchkch7
      // 
      this.disprofchkch7.AutoSize = true;
      this.disprofchkch7.Location = new System.Drawing.Point(202, 61);
      this.disprofchkch7.Name = "disprofchkch7";
      this.disprofchkch7.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch7.TabIndex = 3;
      this.disprofchkch7.Text = "７チャンネル";
      this.disprofchkch7.UseVisualStyleBackColor = true;
      this.disprofchkch7.Click += new System.EventHandler(this.disprofchkch7_Click);
      // 
      // disprofchkch3
      // 
      this.disprofchkch3.AutoSize = true;
      this.disprofchkch3.Location = new System.Drawing.Point(202, 39);
      this.disprofchkch3.Name = "disprofchkch3";
      this.disprofchkch3.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch3.TabIndex = 2;
      this.disprofchkch3.Text = "３チャンネル";
      this.disprofchkch3.UseVisualStyleBackColor = true;
      this.disprofchkch3.Click += new System.EventHandler(this.disprofchkch3_Click);
      // 
      // disprofchkch2
      // 
      this.disprofchkch2.AutoSize = true;
      this.disprofchkch2.Location = new System.Drawing.Point(114, 39);
      this.disprofchkch2.Name = "disprofchkch2";
      this.disprofchkch2.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch2.TabIndex = 1;
      this.disprofchkch2.Text = "２チャンネル";
      this.disprofchkch2.UseVisualStyleBackColor = true;
      this.disprofchkch2.Click += new System.EventHandler(this.disprofchkch2_Click);
      // 
      // disprofchkch1
      // 
      this.disprofchkch1.AutoSize = true;
      this.disprofchkch1.Location = new System.Drawing.Point(26, 39);
      this.disprofchkch1.Name = "disprofchkch1";
      this.disprofchkch1.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch1.TabIndex = 0;
      this.disprofchkch1.Text = "１チャンネル";
      this.disprofchkch1.UseVisualStyleBackColor = true;
      this.disprofchkch1.Click += new System.EventHandler(this.disprofchkch1_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.disprofbut2);
      this.groupBox2.Controls.Add(this.disprofbut1);
      this.groupBox2.Controls.Add(this.disprofradB2);
      this.groupBox2.Controls.Add(this.disprofradB1);
      this.groupBox2.Location = new System.Drawing.Point(12, 12);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(382, 77);
      this.groupBox2.TabIndex = 95;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = " 校正方法";
      // 
      // disprofbut2
      // 
      this.disprofbut2.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.disprofbut2.Location = new System.Drawing.Point(196, 43);
      this.disprofbut2.Name = "disprofbut2";
      this.disprofbut2.Size = new System.Drawing.Size(174, 23);
      this.disprofbut2.TabIndex = 3;
      this.disprofbut2.Text = "既存の校正データを無効にする";
      this.disprofbut2.UseVisualStyleBackColor = true;
      this.disprofbut2.Click += new System.EventHandler(this.disprofbut2_Click);
      // 
      // disprofbut1
      // 
      this.disprofbut1.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.disprofbut1.Location = new System.Drawing.Point(10, 43);
      this.disprofbut1.Name = "disprofbut1";
      this.disprofbut1.Size = new System.Drawing.Size(174, 23);
      this.disprofbut1.TabIndex = 2;
      this.disprofbut1.Text = "既存の校正データを有効にする";
      this.disprofbut1.UseVisualStyleBackColor = true;
      this.disprofbut1.Click += new System.EventHandler(this.disprofbut1_Click);
      // 
      // disprofradB2
      // 
      this.disprofradB2.AutoSize = true;
      this.disprofradB2.Location = new System.Drawing.Point(212, 19);
      this.disprofradB2.Name = "disprofradB2";
      this.disprofradB2.Size = new System.Drawing.Size(119, 16);
      this.disprofradB2.TabIndex = 1;
      this.disprofradB2.TabStop = true;
      this.disprofradB2.Text = "低温/高温の２点法";
      this.disprofradB2.UseVisualStyleBackColor = true;
      this.disprofradB2.Click += new System.EventHandler(this.disprofradB2_Click);
      // 
      // disprofradB1
      // 
      this.disprofradB1.AutoSize = true;
      this.disprofradB1.Location = new System.Drawing.Point(26, 19);
      this.disprofradB1.Name = "disprofradB1";
      this.disprofradB1.Size = new System.Drawing.Size(55, 16);
      this.disprofradB1.TabIndex = 0;
      this.disprofradB1.TabStop = true;
      this.disprofradB1.Text = "１点法";
      this.disprofradB1.UseVisualStyleBackColor = true;
      this.disprofradB1.Click += new System.EventHandler(this.disprofradB1_Click);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label6);
      this.groupBox3.Controls.Add(this.label5);
      this.groupBox3.Controls.Add(this.label4);
      this.groupBox3.Controls.Add(this.label3);
      this.groupBox3.Controls.Add(this.label2);
      this.groupBox3.Controls.Add(this.disproftextB2);
      this.groupBox3.Controls.Add(this.disproftextB1);
      this.groupBox3.Location = new System.Drawing.Point(12, 261);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(382, 66);
      this.groupBox3.TabIndex = 96;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = " 誤差の補正値";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(326, 41);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(17, 12);
      this.label6.TabIndex = 6;
      this.label6.Text = "℃";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(142, 41);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(17, 12);
      this.label5.TabIndex = 5;
      this.label5.Text = "℃";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(215, 41);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(29, 12);
      this.label4.TabIndex = 4;
      this.label4.Text = "高温";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(35, 41);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(25, 12);
      this.label3.TabIndex = 3;
      this.label3.Text = "１点";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(64, 21);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(256, 12);
      this.label2.TabIndex = 2;
      this.label2.Text = "得られた温度に補正値を加算して正しい温度とします";
      // 
      // disproftextB2
      // 
      this.disproftextB2.Location = new System.Drawing.Point(250, 38);
      this.disproftextB2.Name = "disproftextB2";
      this.disproftextB2.Size = new System.Drawing.Size(70, 19);
      this.disproftextB2.TabIndex = 1;
      this.disproftextB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // disproftextB1
      // 
      this.disproftextB1.Location = new System.Drawing.Point(66, 38);
      this.disproftextB1.Name = "disproftextB1";
      this.disproftextB1.Size = new System.Drawing.Size(70, 19);
      this.disproftextB1.TabIndex = 0;
      this.disproftextB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // disprofbutCancel
      // 
      this.disprofbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.disprofbutCancel.Location = new System.Drawing.Point(319, 336);
      this.disprofbutCancel.Name = "disprofbutCancel";
      this.disprofbutCancel.Size = new System.Drawing.Size(75, 23);
      this.disprofbutCancel.TabIndex = 106;
      this.disprofbutCancel.Text = "キャンセル";
      // 
      // disprofbutOK
      // 
      this.disprofbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.disprofbutOK.Location = new System.Drawing.Point(223, 336);
      this.disprofbutOK.Name = "disprofbutOK";
      this.disprofbutOK.Size = new System.Drawing.Size(75, 23);
      this.disprofbutOK.TabIndex = 105;
      this.disprofbutOK.Text = "ＯＫ";
      this.disprofbutOK.Click += new System.EventHandler(this.disprofbutOK_Click);
      // 
      // disprofdefbut
      // 
      this.disprofdefbut.Location = new System.Drawing.Point(12, 336);
      this.disprofdefbut.Name = "disprofdefbut";
      this.disprofdefbut.Size = new System.Drawing.Size(60, 23);
      this.disprofdefbut.TabIndex = 107;
      this.disprofdefbut.Text = "Default";
      this.disprofdefbut.Click += new System.EventHandler(this.disprofdefbut_Click);
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.disprofchkch14);
      this.groupBox5.Controls.Add(this.disprofchkch18);
      this.groupBox5.Controls.Add(this.disprofchkch16);
      this.groupBox5.Controls.Add(this.disprofchkch15);
      this.groupBox5.Controls.Add(this.disprofchkch17);
      this.groupBox5.Controls.Add(this.disprofchkch13);
      this.groupBox5.Controls.Add(this.disprofchkch12);
      this.groupBox5.Controls.Add(this.disprofchkch11);
      this.groupBox5.Location = new System.Drawing.Point(12, 186);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(382, 69);
      this.groupBox5.TabIndex = 95;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = " 校正するデータを指定 ";
      // 
      // disprofchkch14
      // 
      this.disprofchkch14.AutoSize = true;
      this.disprofchkch14.Location = new System.Drawing.Point(290, 23);
      this.disprofchkch14.Name = "disprofchkch14";
      this.disprofchkch14.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch14.TabIndex = 7;
      this.disprofchkch14.Text = "４チャンネル";
      this.disprofchkch14.UseVisualStyleBackColor = true;
      this.disprofchkch14.Click += new System.EventHandler(this.disprofchkch14_Click);
      // 
      // disprofchkch18
      // 
      this.disprofchkch18.AutoSize = true;
      this.disprofchkch18.Location = new System.Drawing.Point(290, 45);
      this.disprofchkch18.Name = "disprofchkch18";
      this.disprofchkch18.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch18.TabIndex = 6;
      this.disprofchkch18.Text = "８チャンネル";
      this.disprofchkch18.UseVisualStyleBackColor = true;
      this.disprofchkch18.Click += new System.EventHandler(this.disprofchkch18_Click);
      // 
      // disprofchkch16
      // 
      this.disprofchkch16.AutoSize = true;
      this.disprofchkch16.Location = new System.Drawing.Point(114, 45);
      this.disprofchkch16.Name = "disprofchkch16";
      this.disprofchkch16.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch16.TabIndex = 5;
      this.disprofchkch16.Text = "６チャンネル";
      this.disprofchkch16.UseVisualStyleBackColor = true;
      this.disprofchkch16.Click += new System.EventHandler(this.disprofchkch16_Click);
      // 
      // disprofchkch15
      // 
      this.disprofchkch15.AutoSize = true;
      this.disprofchkch15.Location = new System.Drawing.Point(26, 45);
      this.disprofchkch15.Name = "disprofchkch15";
      this.disprofchkch15.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch15.TabIndex = 4;
      this.disprofchkch15.Text = "５チャンネル";
      this.disprofchkch15.UseVisualStyleBackColor = true;
      this.disprofchkch15.Click += new System.EventHandler(this.disprofchkch15_Click);
      // 
      // disprofchkch17
      // 
      this.disprofchkch17.AutoSize = true;
      this.disprofchkch17.Location = new System.Drawing.Point(202, 45);
      this.disprofchkch17.Name = "disprofchkch17";
      this.disprofchkch17.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch17.TabIndex = 3;
      this.disprofchkch17.Text = "７チャンネル";
      this.disprofchkch17.UseVisualStyleBackColor = true;
      this.disprofchkch17.Click += new System.EventHandler(this.disprofchkch17_Click);
      // 
      // disprofchkch13
      // 
      this.disprofchkch13.AutoSize = true;
      this.disprofchkch13.Location = new System.Drawing.Point(202, 23);
      this.disprofchkch13.Name = "disprofchkch13";
      this.disprofchkch13.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch13.TabIndex = 2;
      this.disprofchkch13.Text = "３チャンネル";
      this.disprofchkch13.UseVisualStyleBackColor = true;
      this.disprofchkch13.Click += new System.EventHandler(this.disprofchkch13_Click);
      // 
      // disprofchkch12
      // 
      this.disprofchkch12.AutoSize = true;
      this.disprofchkch12.Location = new System.Drawing.Point(114, 23);
      this.disprofchkch12.Name = "disprofchkch12";
      this.disprofchkch12.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch12.TabIndex = 1;
      this.disprofchkch12.Text = "２チャンネル";
      this.disprofchkch12.UseVisualStyleBackColor = true;
      this.disprofchkch12.Click += new System.EventHandler(this.disprofchkch12_Click);
      // 
      // disprofchkch11
      // 
      this.disprofchkch11.AutoSize = true;
      this.disprofchkch11.Location = new System.Drawing.Point(26, 23);
      this.disprofchkch11.Name = "disprofchkch11";
      this.disprofchkch11.Size = new System.Drawing.Size(78, 16);
      this.disprofchkch11.TabIndex = 0;
      this.disprofchkch11.Text = "１チャンネル";
      this.disprofchkch11.UseVisualStyleBackColor = true;
      this.disprofchkch11.Click += new System.EventHandler(this.disprofchkch11_Click);
      // 
      // DispProgre2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(407, 364);
      this.Controls.Add(this.groupBox5);
      this.Controls.Add(this.disprofbutCancel);
      this.Controls.Add(this.disprofbutOK);
      this.Controls.Add(this.disprofdefbut);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "DispProgre2";
      this.Text = "  温度センサーの校正条件";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.ResumeLayout(false);

    }

    public DispProgre2(LT_8NS1Parent mainWin, int ikisu, int ibuse)
    {
      InitializeComponent();
      mainWind = mainWin;

      // 0x40 is tested first, so ibuse 0xC0 disables both buttons; otherwise only disprofbut1
      // stays enabled when 0x80 is set, and only disprofbut2 when it is clear.
      if ((ibuse & 0x40) == 0x40)
      {
        disprofbut1.Enabled = false;
        disprofbut2.Enabled = false;
      }
      else if ((ibuse & 0x80) == 0x80)
      {
        disprofbut2.Enabled = false;
      }
      else
      {
        disprofbut1.Enabled = false;
      }

      chebox[0] = disprofchkch1;
      chebox[1] = disprofchkch2;
      chebox[2] = disprofchkch3;
      chebox[3] = disprofchkch4;
      chebox[4] = disprofchkch5;
      chebox[5] = disprofchkch6;
      chebox[6] = disprofchkch7;
      chebox[7] = disprofchkch8;
      chebox[8] = disprofchkch11;
      chebox[9] = disprofchkch12;
      chebox[10] = disprofchkch13;
      chebox[11] = disprofchkch14;
      chebox[12] = disprofchkch15;
      chebox[13] = disprofchkch16;
      chebox[14] = disprofchkch17;
      chebox[15] = disprofchkch18;
    }

    public void SetdisprfStr(int indx, string stt)
    {
      if (stt == null) stt = "";

      if (indx == 0)
        disproftextB1.Text = stt;
      if (indx == 1)
        disproftextB2.Text = stt;
    }

    public void SetdisprfInt(int indx, int idat)
    {
      if (indx == 0)
      {
        idprf_rads = idat;
        // Any mode other than 0 or 1, for example 5, falls back to one-point, so dispradSet only
        // ever sees 0 or 1.
        if (idprf_rads < 0 || idprf_rads > 1) idprf_rads = 0;
      }
      if (indx == 1)
        idprf_chch = idat;
      if (indx == 2)
        idprf_civc = idat;
    }

    /// <summary>
    /// Reads idprf_rads, idprf_chch and idprf_civc, so the SetdisprfInt calls must come first.
    /// Setting Checked here does not raise the Click handlers, so the masks change only through the
    /// explicit clear below.
    /// </summary>
    public void DisProfSet(int idef)
    {
      try
      {
        int i;
        int iw = 1;

        idprf_idef = idef;
        if (idef == 0)
          disprofdefbut.BackColor = Color.LawnGreen;
        else
          disprofdefbut.BackColor = SystemColors.Control;

        dispradSet();

        // Bit i of the reference mask checks box i; for example, idprf_chch 0x05 checks channels 1
        // and 3.
        for (i = 0; i < 8; i++)
        {
          chebox[i].Checked = false;
          if ((idprf_chch & iw) != 0)
            chebox[i].Checked = true;
          iw <<= 1;
        }

        iw = 1;
        for (i = 8; i < 16; i++)
        {
          chebox[i].Checked = false;
          if ((idprf_civc & iw) != 0)
            chebox[i].Checked = true;
          iw <<= 1;
        }

        for (i = 0; i < 8; i++)
        {
          // Channels for which GetTempVolt is not 1 are unchecked and disabled in both groups,
          // and dropped from the reference mask, which the parent averages without that test.
          if (mainWind.GetTempVolt(i) == 1)
          {
            chebox[i].Enabled = true;
            chebox[i + 8].Enabled = true;
          }
          else
          {
            idprf_chch &= ~(1 << i);
            chebox[i].Checked = false;
            // Only the reference mask is cleared; the channel's bit in idprf_civc stays set even
            // though its box is unchecked.
            chebox[i + 8].Checked = false;
            chebox[i].Enabled = false;
            chebox[i + 8].Enabled = false;
          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show("Error5301: " + e.Message);
      }
    }

    private void dispradSet()
    {
      if (idprf_rads == 0)
      {
        disprofradB1.Checked = true;
        disprofradB2.Checked = false;
        // The second box is editable only in two-point mode, which matches the OK handler parsing
        // it only when idprf_rads is 1.
        disproftextB2.Enabled = false;
        label3.Text = "１点";
      }
      else
      {
        disprofradB1.Checked = false;
        disprofradB2.Checked = true;
        disproftextB2.Enabled = true;
        label3.Text = "低温";
      }
    }

    //＝＝＝表示器内データの参照（文字列型）
    public string GetdisprfStr(int indx)
    {
      if (indx == 0)
        return (disproftextB1.Text);
      if (indx == 1)
        return (disproftextB2.Text);
      return ("");
    }

    //＝＝＝表示器内データの参照（整数型）
    public int GetdisprfDat(int indx)
    {
      if (indx == -1)
        return (idprf_nflg);
      if (indx == 0)
        return (idprf_rads);
      if (indx == 1)
        return (idprf_chch);
      if (indx == 2)
        return (idprf_civc);
      return (0);
    }

    private void disprofbutOK_Click(object sender, EventArgs e)
    {
      // Set to -1 before validation so that every early return or parse error leaves a failure
      // code; only the full path reaches 0. Because this button carries DialogResult.OK, a modal
      // dialog still closes on those returns.
      idprf_nflg = -1;
      try
      {
        double dv = Convert.ToDouble(disproftextB1.Text);
        int iref;
        int i;
        int ical = 0;

        // The value itself is tested, so 10.5 and -10.5 are rejected.
        if (dv < -10 || dv > 10)
        {
          MessageBox.Show("誤差の範囲は±１０℃以内にしてください。");
          return;
        }

        if (idprf_rads == 1)
        {
          dv = Convert.ToDouble(disproftextB2.Text);
          if (dv < -10 || dv > 10)
          {
            MessageBox.Show("誤差の範囲は±１０℃以内にしてください。");
            return;
          }
        }

        iref = 0;
        for (i = 0; i < 8; i++)
        {
          // Only enabled channels are counted, so a checked box on a disabled channel cannot
          // satisfy either test; calibration box i+8 is counted under the same enable test as box
          // i.
          if (chebox[i].Enabled)
          {
            if (chebox[i].Checked) iref++;
            if (chebox[i + 8].Checked) ical++;
          }
        }
        if (iref == 0)
        {
          MessageBox.Show("基準にするチャンネルがありません。");
          return;
        }

        if (ical == 0)
        {
          MessageBox.Show("校正するチャンネルがありません。");
          return;
        }

        // The mode and masks are read through GetdisprfDat, so the registry receives the field
        // values that the Click handlers keep in step with the boxes.
        RegistryCon.SetRegData("DprfTL8S", "radselet", GetdisprfDat(0));
        RegistryCon.SetRegData("DprfTL8S", "convchan", GetdisprfDat(1));
        RegistryCon.SetRegData("DprfTL8S", "kouschan", GetdisprfDat(2));
        RegistryCon.SetRegData("DprfTL8S", "gosalowt", disproftextB1.Text);
        RegistryCon.SetRegData("DprfTL8S", "gosahigt", disproftextB2.Text);

        idprf_nflg = 0;
      }
      catch (Exception er)
      {
        MessageBox.Show("指定した値が正しくありません。" + er.Message);
      }
    }

    private void disprofbut1_Click(object sender, EventArgs e)
    {
      // The button's DialogResult.OK closes a modal dialog right after this, skipping the
      // validation and registry write done by the OK handler.
      idprf_nflg = 1;
    }

    private void disprofbut2_Click(object sender, EventArgs e)
    {
      idprf_nflg = 2;
    }

    private void disprofdefbut_Click(object sender, EventArgs e)
    {
      // Yes and No both delete the parent's default file first, and a failed delete is swallowed.
      // No then clears the default marker, while Cancel changes nothing.
      DialogResult result = MessageBox.Show("デフォルトの条件を記録しますか？", "", MessageBoxButtons.YesNoCancel);

      if (result == DialogResult.Yes || result == DialogResult.No)
      {
        try
        {
          System.IO.File.Delete(mainWind.MaiGetFilDef(9));
          if (result == DialogResult.No)
          {
            disprofdefbut.BackColor = SystemColors.Control;
            idprf_idef = -1;
          }
        }
        catch { }
      }

      if (result == DialogResult.Yes)
      {
        int kx;
        // kx 0-2 passes the mode and the two masks, and kx 0-1 below passes the two correction
        // strings, matching the indices of GetdisprfDat and GetdisprfStr.
        for (kx = 0; kx < 3; kx++)
        {
          mainWind.main_SetDefint(kx, GetdisprfDat(kx)); //メインパラメータの保管
        }

        for (kx = 0; kx < 2; kx++)
        {
          mainWind.main_Setdefstr(kx, GetdisprfStr(kx));
        }

        mainWind.MaidispWritDef(9);
        disprofdefbut.BackColor = Color.LawnGreen;
        idprf_idef = 0;
      }
    }

    /// <summary>
    /// Called from a Click handler after the CheckBox has already toggled Checked, so the box's
    /// current state is the new one.
    /// </summary>
    private void dprofchk_set0(int isel)
    {
      int irg = 1;
      irg <<= isel;

      if (chebox[isel].Checked)
        idprf_chch |= irg;
      else
      {
        // Clearing uses a 9-bit mask: for isel 2, irg 0x004 becomes 0x1FB, so the AND clears bit 2
        // and also any bit above bit 8.
        irg ^= 0x1FF;
        idprf_chch &= irg;
      }
    }

    /// <summary>
    /// Works like dprofchk_set0 but reads box isel+8 and updates the calibrated-channel mask
    /// instead.
    /// </summary>
    private void dprofchk_set8(int isel)
    {
      int irg = 1;
      irg <<= isel;

      if (chebox[isel + 8].Checked)
        idprf_civc |= irg;
      else
      {
        irg ^= 0x1FF;
        idprf_civc &= irg;
      }
    }

    /// <summary>
    /// The reference-group handlers for channels 1-8 pass zero-based bit numbers 0-7.
    /// </summary>
    private void disprofchkch1_Click(object sender, EventArgs e)
    {
      dprofchk_set0(0);
    }

    private void disprofchkch2_Click(object sender, EventArgs e)
    {
      dprofchk_set0(1);
    }

    private void disprofchkch3_Click(object sender, EventArgs e)
    {
      dprofchk_set0(2);
    }

    private void disprofchkch4_Click(object sender, EventArgs e)
    {
      dprofchk_set0(3);
    }

    private void disprofchkch5_Click(object sender, EventArgs e)
    {
      dprofchk_set0(4);
    }

    private void disprofchkch6_Click(object sender, EventArgs e)
    {
      dprofchk_set0(5);
    }

    private void disprofchkch7_Click(object sender, EventArgs e)
    {
      dprofchk_set0(6);
    }

    private void disprofchkch8_Click(object sender, EventArgs e)
    {
      dprofchk_set0(7);
    }

    /// <summary>
    /// The calibrated-group handlers pass the same bit numbers 0-7, which dprofchk_set8 offsets by
    /// 8 when reading the box.
    /// </summary>
    private void disprofchkch11_Click(object sender, EventArgs e)
    {
      dprofchk_set8(0);
    }

    private void disprofchkch12_Click(object sender, EventArgs e)
    {
      dprofchk_set8(1);
    }

    private void disprofchkch13_Click(object sender, EventArgs e)
    {
      dprofchk_set8(2);
    }

    private void disprofchkch14_Click(object sender, EventArgs e)
    {
      dprofchk_set8(3);
    }

    private void disprofchkch15_Click(object sender, EventArgs e)
    {
      dprofchk_set8(4);
    }

    private void disprofchkch16_Click(object sender, EventArgs e)
    {
      dprofchk_set8(5);
    }

    private void disprofchkch17_Click(object sender, EventArgs e)
    {
      dprofchk_set8(6);
    }

    private void disprofchkch18_Click(object sender, EventArgs e)
    {
      dprofchk_set8(7);
    }

    private void disprofradB1_Click(object sender, EventArgs e)
    {
      // The mode field is updated before dispradSet, which reads it to set the radios and enable
      // or disable the second box.
      idprf_rads = 0;
      dispradSet();
    }

    private void disprofradB2_Click(object sender, EventArgs e)
    {
      idprf_rads = 1;
      dispradSet();
    }
  }
}
