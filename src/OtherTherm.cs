/*
 * Lets the user pick one of seven LT-ST probes for a channel. The constructor preselects the list
 * entry for the model id it is given. ＯＫ turns the selected entry back into a model id, with
 * sensor code 4, and sets the result flag to 0. The caller reads all three through GetoththrDat
 * after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8NS1
{
	// ============================================================
	//	クラス名：ＬＴ−Ｓｔ プローブ選択 クラス
	//	適　　要：チャンネルに接続するＬＴ−Ｓｔ プローブを選ぶ
	//	　　　　　（センサーコード４、日機装サーモ）
	// ============================================================
	public class OtherTherm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox oththrlisB1;
		private System.Windows.Forms.Button oththrbutOK;
		private System.Windows.Forms.Button oththrbutCancel;

		#region Variable declarations
		// Model ids of the probes in list order; tent maps a model id back to the list index
		// (the same tables as SetofLT2Co.SOCDispSub).
		private int[] ithr_ids = {0, 1, 6, 7, 8, 9, 10};
		private int[] tent = {0, 1, 3, 3, 3, 3, 2, 3, 4, 5, 6, 3};
		private int ioth_kisu;
		private int ioth_nflg;
		private int ioth_sens;
		private int ioth_rang;
		#endregion

		// ------------------------------------------------------------------------
		//	ＬＴ−Ｓｔ プローブ選択 コンストラクタ
		// ------------------------------------------------------------------------
		public OtherTherm(int kisu, int irange)
		{
			InitializeComponent();
			ioth_kisu = kisu;
			ioth_nflg = -1;
			ioth_sens = 4;
			ioth_rang = irange;
			// Ids without an entry of their own (2 to 5 and 11) and ids out of range select index
			// 3, so ＯＫ turns such an id into 7. For example, irange 8 gives tent[8] = 4 (LT-ST11),
			// and back ithr_ids[4] = 8.
			if (irange >= 0 && irange < tent.Length)
				oththrlisB1.SelectedIndex = tent[irange];
			else
				oththrlisB1.SelectedIndex = 3;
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
			this.oththrlisB1 = new System.Windows.Forms.ListBox();
			this.oththrbutOK = new System.Windows.Forms.Button();
			this.oththrbutCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "プローブを選択してください";
			// 
			// oththrlisB1
			// 
			this.oththrlisB1.FormattingEnabled = true;
			this.oththrlisB1.ItemHeight = 12;
			this.oththrlisB1.Items.AddRange(new object[] {
			"LT-ST03(-70～ +20℃)",
			"LT-ST04(-50～ +40℃)",
			"LT-ST06(-25～ +90℃)",
			"LT-ST08( 0～120℃)",
			"LT-ST11(30～150℃)",
			"LT-ST14(60～150℃)",
			"LT-ST15(90～150℃)"});
			this.oththrlisB1.Location = new System.Drawing.Point(12, 28);
			this.oththrlisB1.Name = "oththrlisB1";
			this.oththrlisB1.Size = new System.Drawing.Size(190, 88);
			this.oththrlisB1.TabIndex = 1;
			// 
			// oththrbutOK
			// 
			this.oththrbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.oththrbutOK.Location = new System.Drawing.Point(28, 126);
			this.oththrbutOK.Name = "oththrbutOK";
			this.oththrbutOK.Size = new System.Drawing.Size(75, 23);
			this.oththrbutOK.TabIndex = 2;
			this.oththrbutOK.Text = "設定";
			this.oththrbutOK.UseVisualStyleBackColor = true;
			this.oththrbutOK.Click += new System.EventHandler(this.oththrbutOK_Click);
			// 
			// oththrbutCancel
			// 
			this.oththrbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.oththrbutCancel.Location = new System.Drawing.Point(115, 126);
			this.oththrbutCancel.Name = "oththrbutCancel";
			this.oththrbutCancel.Size = new System.Drawing.Size(75, 23);
			this.oththrbutCancel.TabIndex = 3;
			this.oththrbutCancel.Text = "キャンセル";
			this.oththrbutCancel.UseVisualStyleBackColor = true;
			// 
			// OtherTherm
			// 
			this.AcceptButton = this.oththrbutOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.oththrbutCancel;
			this.ClientSize = new System.Drawing.Size(214, 158);
			this.Controls.Add(this.oththrbutCancel);
			this.Controls.Add(this.oththrbutOK);
			this.Controls.Add(this.oththrlisB1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "OtherTherm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " ＬＴ−Ｓｔ プローブの選択";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		//＝＝＝表示器内データの参照（-1:結果 0:センサーコード 1:機種）
		public int GetoththrDat(int indx)
		{
			if (indx == -1)
				return (ioth_nflg);
			if (indx == 0)
				return (ioth_sens);
			if (indx == 1)
				return (ioth_rang);
			return (0);
		}

		private void oththrbutOK_Click(object sender, EventArgs e)
		{
			ioth_sens = 4;		// 日機装サーモ
			ioth_rang = ithr_ids[oththrlisB1.SelectedIndex];
			ioth_nflg = 0;
		}
	}
}
