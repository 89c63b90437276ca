/*
 * Page-number dialog. The constructor shows the allowed range and pre-fills the box with the page
 * stored in the registry, each text change parses into prinpa_page, and OK saves it and closes
 * only when it lies in the range.
 */
namespace LT_8NS1
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GetPriPage : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox getpriptexB1;
        private Button getpripbutOK;
        private Button getpripbutCancel;

        /// <summary>
        /// Inclusive bounds of the allowed pages, fixed by the constructor.
        /// </summary>
        private int pri_ista;
        private int pri_iend;
        /// <summary>
        /// Page the user chose; it is public so the caller can read it after an OK result.
        /// </summary>
        public int prinpa_page;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.getpriptexB1 = new System.Windows.Forms.TextBox();
            this.getpripbutOK = new System.Windows.Forms.Button();
            this.getpripbutCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "印刷ページを指定してください";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            // 
            // getpriptexB1
            // 
            this.getpriptexB1.Location = new System.Drawing.Point(48, 28);
            this.getpriptexB1.Name = "getpriptexB1";
            this.getpriptexB1.Size = new System.Drawing.Size(100, 19);
            this.getpriptexB1.TabIndex = 2;
            this.getpriptexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.getpriptexB1.TextChanged += new System.EventHandler(this.getpriptexB1_TextChanged);
            // 
            // getpripbutOK
            // 
            this.getpripbutOK.Location = new System.Drawing.Point(16, 76);
            this.getpripbutOK.Name = "getpripbutOK";
            this.getpripbutOK.Size = new System.Drawing.Size(75, 23);
            this.getpripbutOK.TabIndex = 3;
            this.getpripbutOK.Text = "ＯＫ";
            this.getpripbutOK.UseVisualStyleBackColor = true;
            this.getpripbutOK.Click += new System.EventHandler(this.getpripbutOK_Click);
            // 
            // getpripbutCancel
            // 
            this.getpripbutCancel.Location = new System.Drawing.Point(112, 76);
            this.getpripbutCancel.Name = "getpripbutCancel";
            this.getpripbutCancel.Size = new System.Drawing.Size(75, 23);
            this.getpripbutCancel.TabIndex = 4;
            this.getpripbutCancel.Text = "キャンセル";
            this.getpripbutCancel.UseVisualStyleBackColor = true;
            this.getpripbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // GetPriPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(202, 105);
            this.Controls.Add(this.getpripbutCancel);
            this.Controls.Add(this.getpripbutOK);
            this.Controls.Add(this.getpriptexB1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GetPriPage";
            this.Text = "　印刷ページ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public GetPriPage(int ista, int iend)
        {
            this.InitializeComponent();
            pri_ista = ista;
            pri_iend = iend;

            label2.Text = ista + " ～ " + iend;

            // The stored page is reused only when it lies inside the current range; otherwise it
            // falls back to the first page, ista.
            prinpa_page = RegistryCon.GetRegData("DisPrL8S", "PageSetd",1);
            if (prinpa_page < ista || prinpa_page > iend)
                prinpa_page = ista;

            getpriptexB1.Text = prinpa_page.ToString();
        }

        private void getpripbutOK_Click(object sender, System.EventArgs e)
        {
            // Non-numeric input has set prinpa_page below the range, so it fails this check.
            if (prinpa_page < pri_ista || prinpa_page > pri_iend) {
                MessageBox.Show("設定が範囲外です。");
                return;
            }
            RegistryCon.SetRegData("DisPrL8S", "PageSetd", prinpa_page);
            // Set only after a valid page, because the OK button has no preset DialogResult and
            // the form stays open after the range message.
            this.DialogResult = DialogResult.OK;
        }

        private void getpriptexB1_TextChanged(object sender, EventArgs e)
        {
            try {
                prinpa_page = Convert.ToInt32(getpriptexB1.Text);
            }
            catch {
                // Unparsable text counts as out of range, so OK rejects it.
                prinpa_page = pri_ista - 1;
            }
        }
    }
}
