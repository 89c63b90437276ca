/*
 * Lets the user pick a jump target from a list of entries, and edit the two-part text stored with
 * each entry. When imtjp_sele is 3 the list holds mark entries; otherwise it holds the heads of
 * multiple records. Callers set the start row and time unit through SetmatjapInt, then call
 * MaTiJampSet, which builds the list through MaTiLiSet and fills the text boxes through
 * MaTiLiStRW. Moving to another row saves the boxes into the row being left before loading the new
 * one. OK stores the selection and unit in the registry and writes the boxes into the selected
 * row; GetmatjapDat returns the results.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8NS1
{
	public class MTJampC : System.Windows.Forms.Form
	{
		private IContainer components;
		private LT_8NS1Parent mainWind;

		/// <summary>
		/// Stays 0 until MaTiJampSet has filled the form, so selection changes made during setup
		/// write nothing back.
		/// </summary>
		private int imtjp_inif = 0;
		/// <summary>
		/// Row whose text is shown in the boxes; MaTiLiStRW(1) saves the boxes into this row.
		/// </summary>
		private int imtjp_itmn;
		/// <summary>
		/// Set to -1 when OK starts and to 0 only if the OK handler completes.
		/// </summary>
		private int imtjp_nflg;
		/// <summary>
		/// 3 picks mark entries; the value also picks the stored text column (imtjp_sele+1) and the
		/// changed flag 200+imtjp_sele.
		/// </summary>
		private int imtjp_sele;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox matjaplistB1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox matjaptexB1;
		private System.Windows.Forms.TextBox matjaptexB2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox matjapcomB1;
		private System.Windows.Forms.Button matjapbutOK;
		private System.Windows.Forms.Button matjapbutCancel;

		public MTJampC(LT_8NS1Parent mainWin,int isel)
		{
			InitializeComponent();

			mainWind = mainWin;
			imtjp_sele=isel;
		}
//////////
		public void SetmatjapInt(int indx, int idat)
		{
			if(indx==0){
				imtjp_itmn=idat;
			}
			else if(indx==1){
				// A unit index outside the six combo items falls back to 0.
				if(idat<0 || idat>5){
					idat=0;
				}
				matjapcomB1.SelectedIndex=idat;
			}
		}
//////////
		public void MaTiJampSet()
		{
			try{
				MaTiLiSet();
				if(imtjp_sele==3){
					this.Text=" マークによるジャンプ先";
				}
				else{
					this.Text=" 複数記録の先頭にジャンプ";
				}
				// An out-of-range row is clamped to the last one; with an empty list this gives
				// -1, which means no selection.
				if(imtjp_itmn>=matjaplistB1.Items.Count){
					imtjp_itmn=matjaplistB1.Items.Count-1;
				}
				matjaplistB1.SelectedIndex=imtjp_itmn;
				MaTiLiStRW(0);
				imtjp_inif=1;
			}catch(Exception exc){
				MessageBox.Show("Error6601: "+exc.Message);
			}
		}
//////////
		public int GetmatjapDat(int indx)
		{
			if(indx==-1){
				return imtjp_nflg;
			}
			else if(indx==0){
				return matjaplistB1.SelectedIndex;
			}
			else if(indx==1){
				return matjapcomB1.SelectedIndex;
			}
			else{
				return 0;
			}
		}
//////////
		private void MaTiLiStRW(int irw)
		{
		string str24,comtxt,commen;
		int inp;
			comtxt=mainWind.DocstTrimAll(matjaptexB1.Text,'\n','\r','A');
			commen=matjaptexB2.Text;
			char[] cha2=new char[2];
			cha2[0]='\n';cha2[1]='\r';
			commen=commen.Trim(cha2);
			// The stored form is the matjaptexB2 text as the first line, followed by the
			// matjaptexB1 text.
			str24=commen+"\n"+comtxt;
			// With no row selected (an empty list) nothing is written, and the boxes clear.
			if(irw==1 && imtjp_itmn>=0){
				// List row n is entry n, the same entry whose position the row shows.
				mainWind.SetDoc_AryStr24(imtjp_itmn,(imtjp_sele+1),str24);
				mainWind.SetDoc_Dint(200+imtjp_sele,1);
			}
			else if(irw==2 && matjaplistB1.SelectedIndex>=0){
				mainWind.SetDoc_AryStr24(matjaplistB1.SelectedIndex,(imtjp_sele+1),str24);
				mainWind.SetDoc_Dint(200+imtjp_sele,1);
			}
			if(irw<2){
				str24=matjaplistB1.SelectedIndex<0 ? null : mainWind.GetDoc_AryStr24(matjaplistB1.SelectedIndex,(imtjp_sele+1));
				if(str24==null || str24.Length<1){
					matjaptexB2.Text="";
					matjaptexB1.Text="";
					return;
				}
				// Splits at the first newline: "AB\nnote" puts "AB" in matjaptexB2 and "note" in
				// matjaptexB1; with no newline, matjaptexB1 keeps its old text.
				inp=str24.IndexOf('\n');
				if(inp<0){
					matjaptexB2.Text=str24;
				}
				else{
					matjaptexB2.Text=str24.Remove(inp,(str24.Length-inp));
					matjaptexB1.Text=str24.Remove(0,(inp+1));
				}
			}
		}
//////////
		private void MaTiLiSet()
		{
		int item1,icnt;
		string stg1,stg2;
		long lonp;
			matjaplistB1.Items.Clear();
			if(imtjp_sele==3){
				item1=mainWind.GetDoc_Dint(103);
				icnt=mainWind.GetDoc_ArrayC(3);
				// With icnt entries only the first icnt-1 are listed, and none unless icnt is over
				// 2: icnt 5 gives rows 0 to 3.
				if(icnt>2){
					for(int i1=0;i1<icnt-1;i1++){
						stg1=mainWind.Doc_EGDaTDi(i1,item1,0)+":  ";
						lonp=mainWind.GetDoc_AryLon13(i1,3);
						// The read at lonp times GetDocm_Hint(3) must come before
						// GetDocm_readdb(0), whose value Doc_TimDob formats in the combo's unit.
						mainWind.FReadd(1,0,(lonp*mainWind.GetDocm_Hint(3)),1,0);
						stg2=mainWind.Doc_TimDob(lonp,mainWind.GetDocm_readdb(0),matjapcomB1.SelectedIndex);
						matjaplistB1.Items.Add(stg1+stg2);
					}
				}
			}
			else{
				item1=mainWind.GetDoc_Dint(102);
				icnt=mainWind.GetDoc_ArrayC(1);
				if(icnt>2){
					for(int i1=0;i1<icnt-1;i1++){
						stg1=mainWind.Doc_EGDaTDi(i1,item1,0)+":  ";
						lonp=mainWind.GetDoc_AryLon13(i1,1);
						mainWind.FReadd(1,0,(lonp*mainWind.GetDocm_Hint(3)),1,0);
						stg2=mainWind.Doc_TimDob(lonp,mainWind.GetDocm_readdb(0),matjapcomB1.SelectedIndex);
						matjaplistB1.Items.Add(stg1+stg2);
					}
				}
			}
		}
//////////
		private void matjapbutOK_Click(object sender, System.EventArgs e)
		{
			// Starts at -1 so that any exception below leaves the failure mark; the button's
			// DialogResult still closes the form.
			imtjp_nflg=-1;
			try{
				if(imtjp_sele==3){
					RegistryCon.SetRegData("MaTiJL8S","MaTiSel1",matjaplistB1.SelectedIndex);
					RegistryCon.SetRegData("MaTiJL8S","MaTiCon1",GetmatjapDat(1));
				}
				else{
					RegistryCon.SetRegData("MaTiJL8S","MaTiSel0",matjaplistB1.SelectedIndex);
					RegistryCon.SetRegData("MaTiJL8S","MaTiCon0",GetmatjapDat(1));
				}
				// Mode 2 writes the boxes into the selected row without reloading them.
				MaTiLiStRW(2);
				imtjp_nflg=0;
			}catch(Exception cnverr){
				MessageBox.Show("指定した値が正しくありません。"+cnverr.Message);
			}
		}
//////////
		private void matjaplistB1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(imtjp_inif==1){
				// Saving first stores the edits in the row being left, before imtjp_itmn moves to
				// the new row.
				MaTiLiStRW(1);
				imtjp_itmn=matjaplistB1.SelectedIndex;
			}
		}
//////////
		private void matjapcomB1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Row text depends on the time unit, so the list is rebuilt and the same row
			// reselected.
			MaTiLiSet();
			matjaplistB1.SelectedIndex=imtjp_itmn;
			MaTiLiStRW(1);
		}
//////////
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on explicit disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.matjaplistB1 = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.matjaptexB1 = new System.Windows.Forms.TextBox();
			this.matjaptexB2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.matjapcomB1 = new System.Windows.Forms.ComboBox();
			this.matjapbutOK = new System.Windows.Forms.Button();
			this.matjapbutCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(84, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "ジャンプ先の選択";
			// 
			// matjaplistB1
			// 
			this.matjaplistB1.FormattingEnabled = true;
			this.matjaplistB1.ItemHeight = 12;
			this.matjaplistB1.Location = new System.Drawing.Point(12, 24);
			this.matjaplistB1.Name = "matjaplistB1";
			this.matjaplistB1.Size = new System.Drawing.Size(276, 316);
			this.matjaplistB1.TabIndex = 1;
			this.matjaplistB1.SelectedIndexChanged += new System.EventHandler(this.matjaplistB1_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(104, 343);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(166, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "コメント\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000標記";
			// 
			// matjaptexB1
			// 
			this.matjaptexB1.AllowDrop = true;
			this.matjaptexB1.Location = new System.Drawing.Point(12, 360);
			this.matjaptexB1.Multiline = true;
			this.matjaptexB1.Name = "matjaptexB1";
			this.matjaptexB1.Size = new System.Drawing.Size(212, 32);
			this.matjaptexB1.TabIndex = 3;
			// 
			// matjaptexB2
			// 
			this.matjaptexB2.Location = new System.Drawing.Point(232, 360);
			this.matjaptexB2.Name = "matjaptexB2";
			this.matjaptexB2.Size = new System.Drawing.Size(56, 19);
			this.matjaptexB2.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(69, 401);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "時間単位";
			// 
			// matjapcomB1
			// 
			this.matjapcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.matjapcomB1.FormattingEnabled = true;
			this.matjapcomB1.Items.AddRange(new object[] {
            "データ数",
            "　　秒数",
            "　　分数",
            "　時間数",
            "　　日数",
            "時刻(年～秒)"});
			this.matjapcomB1.Location = new System.Drawing.Point(128, 398);
			this.matjapcomB1.Name = "matjapcomB1";
			this.matjapcomB1.Size = new System.Drawing.Size(96, 20);
			this.matjapcomB1.TabIndex = 6;
			this.matjapcomB1.SelectionChangeCommitted += new System.EventHandler(this.matjapcomB1_SelectionChangeCommitted);
			// 
			// matjapbutOK
			// 
			this.matjapbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.matjapbutOK.Location = new System.Drawing.Point(86, 424);
			this.matjapbutOK.Name = "matjapbutOK";
			this.matjapbutOK.Size = new System.Drawing.Size(75, 23);
			this.matjapbutOK.TabIndex = 7;
			this.matjapbutOK.Text = "ＯＫ";
			this.matjapbutOK.UseVisualStyleBackColor = true;
			this.matjapbutOK.Click += new System.EventHandler(this.matjapbutOK_Click);
			// 
			// matjapbutCancel
			// 
			this.matjapbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.matjapbutCancel.Location = new System.Drawing.Point(213, 424);
			this.matjapbutCancel.Name = "matjapbutCancel";
			this.matjapbutCancel.Size = new System.Drawing.Size(75, 23);
			this.matjapbutCancel.TabIndex = 8;
			this.matjapbutCancel.Text = "キャンセル";
			this.matjapbutCancel.UseVisualStyleBackColor = true;
			// 
			// MTJampC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 457);
			this.Controls.Add(this.matjapbutCancel);
			this.Controls.Add(this.matjapbutOK);
			this.Controls.Add(this.matjapcomB1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.matjaptexB2);
			this.Controls.Add(this.matjaptexB1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.matjaplistB1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "MTJampC";
			this.Text = "　マークジャンプ";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
