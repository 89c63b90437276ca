/*
 * Shows a small fixed dialog with the product name and assembly version. The constructor fills
 * both in at run time. The single ＯＫ button is both accept and cancel button, so Enter, Esc or a
 * click all close a modal showing with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LT_8NS1
{
	// ============================================================
	//	クラス名：バージョン情報 クラス
	//	適　　要：製品名とバージョンを表示する
	// ============================================================
	public class AboutBox : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button aboutbutOK;

		// ------------------------------------------------------------------------
		//	バージョン情報 コンストラクタ
		// ------------------------------------------------------------------------
		public AboutBox()
		{
			InitializeComponent();
			// The designer texts are only defaults: both labels are overwritten here, and AutoSize
			// lets them grow to fit the real strings.
			label1.Text = Application.ProductName;
			label2.Text = "バージョン " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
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
			this.aboutbutOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "LT_8NS1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(20, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "バージョン";
			// 
			// aboutbutOK
			// 
			this.aboutbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.aboutbutOK.Location = new System.Drawing.Point(157, 64);
			this.aboutbutOK.Name = "aboutbutOK";
			this.aboutbutOK.Size = new System.Drawing.Size(75, 23);
			this.aboutbutOK.TabIndex = 2;
			this.aboutbutOK.Text = "ＯＫ";
			this.aboutbutOK.UseVisualStyleBackColor = true;
			// 
			// AboutBox
			// 
			this.AcceptButton = this.aboutbutOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.aboutbutOK;
			this.ClientSize = new System.Drawing.Size(244, 97);
			this.Controls.Add(this.aboutbutOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " バージョン情報";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
