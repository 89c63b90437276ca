/*
 * Shows a progress label and bar while the main window runs a text conversion or a data save, and
 * lets the user stop it. DisProstrsta clears the stop flag and runs the chosen job inside the
 * call. While the job runs, DisProgrePer and DisProgreLab repaint and pump messages. That is when
 * the 中止 button or a window close can set the flag that GetProgreAbflg reports.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8NS1
{
	// ============================================================
	//	クラス名：進捗状況表示 クラス
	//	適　　要：テキスト変換、計測データの保存の進捗を表示し、
	//	　　　　　中止ボタンで処理を中断する
	// ============================================================
	public class DispProgres : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button disprobutStop;

		#region Variable declarations
		private LT_8NS1Parent mainWind;
		private int ipro_abfg;		// 1:中止が押された
		#endregion

		// ------------------------------------------------------------------------
		//	進捗状況表示 コンストラクタ
		// ------------------------------------------------------------------------
		public DispProgres(LT_8NS1Parent mainWin)
		{
			InitializeComponent();
			mainWind = mainWin;
			ipro_abfg = 0;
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
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.disprobutStop = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 28);
			this.progressBar1.Maximum = 100;
			this.progressBar1.Minimum = 0;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(256, 18);
			this.progressBar1.TabIndex = 1;
			// 
			// disprobutStop
			// 
			this.disprobutStop.Location = new System.Drawing.Point(193, 54);
			this.disprobutStop.Name = "disprobutStop";
			this.disprobutStop.Size = new System.Drawing.Size(75, 23);
			this.disprobutStop.TabIndex = 2;
			this.disprobutStop.Text = "中止";
			this.disprobutStop.UseVisualStyleBackColor = true;
			this.disprobutStop.Click += new System.EventHandler(this.disprobutStop_Click);
			// 
			// DispProgres
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(280, 86);
			this.Controls.Add(this.disprobutStop);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DispProgres";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = " 進捗状況";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DispProgres_FormClosing);
			this.ResumeLayout(false);

		}

		//＝＝＝中止フラグの参照（1:中止）
		public int GetProgreAbflg()
		{
			return (ipro_abfg);
		}

		//＝＝＝進捗の表示（0〜100％）
		public void DisProgrePer(int iper)
		{
			// ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum 0 to
			// Maximum 100, so callers pass a percentage; e.g. 37 fills a little over a third of
			// the bar.
			progressBar1.Value = iper;
			progressBar1.Refresh();
			// The job loops never pump messages themselves; this lets the 中止 button be clicked.
			Application.DoEvents();
		}

		//＝＝＝進捗の文字表示
		public void DisProgreLab(string stt)
		{
			label1.Text = stt;
			label1.Refresh();
			Application.DoEvents();
		}

		//＝＝＝処理の開始 0:テキスト変換 1:計測データの保存
		public void DisProstrsta(int ijob)
		{
			// Clearing the flag first keeps a stop pressed during an earlier job from ending this
			// one at once.
			ipro_abfg = 0;
			progressBar1.Value = 0;
			label1.Text = "";
			this.Refresh();
			// An ijob other than 0 or 1 only resets the display and returns.
			if (ijob == 0)
			{
				mainWind.DocConvTextSub();
			}
			else if (ijob == 1)
			{
				// Model code 10 is the two-channel logger (LT-2); the others have eight channels.
				if ((mainWind.GetDocm_Hlong(120) & 0xff) == 10)
					mainWind.GetDaSavLT2Sub();
				else
					mainWind.GetDataSaveSub();
			}
		}

		private void disprobutStop_Click(object sender, EventArgs e)
		{
			ipro_abfg = 1;
		}

		private void DispProgres_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The parent keeps this window and only toggles Visible, so a close by the user is
			// cancelled and taken as a press of 中止.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				ipro_abfg = 1;
			}
		}
	}
}
