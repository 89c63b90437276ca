/*
 * Floating stop window shared by real-time measurement and temperature-sensor calibration. The
 * caller sets title, info text, button caption, colour and enabled state, then polls GetdisstbDat
 * in its own loop. A click sets a latched flag to 1, and so does a user close while the button is
 * enabled. The flag stays set until Resetdisstbfg, so each step that waits for a press must reset
 * it first or it will see the earlier press. Setdisisel stores the use and switches the window
 * caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8NS1
{
	// ============================================================
	//	クラス名：ストップボタン表示 クラス
	//	適　　要：リアルタイム測定の終了、温度センサー校正の進行に使う
	//	　　　　　フローティングウィンドウ
	// ============================================================
	public class DispStopB : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button disstobbut1;
		private System.Windows.Forms.ProgressBar progressBar1;

		#region Variable declarations
		private LT_8NS1Parent mainWind;
		private int idstb_flag;		// 1:ボタンが押された
		private int idstb_isel;		// 0:リアルタイム終了 1:温度校正
		#endregion

		// ------------------------------------------------------------------------
		//	ストップボタン表示 コンストラクタ
		// ------------------------------------------------------------------------
		public DispStopB(LT_8NS1Parent mainWin)
		{
			InitializeComponent();
			mainWind = mainWin;
			idstb_flag = 0;
			idstb_isel = 0;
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
			this.disstobbut1 = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "";
			// 
			// disstobbut1
			// 
			this.disstobbut1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold);
			this.disstobbut1.Location = new System.Drawing.Point(8, 44);
			this.disstobbut1.Name = "disstobbut1";
			this.disstobbut1.Size = new System.Drawing.Size(184, 44);
			this.disstobbut1.TabIndex = 2;
			this.disstobbut1.Text = "終了";
			this.disstobbut1.UseVisualStyleBackColor = false;
			this.disstobbut1.Click += new System.EventHandler(this.disstobbut1_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(8, 94);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(184, 14);
			this.progressBar1.TabIndex = 3;
			// 
			// DispStopB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(200, 114);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.disstobbut1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DispStopB";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = " ストップ";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DispStopB_FormClosing);
			this.ResumeLayout(false);

		}

		//＝＝＝情報ラベルの表示
		public void disstobLab(string stt)
		{
			// Unlike DispProgres, these setters neither refresh nor pump messages, so new text is
			// painted when messages are next processed.
			label2.Text = stt;
		}

		//＝＝＝タイトル行の表示
		public void disstobTit(string stt)
		{
			label1.Text = stt;
		}

		//＝＝＝ボタン文字の表示
		public void disstobBut(string stt)
		{
			disstobbut1.Text = stt;
		}

		//＝＝＝ボタンの色
		public void disstobBCol(Color col)
		{
			disstobbut1.BackColor = col;
		}

		//＝＝＝ボタンの有効・無効
		public void disstobBEnb(bool benb)
		{
			disstobbut1.Enabled = benb;
		}

		//＝＝＝ボタンが押されたか（1:押された）
		public int GetdisstbDat()
		{
			return (idstb_flag);
		}

		//＝＝＝押されたフラグの解除
		public void Resetdisstbfg()
		{
			idstb_flag = 0;
		}

		//＝＝＝用途の設定 0:リアルタイム終了 1:温度校正
		public void Setdisisel(int isel)
		{
			idstb_isel = isel;
			if (idstb_isel == 1)
				this.Text = " 温度センサーの校正";
			else
				this.Text = " リアルタイム測定";
		}

		//＝＝＝プログレスバーの表示・非表示
		public void SetProgBVis(bool bvis)
		{
			// Nothing in this class sets the bar's value; it starts at 0, and only its visibility
			// is controlled here.
			progressBar1.Visible = bvis;
		}

		private void disstobbut1_Click(object sender, EventArgs e)
		{
			// Repeated clicks leave the flag at 1; nothing counts them.
			idstb_flag = 1;
		}

		private void DispStopB_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The parent keeps this window and only toggles Visible, so a close by the user is
			// cancelled and taken as a press of the button (when the button may be pressed).
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				if (disstobbut1.Enabled)
					idstb_flag = 1;
			}
		}
	}
}
