/*
 * Dialog that sets, relabels or deletes a mark at a data position. The constructor finds the
 * stored mark nearest the given position. It then reads the last mode and the new-mark label from
 * the registry. Bit 0 of idmpk_dach selects existing-mark mode, and CalMoPekSet redraws the
 * controls to match it. The radio handlers stash the other mode's text before switching. After the
 * dialog closes, the caller reads the results through GetCalMpkDat and GetcalmpkStr.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LT_8NS1
{
	public class CalMouPek : Form
	{
		private IContainer components;

		private LT_8NS1Parent mainWind;

		/// <summary>
		/// Index in array 3 of the chosen existing mark.
		/// </summary>
		private int idmpk_kipp;

		/// <summary>
		/// Mode flags kept in the registry; bit 0 set means the existing mark is edited or deleted.
		/// </summary>
		private int idmpk_dach;

		/// <summary>
		/// Outcome set by the OK buttons: -1 on a bad position, 0 after setting or relabelling, 1
		/// after deletion.
		/// </summary>
		private int idmpk_nflg;

		private long ldmpk_ltem;

		/// <summary>
		/// Position of the existing mark, or -1 when there is none; replaced by the typed position
		/// on OK.
		/// </summary>
		private long ldmpk_lstp;

		/// <summary>
		/// First-line label of the existing mark.
		/// </summary>
		private string sdmpk_sthy;

		/// <summary>
		/// Label for a new mark, loaded from and saved to the registry.
		/// </summary>
		private string sdmpk_stem;

		private Button calmopkbutOK2;

		private Button calmopkbutCancel;

		private Button calmopkbutOK1;

		private GroupBox groupBox1;

		private Label label12;

		private TextBox calmopktexB1;

		private TextBox calmopktexB2;

		private Label label5;

		private RadioButton calmopkrad2;

		private RadioButton calmopkrad1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.calmopkbutOK2 = new System.Windows.Forms.Button();
			this.calmopkbutCancel = new System.Windows.Forms.Button();
			this.calmopkbutOK1 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.calmopktexB1 = new System.Windows.Forms.TextBox();
			this.calmopktexB2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.calmopkrad2 = new System.Windows.Forms.RadioButton();
			this.calmopkrad1 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.calmopkbutOK2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.calmopkbutOK2.Location = new System.Drawing.Point(124, 116);
			this.calmopkbutOK2.Name = "calmopkbutOK2";
			this.calmopkbutOK2.Size = new System.Drawing.Size(88, 23);
			this.calmopkbutOK2.TabIndex = 55;
			this.calmopkbutOK2.Text = "マークの削除";
			this.calmopkbutOK2.Click += new System.EventHandler(this.calmopkbutOK2_Click);
			this.calmopkbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.calmopkbutCancel.Location = new System.Drawing.Point(247, 116);
			this.calmopkbutCancel.Name = "calmopkbutCancel";
			this.calmopkbutCancel.Size = new System.Drawing.Size(75, 23);
			this.calmopkbutCancel.TabIndex = 54;
			this.calmopkbutCancel.Text = "キャンセル";
			this.calmopkbutOK1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.calmopkbutOK1.Location = new System.Drawing.Point(12, 116);
			this.calmopkbutOK1.Name = "calmopkbutOK1";
			this.calmopkbutOK1.Size = new System.Drawing.Size(88, 23);
			this.calmopkbutOK1.TabIndex = 53;
			this.calmopkbutOK1.Text = "マークの設定";
			this.calmopkbutOK1.Click += new System.EventHandler(this.calmopkbutOK1_Click);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.calmopktexB1);
			this.groupBox1.Controls.Add(this.calmopktexB2);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new System.Drawing.Point(13, 33);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(309, 75);
			this.groupBox1.TabIndex = 52;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " マークの指定 ";
			this.label12.Location = new System.Drawing.Point(31, 22);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(64, 12);
			this.label12.TabIndex = 54;
			this.label12.Text = "データ位置";
			this.calmopktexB1.Location = new System.Drawing.Point(111, 18);
			this.calmopktexB1.Name = "calmopktexB1";
			this.calmopktexB1.Size = new System.Drawing.Size(84, 19);
			this.calmopktexB1.TabIndex = 51;
			this.calmopktexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.calmopktexB2.Location = new System.Drawing.Point(111, 46);
			this.calmopktexB2.Name = "calmopktexB2";
			this.calmopktexB2.Size = new System.Drawing.Size(48, 19);
			this.calmopktexB2.TabIndex = 52;
			this.label5.Location = new System.Drawing.Point(31, 50);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 12);
			this.label5.TabIndex = 50;
			this.label5.Text = "標記の指定";
			this.calmopkrad2.AutoSize = true;
			this.calmopkrad2.Location = new System.Drawing.Point(177, 9);
			this.calmopkrad2.Name = "calmopkrad2";
			this.calmopkrad2.Size = new System.Drawing.Size(84, 16);
			this.calmopkrad2.TabIndex = 51;
			this.calmopkrad2.TabStop = true;
			this.calmopkrad2.Text = "既存のマーク";
			this.calmopkrad2.UseVisualStyleBackColor = true;
			this.calmopkrad2.Click += new System.EventHandler(this.calmopkrad2_Click);
			this.calmopkrad1.AutoSize = true;
			this.calmopkrad1.Location = new System.Drawing.Point(45, 9);
			this.calmopkrad1.Name = "calmopkrad1";
			this.calmopkrad1.Size = new System.Drawing.Size(81, 16);
			this.calmopkrad1.TabIndex = 50;
			this.calmopkrad1.TabStop = true;
			this.calmopkrad1.Text = "新しいマーク";
			this.calmopkrad1.UseVisualStyleBackColor = true;
			this.calmopkrad1.Click += new System.EventHandler(this.calmopkrad1_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(334, 147);
			base.Controls.Add(this.calmopkbutOK2);
			base.Controls.Add(this.calmopkbutCancel);
			base.Controls.Add(this.calmopkbutOK1);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.calmopkrad2);
			base.Controls.Add(this.calmopkrad1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "CalMouPek";
			this.Text = "　マークの設定と削除";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public CalMouPek(LT_8NS1Parent mainWin, long lstp)
		{
			this.InitializeComponent();
			this.mainWind = mainWin;
			this.ldmpk_ltem = lstp;
			this.ldmpk_lstp = -1L;
			this.sdmpk_sthy = "";
			this.idmpk_kipp = this.mainWind.DocMakSearM(lstp, 0);
			if (this.idmpk_kipp > 0 && this.idmpk_kipp < this.mainWind.GetDoc_ArrayC(3))
			{
				long lprev = this.mainWind.GetDoc_AryLon13(this.idmpk_kipp - 1, 3);
				long lmark = this.mainWind.GetDoc_AryLon13(this.idmpk_kipp, 3);
				// The previous mark wins when the found index is the last entry or when it is at
				// least as near. For example, marks at 100 and 200 with lstp 150 give 50 >= 50, so
				// 100 is chosen.
				if (this.idmpk_kipp == this.mainWind.GetDoc_ArrayC(3) - 1 || (this.idmpk_kipp > 1 && lmark - lstp >= lstp - lprev))
				{
					lmark = lprev;
					this.idmpk_kipp--;
				}
				this.ldmpk_lstp = lmark;
				// Only the first line is the label; GetcalmpkStr returns the remaining lines.
				this.sdmpk_sthy = this.mainWind.GetDoc_AryStr24(this.idmpk_kipp, 4).Split('\n')[0];
			}
			// The default 0 means new-mark mode on first use.
			this.idmpk_dach = RegistryCon.GetRegData("CalMPL8S", "CalSelC1", 0);
			this.sdmpk_stem = RegistryCon.GetRegData("CalMPL8S", "CalNewH1");
			if (this.ldmpk_lstp < 0L)
			{
				// With no mark nearby, clearing bit 0 forces new-mark mode even if the registry
				// held existing-mark mode.
				this.idmpk_dach &= 14;
				this.calmopkrad2.Enabled = false;
			}
			this.CalMoPekSet();
		}

		public void CalMoPekSet()
		{
			try
			{
				this.calmopkrad1.Checked = false;
				this.calmopkrad2.Checked = false;
				if ((this.idmpk_dach & 1) == 1)
				{
					this.calmopkrad2.Checked = true;
					this.calmopktexB1.Text = this.ldmpk_lstp.ToString();
					// The position is locked here because it comes from the found mark.
					this.calmopktexB1.Enabled = false;
					this.calmopktexB2.Text = this.sdmpk_sthy;
					this.calmopkbutOK1.Text = "標記の変更";
					this.calmopkbutOK2.Visible = true;
				}
				else
				{
					this.calmopkrad1.Checked = true;
					this.calmopktexB1.Text = this.ldmpk_ltem.ToString();
					this.calmopktexB1.Enabled = true;
					this.calmopktexB2.Text = this.sdmpk_stem;
					this.calmopkbutOK1.Text = "マークの設定";
					this.calmopkbutOK2.Visible = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error7101: " + ex.Message);
			}
		}

		public string GetcalmpkStr(int indx)
		{
			if (indx == 0)
			{
				return this.calmopktexB2.Text;
			}
			if (indx == 1 && (this.idmpk_dach & 1) == 1)
			{
				// The comment of the existing mark is kept when its label is changed.
				string[] slines = this.mainWind.GetDoc_AryStr24(this.idmpk_kipp, 4).Split(new char[] { '\n' }, 2);
				return slines.Length > 1 ? slines[1] : "";
			}
			return "";
		}

		public long GetCalMpkDat(int indx)
		{
			// Index -1 gives the outcome, 0 the position, 1 the mode flags and 2 the mark index;
			// any other index gives 0.
			if (indx == -1)
			{
				return this.idmpk_nflg;
			}
			if (indx == 0)
			{
				return this.ldmpk_lstp;
			}
			if (indx == 1)
			{
				return this.idmpk_dach;
			}
			if (indx == 2)
			{
				return this.idmpk_kipp;
			}
			return 0L;
		}

		private void calmpkOK_Ck()
		{
			// Starts as failure, so a parse error leaves -1 for the caller; both buttons still
			// close the dialog with OK.
			this.idmpk_nflg = -1;
			try
			{
				this.ldmpk_lstp = Convert.ToInt64(this.calmopktexB1.Text);
				RegistryCon.SetRegData("CalMPL8S", "CalSelC1", this.idmpk_dach);
				if ((this.idmpk_dach & 1) == 0)
				{
					// Only a new-mark label is saved, so an existing mark's label never becomes
					// the next default.
					RegistryCon.SetRegData("CalMPL8S", "CalNewH1", this.calmopktexB2.Text);
				}
				this.idmpk_nflg = 0;
			}
			catch (Exception ex)
			{
				MessageBox.Show("指定した値が正しくありません。" + ex.Message);
			}
		}

		private void calmopkbutOK1_Click(object sender, EventArgs e)
		{
			this.calmpkOK_Ck();
		}

		private void calmopkbutOK2_Click(object sender, EventArgs e)
		{
			this.calmpkOK_Ck();
			if (this.idmpk_nflg == 0)
			{
				// Raising 0 to 1 tells the caller to delete rather than set.
				this.idmpk_nflg++;
			}
		}

		private void calmopkrad1_Click(object sender, EventArgs e)
		{
			if ((this.idmpk_dach & 1) == 1)
			{
				// Keeps the edited label so that switching back restores it.
				this.sdmpk_sthy = this.calmopktexB2.Text;
			}
			this.idmpk_dach &= 14;
			this.CalMoPekSet();
		}

		private void calmopkrad2_Click(object sender, EventArgs e)
		{
			try
			{
				// Stash the new-mark text before switching. A bad position throws, the mode does not
				// change, and the controls are shown again in new-mark mode.
				if ((this.idmpk_dach & 1) == 0)
				{
					this.sdmpk_stem = this.calmopktexB2.Text;
					this.ldmpk_ltem = Convert.ToInt64(this.calmopktexB1.Text);
				}
				this.idmpk_dach |= 1;
				this.CalMoPekSet();
			}
			catch
			{
				this.CalMoPekSet();
			}
		}
	}
}
