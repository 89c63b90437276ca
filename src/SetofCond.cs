/*
 * A modal WinForms dialog that edits a logger's measurement conditions. The caller pushes packed
 * integers and comma-joined strings in through SetsetofcInt and SetsetofcStr, calls SOCDispSet to
 * lay out the controls, and after the OK handler has run reads the edited values back through
 * GetsetofcDat and GetsetofcStr. The eight channel rows are reached through parallel control
 * arrays built in the constructor. The sensor words in isensd are the state shared by the display
 * code, the per-channel dialogs and the getters, and all of them read and rewrite it. isofc_kisu
 * selects which rows show temperature or voltage settings, and isofc_inif keeps most change
 * handlers idle until the first display. A one-second timer advances a local copy of the logger
 * clock, and buttons write that clock, clear logger memory, or save and reload the whole setting
 * set through the parent window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LT_8NS1
{
	public class SetofCond : System.Windows.Forms.Form
	{
		/// <summary>
		/// Parent window. Every device write, clock-text parse and default-file operation in this
		/// dialog goes through it.
		/// </summary>
		private LT_8NS1Parent mainWind;
		/// <summary>
		/// Set to 1 at the end of the first SOCDispSet. While it is 0, most change and click
		/// handlers return at once, so values loaded through SetsetofcInt cannot trigger a redraw
		/// before the strings and layout are ready.
		/// </summary>
		private int isofc_inif;
	    /// <summary>
	    /// Used with isofc_meiv and isofc_meda by SOCDtimSet to estimate the recording time.
	    /// </summary>
	    private int isofc_mdap;
		private int isofc_mpag;
		/// <summary>
		/// A nonzero value means recorded data exists. SOCDispSet then locks the sync settings and
		/// enables the memory-clear button, and SOCDtimSet labels the figure as remaining time
		/// instead of unused.
		/// </summary>
		private int isofc_meda;
		private int isofc_meiv;
		private int isofc_nflg;
		/// <summary>
		/// Power frequency choice, kept as 0 or 1 so that it adds straight into bit value 1 of the
		/// packed option word.
		/// </summary>
		private int isofc_56se;
		/// <summary>
		/// External sync mode, kept as 0 or 4, which is already the bit value it takes in the
		/// packed option word.
		/// </summary>
		private int isofc_douk;
		/// <summary>
		/// Signal edge, kept as 0 or 8, in the same way as isofc_douk.
		/// </summary>
		private int isofc_dosh;
		/// <summary>
		/// While bit value 2 is set, timer ticks do not rewrite the clock text. setofcbut9_Click
		/// sets it for the length of a clock write.
		/// </summary>
		private int isofc_tims;
		/// <summary>
		/// Constructor flag. A value of 1 disables the save and recall buttons, skips starting the
		/// clock timer and lets OK finish without any validation.
		/// </summary>
		private int isofc_cifg;
		/// <summary>
		/// Display time in seconds. Only -1 or a value from 10 to 5000 passes the OK check and the
		/// text-box handlers.
		/// </summary>
		private int isofc_LDDs;
		/// <summary>
		/// Channel layout number, 1 to 5, as interpreted by SOCDispSub, setschekda and
		/// GetsetofcDat.
		/// </summary>
		private int isofc_kisu;
		private int isofc_kicg;
        private int isofc_SVer;
        /// <summary>
        /// Slots 0 to 7 hold each channel's sensor word and slots 8 to 15 the matching range word.
        /// SetsetofcInt and GetsetofcDat expose them as indices 12 to 27.
        /// </summary>
        private int[] isensd = new int[16];
		/// <summary>
		/// Comma-joined per-channel texts. tex2 holds the cable resistances and tex3 the difference
		/// pairs, 8 fields each. tex4 holds the 8 DC output factors plus one added value, 9 fields.
		/// </summary>
		private string ssofc_tex2;
		private string ssofc_tex3;
		private string ssofc_tex4;
		/// <summary>
		/// Local copy of the logger clock. timer1 advances it, the clock box shows it, and OK
		/// compares the start time against it.
		/// </summary>
		private DateTime datim;
		/// <summary>
		/// Per-channel control arrays filled by SetofConIniSet, where index 0 to 7 is channel 1 to
		/// 8. textb4 has a ninth box for the value added to results.
		/// </summary>
		private TextBox[] textb1 = new TextBox[8];
		private TextBox[] textb2 = new TextBox[8];
        private TextBox[] textb3 = new TextBox[8];
        private TextBox[] textb4 = new TextBox[9]; 
		private Label[] labelt = new Label[8];
		private ComboBox[] combbo = new ComboBox[8];
		private Button[] buttnd = new Button[8];
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox setofctexB2;
		private System.Windows.Forms.ComboBox setofccomB1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox setofctexB11;
		private System.Windows.Forms.TextBox setofctexB1;
		private System.Windows.Forms.Button setofcbutCancel;
		private System.Windows.Forms.Button setofcbutOK;
		private System.Windows.Forms.Button setofcdefbut;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox setofcchek2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox setofcchek1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox setofctexB18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox setofctexB17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox setofctexB16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox setofctexB15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox setofctexB14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox setofctexB13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox setofctexB12;
		private System.Windows.Forms.RadioButton setofcradB1;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton setofcradB6;
		private System.Windows.Forms.RadioButton setofcradB5;
		private System.Windows.Forms.RadioButton setofcradB3;
		private System.Windows.Forms.RadioButton setofcradB4;
		private System.Windows.Forms.RadioButton setofcradB2;
		private System.Windows.Forms.Button setofcbut1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button setofcbut7;
		private System.Windows.Forms.Button setofcbut6;
		private System.Windows.Forms.Button setofcbut5;
		private System.Windows.Forms.Button setofcbut4;
		private System.Windows.Forms.Button setofcbut3;
		private System.Windows.Forms.Button setofcbut2;
		private System.Windows.Forms.Button setofcbut8;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox setofctexB41;
		private System.Windows.Forms.CheckBox setofcchek3;
		private System.Windows.Forms.ComboBox setofccomB11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox setofctexB28;
		private System.Windows.Forms.TextBox setofctexB27;
		private System.Windows.Forms.TextBox setofctexB26;
		private System.Windows.Forms.TextBox setofctexB25;
		private System.Windows.Forms.TextBox setofctexB24;
		private System.Windows.Forms.TextBox setofctexB23;
		private System.Windows.Forms.TextBox setofctexB22;
		private System.Windows.Forms.TextBox setofctexB21;
		private System.Windows.Forms.ComboBox setofccomB12;
		private System.Windows.Forms.ComboBox setofccomB18;
		private System.Windows.Forms.ComboBox setofccomB17;
		private System.Windows.Forms.ComboBox setofccomB16;
		private System.Windows.Forms.ComboBox setofccomB15;
		private System.Windows.Forms.ComboBox setofccomB14;
		private System.Windows.Forms.ComboBox setofccomB13;
		private System.Windows.Forms.Button setofcbut10;
		private System.Windows.Forms.TextBox setofctexB48;
		private System.Windows.Forms.TextBox setofctexB47;
		private System.Windows.Forms.TextBox setofctexB46;
		private System.Windows.Forms.TextBox setofctexB45;
		private System.Windows.Forms.TextBox setofctexB44;
		private System.Windows.Forms.TextBox setofctexB43;
		private System.Windows.Forms.TextBox setofctexB42;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox setofctexB49;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Button setofcbut9;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox setofctexB38;
		private System.Windows.Forms.TextBox setofctexB37;
		private System.Windows.Forms.TextBox setofctexB36;
		private System.Windows.Forms.TextBox setofctexB35;
		private System.Windows.Forms.TextBox setofctexB34;
		private System.Windows.Forms.TextBox setofctexB33;
		private System.Windows.Forms.TextBox setofctexB32;
		private System.Windows.Forms.TextBox setofctexB31;
		private System.Windows.Forms.TextBox setofctexB4;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.CheckBox setofcchek4;
        private System.Windows.Forms.CheckBox setofcchek5;
		private System.Windows.Forms.Button setodefRdbut;
        private System.Windows.Forms.CheckBox setofcchek11;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox setofcchek6;
        private System.Windows.Forms.CheckBox setofcchek7;
        /// <summary>
        /// InitializeComponent must run before SetofConIniSet, which copies the control references
        /// into the arrays; in the reverse order the arrays would hold nulls. iifg becomes
        /// isofc_cifg and is checked before the arrays are filled.
        /// </summary>
        public SetofCond(LT_8NS1Parent mainWin, int iifg)
        {
            this.isofc_inif = 0;
            this.InitializeComponent();
            this.mainWind = mainWin;
            this.isofc_cifg = iifg;
            if (this.isofc_cifg == 1)
            {
                this.setofcdefbut.Enabled = false;
                this.setodefRdbut.Enabled = false;
            }
            this.SetofConIniSet();
        }
        /// <summary>
        /// Maps each channel index to its label, boxes, combo and button, so later code can loop
        /// over channels instead of naming each control.
        /// </summary>
        private void SetofConIniSet()
        {
            this.textb1[0] = this.setofctexB11;
            this.textb1[1] = this.setofctexB12;
            this.textb1[2] = this.setofctexB13;
            this.textb1[3] = this.setofctexB14;
            this.textb1[4] = this.setofctexB15;
            this.textb1[5] = this.setofctexB16;
            this.textb1[6] = this.setofctexB17;
            this.textb1[7] = this.setofctexB18;

            this.textb2[0] = this.setofctexB21;
            this.textb2[1] = this.setofctexB22;
            this.textb2[2] = this.setofctexB23;
            this.textb2[3] = this.setofctexB24;
            this.textb2[4] = this.setofctexB25;
            this.textb2[5] = this.setofctexB26;
            this.textb2[6] = this.setofctexB27;
            this.textb2[7] = this.setofctexB28;

            this.textb3[0] = this.setofctexB31;
            this.textb3[1] = this.setofctexB32;
            this.textb3[2] = this.setofctexB33;
            this.textb3[3] = this.setofctexB34;
            this.textb3[4] = this.setofctexB35;
            this.textb3[5] = this.setofctexB36;
            this.textb3[6] = this.setofctexB37;
            this.textb3[7] = this.setofctexB38;

            this.textb4[0] = this.setofctexB41;
            this.textb4[1] = this.setofctexB42;
            this.textb4[2] = this.setofctexB43;
            this.textb4[3] = this.setofctexB44;
            this.textb4[4] = this.setofctexB45;
            this.textb4[5] = this.setofctexB46;
            this.textb4[6] = this.setofctexB47;
            this.textb4[7] = this.setofctexB48;
            this.textb4[8] = this.setofctexB49;

            this.labelt[0] = this.label11;
            this.labelt[1] = this.label12;
            this.labelt[2] = this.label13;
            this.labelt[3] = this.label14;
            this.labelt[4] = this.label15;
            this.labelt[5] = this.label16;
            this.labelt[6] = this.label17;
            this.labelt[7] = this.label18;

            this.combbo[0] = this.setofccomB11;
            this.combbo[1] = this.setofccomB12;
            this.combbo[2] = this.setofccomB13;
            this.combbo[3] = this.setofccomB14;
            this.combbo[4] = this.setofccomB15;
            this.combbo[5] = this.setofccomB16;
            this.combbo[6] = this.setofccomB17;
            this.combbo[7] = this.setofccomB18;

            this.buttnd[0] = this.setofcbut1;
            this.buttnd[1] = this.setofcbut2;
            this.buttnd[2] = this.setofcbut3;
            this.buttnd[3] = this.setofcbut4;
            this.buttnd[4] = this.setofcbut5;
            this.buttnd[5] = this.setofcbut6;
            this.buttnd[6] = this.setofcbut7;
            this.buttnd[7] = this.setofcbut8;
        }
        /// <summary>
        /// Indices 0 and 1 go straight into the start-time and clock boxes. Indices 2 to 4 are kept
        /// as strings until SOCDispSet splits them into boxes. A null string becomes empty, and any
        /// other index is ignored.
        /// </summary>
        public void SetsetofcStr(int indx, string stt)
        {
            if (stt == null)
            {
                stt = "";
            }
            if (indx == 0)
            {
                this.setofctexB1.Text = stt;
            }
            if (indx == 1)
            {
                this.setofctexB2.Text = stt;
            }
            if (indx == 2)
            {
                this.ssofc_tex2 = stt;
            }
            if (indx == 3)
            {
                this.ssofc_tex3 = stt;
            }
            if (indx == 4)
            {
                this.ssofc_tex4 = stt;
            }
        }
        /// <summary>
        /// Loads one setting by index, mirroring GetsetofcDat. Index 0 is a one-based period number
        /// and 1 the packed option bits. Indices 2 to 4 are flags, 5 to 11 plain values and 12 to
        /// 27 the sensor words. Any other index is ignored.
        /// </summary>
        public void SetsetofcInt(int indx, int idat)
        {
            if (indx == 0)
            {
                // Converts a one-based period number to a combo index: 1 selects the first entry
                // (0.2 s). Values outside 1 to 18 fall back to index 3.
                idat--;
                if (idat < 0 || idat > 17)
                {
                    idat = 3;
                }
                this.setofccomB1.SelectedIndex = idat;
            }
            if (indx == 1)
            {
                // Bits 1, 4 and 8 are kept as values; bits 2, 16, 32, 64 and 128 tick check boxes.
                // Example: 149 (128+16+4+1) gives isofc_56se 1, isofc_douk 4 and isofc_dosh 0,
                // ticks setofcchek1 and setofcchek3, and clears the other three boxes.
                this.isofc_56se = (idat & 1);
                this.isofc_douk = (idat & 4);
                this.isofc_dosh = (idat & 8);
                this.setofcchek2.Checked = false;
                if ((idat & 2) != 0)
                {
                    this.setofcchek2.Checked = true;
                }
                this.setofcchek1.Checked = false;
                if ((idat & 16) != 0)
                {
                    this.setofcchek1.Checked = true;
                }
                this.setofcchek5.Checked = false;
                if ((idat & 32) != 0)
                {
                    this.setofcchek5.Checked = true;
                }
                this.setofcchek7.Checked = false;
                if ((idat & 64) != 0)
                {
                    this.setofcchek7.Checked = true;
                }
                this.setofcchek3.Checked = false;
                if ((idat & 128) != 0)
                {
                    this.setofcchek3.Checked = true;
                }
            }
            // Any nonzero value ticks the box, although GetsetofcDat(2) returns 0xf0 or 0xff for a
            // ticked box rather than 1.
            if (indx == 2)
            {
                this.setofcchek11.Checked = false;
                if (idat != 0)
                {
                    this.setofcchek11.Checked = true;
                }
            }
            if (indx == 3)
            {
                this.setofcchek4.Checked = false;
                if (idat != 0)
                {
                    this.setofcchek4.Checked = true;
                }
            }
            // Only bit 0 is read.
            if (indx == 4)
            {
                this.setofcchek6.Checked = false;
                if ((idat & 1) != 0)
                {
                    this.setofcchek6.Checked = true;
                }
            }
            if (indx == 5)
            {
                this.isofc_LDDs = idat;
            }
            if (indx == 6)
            {
                this.isofc_mdap = idat;
            }
            if (indx == 7)
            {
                this.isofc_mpag = idat;
            }
            if (indx == 8)
            {
                this.isofc_meda = idat;
            }
            if (indx == 9)
            {
                this.isofc_meiv = idat;
            }
            if (indx == 10)
            {
                this.isofc_kicg = idat;
                // The whole value is kept for the 0xf00 test in setofcbuttun. Only the low six
                // bits select the channel layout used throughout the form.
                this.isofc_kisu = idat & 0x3f;
            }
            if (indx == 11)
            {
                this.isofc_SVer = idat;
            }
            // Stores raw words into isensd[0..15]. For layouts 4 and 5 the combo selections are
            // derived from these words only at the next SOCDispSub.
            if (indx >= 12 && indx < 28)
            {
                this.isensd[indx - 12] = idat;
            }
        }

        /// <summary>
        /// Turns a stored one-based thermocouple number into a combo index: 1 to 9 give 0 to 8, and
        /// anything else selects index 3. SOCsensSet reverses this by adding 1.
        /// </summary>
        private int SOCombChek(int isen)
        {
            if (isen > 0 && isen <= 9)
            {
                return isen - 1;
            }
            else
            {
                return 3;
            }
        }

        /// <summary>
        /// Writes the recording-time estimate into label2 as hours and minutes. It is rerun
        /// whenever the period, external sync or memory state changes.
        /// </summary>
        private void SOCDtimSet()
        {
            // One entry for each period combo item; 18 of the 19 are reachable. Indices below 9
            // divide the base figure and the rest multiply it.
            int[] wtimd1 = new int[19] { 300, 120,  60,  30,  20,  12, 6,  3, 2, 1, 2, 3, 5, 10, 20, 30, 60, 120, 1 };
            int iww;
            int jj;
            if (this.isofc_meda == 0)
            {
                this.label2.Text = "未使用: ";
            }
            else
            {
                this.label2.Text = "残時間: ";
            }
            // Worked example: meiv 1000, meda 0 and mdap 32 give (1000-0-2)*32/32 = 998. With
            // period index 9, wtimd1[9] is 1, so 998 stays, and the label ends "16Hr 38分". When
            // meiv - meda - 1 is 0 or less, the figure is 0.
            if ((this.isofc_meiv - this.isofc_meda - 1) > 0)
            {
                iww = (this.isofc_meiv - this.isofc_meda - 2) * this.isofc_mdap / 32;
                if (this.setofccomB1.SelectedIndex < 9)
                {
                    iww = iww / wtimd1[this.setofccomB1.SelectedIndex];
                }
                else
                {
                    iww = iww * wtimd1[this.setofccomB1.SelectedIndex];
                }
            }
            else
            {
                iww = 0;
            }
            // External sync halves the estimate, using integer division.
            if (this.setofcchek2.Checked)
            {
                iww = iww / 2;
            }
            // Hours are added only when nonzero. Minutes are always shown, even 0.
            jj = iww / 60;
            if (jj > 0)
            {
                this.label2.Text = this.label2.Text + jj.ToString() + "Hr ";
            }
            jj = iww % 60;
            this.label2.Text = this.label2.Text + jj.ToString() + "分";
        }
        /// <summary>
        /// Fills every control from the stored fields. iini 0 is the first display: it colours the
        /// save/recall buttons, locks sync settings when data is recorded and starts the clock.
        /// iini 1, used by setodefRdbut_Click, redraws values only. ssofc_tex2 to tex4 must be set
        /// first, because Split on a null string throws here and ends in the Error6001 message.
        /// </summary>
        public void SOCDispSet(int iini)
        {
            try
            {
                int wid, wix;
                int[] witmc = new int[6];
                if (iini == 0)
                {
                    // MaidispReadDef(6) returning 0 is treated as a readable saved setting, and
                    // both save and recall buttons turn green.
                    if (this.mainWind.MaidispReadDef(6) == 0)
                    {
                        this.setofcdefbut.BackColor = Color.LawnGreen;
                        this.setodefRdbut.BackColor = Color.LawnGreen;
                    }
                    else
                    {
                        this.setofcdefbut.BackColor = SystemColors.Control;
                        this.setodefRdbut.BackColor = SystemColors.Control;
                    }
                    this.SOCDtimSet();

                    this.setofcbut10.Enabled = true;
                    // With recorded data the external sync box is locked, and if sync is off the
                    // mode and edge radios are locked as well. setofcbut10_Click releases all of
                    // them after a successful memory clear.
                    if (this.isofc_meda == 0)
                    {
                        this.setofcbut10.Enabled = false;
                    }
                    else
                    {
                        this.setofcchek2.Enabled = false;
                        if (this.setofcchek2.Checked == false)
                        {
                            this.setofcradB1.Enabled = false;
                            this.setofcradB2.Enabled = false;
                            this.setofcradB3.Enabled = false;
                            this.setofcradB4.Enabled = false;
                        }
                    }
                    // Runs only when isofc_cifg is 0. The clock text is parsed into six fields. A
                    // parse failure, or fields that DateTime rejects, replaces the text with the
                    // PC time; then the timer starts advancing datim.
                    if (this.isofc_cifg == 0)
                    {
                        for (wid = 0; wid < 6; wid++)
                        {
                            witmc[wid] = 0;
                        }
                        if (this.mainWind.GetTimSttoInt(this.setofctexB2.Text, ref witmc) == 0)
                        {
                            try
                            {
                                this.datim = new DateTime(witmc[0], witmc[1], witmc[2], witmc[3], witmc[4], witmc[5]);
                            }
                            catch
                            {
                                this.datim = DateTime.Now;
                                this.setofctexB2.Text = this.datim.ToString();
                            }
                        }
                        else
                        {
                            this.datim = DateTime.Now;
                            this.setofctexB2.Text = this.datim.ToString();
                        }
                        this.timer1.Start();
                    }
                }
                this.SOCDispSub();
                // From here on handlers act. Setting setofctexB4 next fires its TextChanged
                // handler, which sees a value equal to isofc_LDDs and leaves it unchanged.
                this.isofc_inif = 1;

                this.setofctexB4.Text = this.isofc_LDDs.ToString();
                // The radios follow the stored bit values, and 0 selects the first radio of each
                // pair.
                this.setofcradB5.Checked = false;
                this.setofcradB6.Checked = false;
                if (this.isofc_56se == 0)
                {
                    this.setofcradB5.Checked = true;
                }
                else
                {
                    this.setofcradB6.Checked = true;
                }
                this.setofcradB1.Checked = false;
                this.setofcradB2.Checked = false;
                this.setofcradB3.Checked = false;
                this.setofcradB4.Checked = false;
                if (this.isofc_douk == 0)
                {
                    this.setofcradB1.Checked = true;
                }
                else
                {
                    this.setofcradB2.Checked = true;
                }
                if (this.isofc_dosh == 0)
                {
                    this.setofcradB3.Checked = true;
                }
                else
                {
                    this.setofcradB4.Checked = true;
                }
                // The start-time box is editable only while start time is ticked. Text other than
                // 18 or 19 characters long is replaced by the clock text.
                this.setofctexB1.Enabled = false;
                if (this.setofcchek1.Checked == true)
                {
                    this.setofctexB1.Enabled = true;
                    if (this.setofctexB1.Text.Length < 18 || this.setofctexB1.Text.Length > 19)
                    {
                        this.setofctexB1.Text = this.setofctexB2.Text;
                    }
                }

                // Every box is cleared before the split fields are copied in. Missing fields
                // therefore stay empty, and fields past 8 (9 for tex4) are dropped. Example: "1,2"
                // fills the first two cable boxes and leaves six blank.
                string[] strdts1 = this.ssofc_tex2.Split(',');
                string[] strdts2 = this.ssofc_tex3.Split(',');
                string[] strdts3 = this.ssofc_tex4.Split(',');
                for (wid = 0; wid < 8; wid++)
                {
                    this.textb2[wid].Text = "";
                    this.textb3[wid].Text = "";
                    this.textb4[wid].Text = "";
                }
                this.textb4[8].Text = "";
                wix = strdts1.Length;
                if (wix > 8)
                {
                    wix = 8;
                }
                for (wid = 0; wid < wix; wid++)
                {
                    this.textb2[wid].Text = strdts1[wid];
                }
                wix = strdts2.Length;
                if (wix > 8)
                {
                    wix = 8;
                }
                for (wid = 0; wid < wix; wid++)
                {
                    this.textb3[wid].Text = strdts2[wid];
                }
                wix = strdts3.Length;
                if (wix > 9)
                {
                    wix = 9;
                }
                for (wid = 0; wid < wix; wid++)
                {
                    this.textb4[wid].Text = strdts3[wid];
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Error6001: " + e.Message);
            }
        }
        /// <summary>
        /// Lays out the channel rows for isofc_kisu. Layout 1 has eight temperature rows with
        /// sensor buttons, 2 has four of those plus four voltage rows, and 3 has eight voltage
        /// rows. Layout 4 has eight thermocouple combo rows, and 5 has four combo rows plus four
        /// voltage rows. Any other value leaves the designer layout, and apart from setofcchek11 at
        /// the start, controls are only hidden or disabled here.
        /// </summary>
        private void SOCDispSub()
        {
            try
            {
                int wid;
                int w8 = 8;
                this.setofcchek11.Visible = true;
                if (this.isofc_kisu == 1 || this.isofc_kisu == 2)
                {
                    if (this.isofc_kisu == 2)
                    {
                        w8 = 4;
                    }
                    else
                    {
                        this.setofcchek11.Visible = false;
                    }
                    for (wid = 0; wid < w8; wid++)
                    {
                        this.labelt[wid].Text = (wid + 1).ToString() + ": 温度";
                        this.combbo[wid].Visible = false;
                        this.textb1[wid].Text = this.SenserDisp(wid);
                        this.setofcbutcolset(wid, this.isensd[wid]);
                    }
                }
                // Layout 3 starts the voltage loop at channel 1 and switches low-power measurement
                // off. The other voltage layouts start it at channel 5 (index 4). Voltage rows
                // show VoltChDisp's range text in the read-only box.
                if (this.isofc_kisu == 2 || this.isofc_kisu == 3 || this.isofc_kisu == 5)
                {
                    w8 = 4;
                    if (this.isofc_kisu == 3)
                    {
                        w8 = 0;
                        this.setofcchek4.Enabled = false;
                        this.setofcchek4.Checked = false;
                        this.label28.Visible = false;
                    }
                    for (wid = w8; wid < 8; wid++)
                    {
                        this.labelt[wid].Text = (wid + 1).ToString() + ": 電圧";
                        this.textb2[wid].Visible = false;
                        this.combbo[wid].Visible = false;
                        this.buttnd[wid].Visible = false;
                        this.textb1[wid].Text = this.VoltChDisp(wid);
                    }
                }
                // Layouts 4 and 5 choose each channel's sensor in a combo and switch low-power
                // measurement off. The combo index comes from the one-based sensor number through
                // SOCombChek.
                if (this.isofc_kisu == 4 || this.isofc_kisu == 5)
                {
                    w8 = 8;
                    this.setofcchek4.Enabled = false;
                    this.setofcchek4.Checked = false;
                    this.label28.Visible = false;
                    if (this.isofc_kisu == 5)
                    {
                        w8 = 4;
                    }
                    else
                    {
                        this.setofcchek11.Visible = false;
                    }
                    for (wid = 0; wid < w8; wid++)
                    {
                        this.labelt[wid].Text = (wid + 1).ToString() + ": 温度";
                        this.textb1[wid].Visible = false;
                        this.textb2[wid].Visible = false;
                        this.buttnd[wid].Visible = false;
                        this.combbo[wid].SelectedIndex = this.SOCombChek(this.isensd[wid]);
                    }
                }
                // Voltage averaging is hidden for the two shortest periods (0.2 and 0.5 s) and
                // under external sync, whatever the layout.
                if (this.setofccomB1.SelectedIndex < 2 || this.setofcchek2.Checked == true)
                {
                    this.setofcchek11.Visible = false;
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Error6002: " + e.Message);
            }
        }
        /// <summary>
        /// Builds a range label from the low six bits of the sensor word. Values 0 to 9 index the ±
        /// list and 32 to 41 the 0-to list, so 3 gives ±10V and 35 gives 0～10V; anything else gives
        /// an empty string.
        /// </summary>
        private string VoltChDisp(int ichn)
        {
            string[] strf1 = { "±１００Ｖ", "\u3000±５０Ｖ", "  ±２０Ｖ", "  ±１０Ｖ", "    ±５Ｖ", "    ±２Ｖ", "\u3000  ±１Ｖ", "±０．５Ｖ", "±０．２Ｖ", "±０．１Ｖ", ""};
            string[] strf2 = { "０～１００Ｖ", "０～５０Ｖ", "０～２０Ｖ", "０～１０Ｖ", "  ０～５Ｖ", "  ０～２Ｖ", "  ０～１Ｖ", "０～０．５Ｖ", "０～０．２Ｖ", "０～０．1Ｖ", ""};
            int ib1;
            ib1 = this.isensd[ichn] & 63;
            if (ib1 >= 32 && ib1 < 42)
            {
                return strf2[ib1 - 32];
            }
            else if (ib1 >= 0 && ib1 < 10)
            {
                return strf1[ib1];
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the name for a standard sensor index 0 to 13, or an empty string for 14 and
        /// above.
        /// </summary>
        private string SensStDisp(int isel)
        {
            string[] strf1 = { "ＲＴＤ", "ＪＩＳ", "三菱", "村田", "NKｻｰﾓ", "Pana", "SEMI", "立山", "BetaTH", "Epcos", "GE", "US Sen", "Vishay", ":" };
            if (isel < 14)
            {
                return strf1[isel];
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Builds the read-only description of a channel from isensd[ichn], the sensor word, and
        /// isensd[ichn+8], the range word. A word with its top three bits (mask 0xE000) clear is
        /// shown through the parent's tables. A word whose bits 8 to 14 equal 0x6000 is shown by
        /// name only. Every other word gets a range computed from the range word. On an exception
        /// it shows Error6003 and returns the text built so far.
        /// </summary>
        private string SenserDisp(int ichn)
        {
            string strf1 = "";
            int iww, iww1, iww2, iww3;
            int isnn = this.isensd[ichn];
            try
            {
                if ((isnn & 57344) == 0)
                {
                    // A range number above 500 resets both words to 4 and 7 in isensd itself, so
                    // displaying a channel can change the stored setting.
                    if (isensd[ichn + 8] > 500)
                    {
                        isnn = isensd[ichn] = 4;
                        isensd[ichn + 8] = 7;
                    }
                    strf1 = this.SensStDisp(isnn) + ":";
                    strf1 = strf1 + this.mainWind.setcomb2MItm(this.isensd[ichn + 8], isnn) + ": ";
                    // rtsuchitdat is called with third argument 0 to get a table index, then with
                    // 1 and 2 for two values from that table. The text runs from iww1*10 to
                    // (iww2+iww1-2)*10; for example, iww1 -5 and iww2 20 give -50～130℃.
                    iww = mainWind.rtsuchitdat(isnn, isensd[ichn + 8], 0);
                    iww1 = mainWind.rtsuchitdat(isnn, iww, 1);
                    iww2 = mainWind.rtsuchitdat(isnn, iww, 2);
                    strf1 = strf1 + (iww1 * 10).ToString() + "～";
                    strf1 = strf1 + ((iww2 + iww1 - 2) * 10).ToString() + "℃";

                    return strf1;
                }
                if ((isnn & 32512) == 24576)
                {
                    // Bits 6 and 7 choose the label: 128 and 64 are named, and any other value
                    // returns an empty string.
                    if ((isnn & 192) == 128)
                    {
                        strf1 = "Steinhart-Hart";
                    }
                    if ((isnn & 192) == 64)
                    {
                        strf1 = "Ｂ定数";
                    }
                    return strf1;
                }
                if ((isnn & 32768) != 0)
                {
                    strf1 = "ｾﾝｻｰR-T: ";
                }
                if ((isnn & 57344) == 16384)
                {
                    strf1 = "独自ﾃｰﾌﾞﾙ: ";
                }
                // Sets the degree step for one range unit: 10 by default, 5 when the top twelve
                // bits of the word are 0xC000, and 20 when they are 0xA000.
                iww3 = 10;
                if ((isnn & 65520) == 49152)
                {
                    iww3 = 5;
                }
                if ((isnn & 65520) == 40960)
                {
                    iww3 = 20;
                }
                // The high byte of the range word is a signed 8-bit start in tens of degrees, and
                // the low byte minus 1 is the span in steps. A sensor word with no bits set below
                // bit 15 doubles the span. Example: range word 0xFB1F with step 10: high byte 251
                // gives 256-251 = 5, so the start is -50; low byte 31 gives 30*10 = 300; the text
                // is -50～250℃.
                iww1 = ((isensd[ichn + 8] & 65280) >> 8);
                if ((iww1 & 128) != 0)
                {
                    iww1 = 256 - iww1;
                    iww1 = iww1 * (-10);
                }
                else
                {
                    iww1 = iww1 * 10;
                }
                iww = ((isensd[ichn + 8] & 255) - 1) * iww3;
                if ((isnn & 32767) == 0)
                {
                    iww = iww * 2;
                }
                strf1 = strf1 + iww1.ToString() + "～";
                strf1 = strf1 + (iww + iww1).ToString() + "℃";
				}
            catch (System.Exception e)
            {
                MessageBox.Show("Error6003: " + e.Message);
            }
            return strf1;
        }
        /// <summary>
        /// Reads back by the same indices as SetsetofcStr. tex2 to tex4 reflect the boxes only
        /// after SOCDispGet has run, which happens on OK or on save. Any other index gives an empty
        /// string.
        /// </summary>
        public string GetsetofcStr(int indx)
        {
            if (indx == 0)
            {
                return this.setofctexB1.Text;
            }
            if (indx == 1)
            {
                return this.setofctexB2.Text;
            }
            if (indx == 2)
            {
                return this.ssofc_tex2;
            }
            if (indx == 3)
            {
                return this.ssofc_tex3;
            }
            if (indx == 4)
            {
                return this.ssofc_tex4;
            }
            return "";
        }
        /// <summary>
        /// Counterpart of SetsetofcInt. Index -1 returns the OK outcome: -1 when the OK handler
        /// stopped at a check or threw, 0 when it finished, and the field default 0 before any OK
        /// click. Indices 6 to 11 and any unhandled index return 0.
        /// </summary>
        public int GetsetofcDat(int indx)
        {
            if (indx == -1)
            {
                return this.isofc_nflg;
            }
            int rv = 0;
            if (indx == 0)
            {
                return (this.setofccomB1.SelectedIndex + 1);
            }
            if (indx == 1)
            {
                // Rebuilds the option word. isofc_56se, isofc_douk and isofc_dosh already hold 1,
                // 4 and 8, so plain addition sets their bits. Example: 60 Hz, trigger, H edge,
                // external sync and start time give 1+4+8+2+16 = 31.
                rv = this.isofc_56se;
                rv = rv + this.isofc_douk;
                rv = rv + this.isofc_dosh;
                if (this.setofcchek2.Checked == true)
                {
                    rv = rv + 2;
                }
                if (this.setofcchek1.Checked == true)
                {
                    rv = rv + 16;
                }
                if (this.setofcchek5.Checked == true)
                {
                    rv = rv + 32;
                }
                if (this.setofcchek7.Checked == true)
                {
                    rv = rv + 64;
                }
                if (this.setofcchek3.Checked == true)
                {
                    rv = rv + 128;
                }
                return rv;
            }
            if (indx == 2)
            {
                // A ticked averaging box returns 0xf0 for layouts 2 and 5 and 0xff for layout 3.
                // Every other case returns 0, even when the box is ticked.
                if (this.setofcchek11.Checked == true)
                {
                    if (this.isofc_kisu == 2 || this.isofc_kisu == 5)
                    {
                        rv = 0xf0;
                    }
                    if (this.isofc_kisu == 3)
                    {
                        rv = 0xff;
                    }
                }
                return rv;
            }
            if (indx == 3)
            {
                if (this.setofcchek4.Checked == true)
                {
                    rv = 1;
                }
                return rv;
            }
            if (indx == 4)
            {
                if (this.setofcchek6.Checked == true)
                {
                    rv++;
                }
                return rv;
            }
            if (indx == 5)
            {
                return this.isofc_LDDs;
            }
            // Indices 12 to 19 return the sensor words, taken from the combos in layouts 4 and 5.
            // Indices 20 to 27 return the stored range words unchanged.
            if (indx >= 12 && indx < 20)
            {
                return this.SOCsensSet(indx - 12);
            }
            if (indx >= 20 && indx < 28)
            {
                return this.isensd[indx - 12];
            }
            return 0;
        }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this returns the combo choice plus 1 for every
        /// channel below 8 in layout 4, and only for channels 0 to 3 in layout 5. Every other case
        /// returns the stored word.
        /// </summary>
        private int SOCsensSet(int indx)
        {
            if (this.isofc_kisu == 4 || this.isofc_kisu == 5 && indx < 4)
            {
                if (indx < 8)
                {
                    return (this.combbo[indx].SelectedIndex + 1);
                }
            }
            return this.isensd[indx];
        }
        /// <summary>
        /// Joins the box texts back into the three strings, the inverse of the split in SOCDispSet.
        /// tex2 and tex3 get 8 fields and tex4 gets 9, separated by commas with no trailing comma;
        /// empty boxes give empty fields, as in ",,".
        /// </summary>
        private void SOCDispGet()
        {
            this.ssofc_tex2 = "";
            this.ssofc_tex3 = "";
            this.ssofc_tex4 = this.textb4[0].Text + ",";
            int ii;
            for (ii = 0; ii < 7; ii++)
            {
                this.ssofc_tex2 = this.ssofc_tex2 + this.textb2[ii].Text + ",";
                this.ssofc_tex3 = this.ssofc_tex3 + this.textb3[ii].Text + ",";
                this.ssofc_tex4 = this.ssofc_tex4 + this.textb4[ii + 1].Text + ",";
            }
            this.ssofc_tex2 = this.ssofc_tex2 + this.textb2[7].Text;
            this.ssofc_tex3 = this.ssofc_tex3 + this.textb3[7].Text;
            this.ssofc_tex4 = this.ssofc_tex4 + this.textb4[8].Text;
        }
        /// <summary>
        /// Validation runs only when isofc_cifg is 0. isofc_nflg stays -1 on any early return or
        /// exception, and becomes 0 only after every check passes and SOCDispGet has stored the
        /// texts. The button carries DialogResult.OK, so WinForms closes the form after this
        /// handler either way, and callers read the outcome through GetsetofcDat(-1).
        /// </summary>
        private void setofcbutOK_Click(object sender, System.EventArgs e)
        {
            this.isofc_nflg = -1;
            try
            {
                if (this.isofc_cifg == 0)
                {
                    if (this.isofc_LDDs != -1)
                    {
                        if (this.isofc_LDDs < 10 || this.isofc_LDDs > 5000)
                        {
                            MessageBox.Show("ＬＣＤの表示時間は－１または１０～５０００にして下さい。");
                            return;
                        }
                    }
                    // Level sync (isofc_douk 0) under external sync needs a period of at least 1
                    // s, so combo index 0 or 1 (0.2 s or 0.5 s) is refused.
                    if (this.setofcchek2.Checked == true && this.isofc_douk == 0)
                    {
                        if (this.setofccomB1.SelectedIndex <= 1)
                        {
                            MessageBox.Show("レベル同期は計測周期を１秒以上にしてください。");
                            return;
                        }
                    }
                    if (this.setofcchek1.Checked == true)
                    {
                        int[] wit = new int[6];
                        int wjj;
                        for (wjj = 0; wjj < 6; wjj++)
                        {
                            wit[wjj] = 0;
                        }
                        // iww 0 means the text parsed. An invalid date turns it into -1, and a
                        // start time too close to the clock turns it into 1.
                        int iww = this.mainWind.GetTimSttoInt(this.setofctexB1.Text, ref wit);
                        if (iww == 0)
                        {
                            try
                            {
                                DateTime watc = new DateTime(wit[0], wit[1], wit[2], wit[3], wit[4], wit[5]);
                                // The TimeSpan is -100,000,000 ticks of 100 ns, which is -10 s.
                                // Against a clock of 12:00:00, a start of 12:00:10 passes because
                                // 12:00:00 is not earlier, while 12:00:09 fails.
                                watc = watc.Add(new TimeSpan(-100000000L));
                                if (watc < this.datim)
                                {
                                    iww = 1;
                                }
                            }
                            catch
                            {
                                iww = -1;
                            }
                        }
                        if (iww != 0)
                        {
                            if (iww == -1)
                            {
                                MessageBox.Show("開始時間の指定が正しくありません。");
                            }
                            else
                            {
                                MessageBox.Show("開始時間は時計より１０秒以上遅くしてください。");
                            }
                            return;
                        }
                    }
                    // The per-box checks run last, and SOCDispGet only after them, so the stored
                    // texts include any boxes that setschekda reset to "0".
                    if (this.setschekda() != 0)
                    {
                        return;
                    }
                    this.SOCDispGet();
                }
                this.isofc_nflg = 0;
            }
            catch (System.Exception err)
            {
                MessageBox.Show("指定した値が正しくありません。" + err.Message);
            }
        }
        /// <summary>
        /// Checks the per-channel text boxes. It returns -1 after showing a message for the first
        /// failure and 0 otherwise. An unconvertible number is not a failure: the box is reset to
        /// "0" with a message and checking continues.
        /// </summary>
        private int setschekda()
        {
            int ii, j1, j2;
            int j3;
            int nc = 8;
            double retd;
            // Cable resistance is checked only in layouts 1 and 2, over the 8 or 4 temperature
            // rows.
            if (this.isofc_kisu == 1 || this.isofc_kisu == 2)
            {
                if (this.isofc_kisu == 2)
                {
                    nc = 4;
                }
                for (ii = 0; ii < nc; ii++)
                {
                    j3 = 0;
                    try
                    {
                        retd = Convert.ToDouble(this.textb2[ii].Text);
                        // The cast truncates toward zero, so 10.9 passes and -0.5 becomes 0 and
                        // passes. Only the whole part is held to 0 to 10 Ω.
                        j1 = (int)retd;
                        if (j1 < 0 || j1 > 10)
                        {
                            j3 = 2;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("ケーブル抵抗の数値に変換できない値は０にします。");
                        this.textb2[ii].Text = "0";
                    }
                    // ケーブル抵抗
                    if (j3 > 0)
                    {
                        MessageBox.Show("ケーブル抵抗は０～１０Ω以内にしてください。");
                        return -1;
                    }
                }
            }
            for (ii = 0; ii < 8; ii++)
            {
                j3 = 0;
                // Empty difference boxes are allowed. A filled box must be exactly three
                // characters, "a-b", and str1toint must give 1 to 8 for both characters. Example:
                // "1-5" passes in layout 1 but gets code 3 in layout 2.
                if (this.textb3[ii].Text.Length > 0)
                {
                    try
                    {
                        if (this.textb3[ii].Text.Length == 3 && this.textb3[ii].Text[1] == '-')
                        {
                            j1 = this.mainWind.str1toint(this.textb3[ii].Text[0]);
                            j2 = this.mainWind.str1toint(this.textb3[ii].Text[2]);
                            if (j1 < 1 || j1 > 8)
                            {
                                j3 = 2;
                            }
                            if (j2 < 1 || j2 > 8)
                            {
                                j3 = 2;
                            }
                            // In layouts 2 and 5, channels 1 to 4 and 5 to 8 use different units,
                            // so a pair may not cross that boundary.
                            if (j3 == 0 && (this.isofc_kisu == 2 || this.isofc_kisu == 5))
                            {
                                if (j1 <= 4 && j2 >= 5)
                                {
                                    j3 = 3;
                                }
                                if (j1 >= 5 && j2 <= 4)
                                {
                                    j3 = 3;
                                }
                            }
                        }
                        else
                        {
                            j3 = 1;
                        }
                    }
                    catch
                    {
                        j3 = 1;
                    }
                    // Code 1 is a format error, 2 a channel out of range and 3 a pair mixing
                    // units. Only the first failing box is reported.
                    if (j3 > 0)
                    {
                        if (j3 == 1)
                        {
                            MessageBox.Show("差分表示の書式が正しくありません。");
                        }
                        if (j3 == 2)
                        {
                            MessageBox.Show("差分の各チャンネルは１～８にしてください。");
                        }
                        if (j3 == 3)
                        {
                            MessageBox.Show("差分は同じ単位同士にしてください。");
                        }
                        return -1;
                    }
                }
            }
            // DC output factors are checked only while DC output is ticked, and the check covers
            // all 9 boxes including the added value.
            if (this.setofcchek3.Checked)
            {
                // Parsing is only a test and the result is discarded. Each box that fails is reset.
                for (ii = 0; ii < 9; ii++)
                {
                    try
                    {
                        retd = Convert.ToDouble(this.textb4[ii].Text);
                    }
                    catch
                    {
                        MessageBox.Show("ＤＣ出力の数値に変換できない値は０にします。");
                        this.textb4[ii].Text = "0";
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Yes and No both delete the saved default file named by MaiGetFilDef(6). Yes then writes
        /// the current settings anew, No leaves no saved file, and Cancel changes nothing. Errors
        /// from the delete are swallowed.
        /// </summary>
        private void setofcdefbut_Click(object sender, System.EventArgs e)
        {
            DialogResult rv;
            rv = System.Windows.Forms.MessageBox.Show("計測条件を記憶しますか？", "", MessageBoxButtons.YesNoCancel);
            if (rv == DialogResult.No || rv == DialogResult.Yes)
            {
                try
                {
                    System.IO.File.Delete(this.mainWind.MaiGetFilDef(6));
                    if (rv == DialogResult.No)
                    {
                        this.setofcdefbut.BackColor = SystemColors.Control;
                        this.setodefRdbut.BackColor = SystemColors.Control;
                    }
                }
                catch
                {
                }
            }
            if (rv == DialogResult.Yes)
            {
                // SOCDispGet runs first so that GetsetofcStr 2 to 4 return the box contents. All
                // 28 integer indices are stored, including 6 to 11, which GetsetofcDat answers
                // with 0.
                this.SOCDispGet();
                int ii;
                for (ii = 0; ii < 28; ii++)
                {
                    this.mainWind.main_SetDefint(ii, this.GetsetofcDat(ii));
                }
                for (ii = 0; ii < 5; ii++)
                {
                    this.mainWind.main_Setdefstr(ii, this.GetsetofcStr(ii));
                }
                this.mainWind.MaidispWritDef(6);
                this.setofcdefbut.BackColor = Color.LawnGreen;
                this.setodefRdbut.BackColor = Color.LawnGreen;
            }
        }
        /// <summary>
        /// Reloads only integer indices 0 to 5 and 12 to 27 and strings 2 to 4, then redraws with
        /// SOCDispSet(1), which leaves the clock and timer alone. isofc_inif is already 1, so
        /// changing the period or sync box fires handlers that copy combo choices into isensd. The
        /// loop over 12 to 27 then overwrites those words with the saved ones, so the order of the
        /// loops matters.
        /// </summary>
        private void setodefRdbut_Click(object sender, System.EventArgs e)
        {
            if (this.mainWind.MaidispReadDef(6) == 0)
            {
                int ii;

                for (ii = 0; ii < 6; ii++)
                {
                    this.SetsetofcInt(ii, this.mainWind.main_GetDefint(ii));
                }
                for (ii = 12; ii < 28; ii++)
                {
                    this.SetsetofcInt(ii, this.mainWind.main_GetDefint(ii));
                }
                for (ii = 2; ii < 5; ii++)
                {
                    this.SetsetofcStr(ii, this.mainWind.main_Getdefstr(ii));
                }
                this.SOCDispSet(1);
            }
        }
        /// <summary>
        /// Accepts a new display time only when the text parses and is -1 or 10 to 5000. Anything
        /// else leaves isofc_LDDs unchanged without a message, so partial typing such as "5" on the
        /// way to "50" is tolerated.
        /// </summary>
        private void setofctexB4_TextChanged(object sender, System.EventArgs e)
        {
            if (this.isofc_inif == 1)
            {
                try
                {
                    int iww = Convert.ToInt32(this.setofctexB4.Text);
                    if (iww != this.isofc_LDDs)
                    {
                        if ((iww >= 10 && iww <= 5000) || iww == -1)
                        {
                            this.isofc_LDDs = iww;
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// When the box is left, an out-of-range number shows the limit message and restores the
        /// last accepted value. Text that does not parse is left as typed.
        /// </summary>
        private void setofctexB4_Validated(object sender, System.EventArgs e)
        {
            if (this.isofc_inif == 1)
            {
                try
                {
                    int iww = Convert.ToInt32(this.setofctexB4.Text);
                    if (iww != -1)
                    {
                        if (iww < 10 || iww > 5000)
                        {
                            MessageBox.Show("ＬＣＤの表示時間は－１または１０～５０００にして下さい。");
                            this.setofctexB4.Text = this.isofc_LDDs.ToString();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Recomputes the time estimate and the layout, because both depend on the period index;
        /// averaging, for example, is hidden below 1 s.
        /// </summary>
        private void setofccomB1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.isofc_inif == 1)
            {
                // The sensors picked in the channel combos are stored first, so the redraw keeps
                // them.
                int wid;
                for (wid = 0; wid < 8; wid++)
                {
                    this.isensd[wid] = this.SOCsensSet(wid);
                }
                this.SOCDtimSet();
                this.SOCDispSub();
            }
        }
        /// <summary>
        /// Ticking start time enables the box and fills it with the current local clock. Unticking
        /// only disables the box and keeps its text.
        /// </summary>
        private void setofcchek1_Click(object sender, System.EventArgs e)
        {
            if (this.isofc_inif == 1)
            {
                if (this.setofcchek1.Checked == true)
                {
                    this.setofctexB1.Enabled = true;
                    this.setofctexB1.Text = this.datim.ToString();
                }
                else
                {
                    this.setofctexB1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Opens the date-time dialog seeded with the local clock. Only the start-time text
        /// changes; datim does not.
        /// </summary>
        private void setofctexB1_Click(object sender, System.EventArgs e)
        {
            if (this.isofc_inif == 1)
            {
                TimeDSet dlg = new TimeDSet(this.datim);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.setofctexB1.Text = dlg.GetTimedsDat().ToString();
                }
                dlg.Dispose();
            }
        }
        /// <summary>
        /// Refreshes the same way as the period handler, because external sync halves the time
        /// estimate and hides averaging.
        /// </summary>
        private void setofcchek2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.isofc_inif == 1)
            {
                // The sensors picked in the channel combos are stored first, so the redraw keeps
                // them.
                int wid;
                for (wid = 0; wid < 8; wid++)
                {
                    this.isensd[wid] = this.SOCsensSet(wid);
                }
                this.SOCDtimSet();
                this.SOCDispSub();
            }
        }

		#region ラジオボタン感知
		/// <summary>
		/// AutoCheck is off for radios 1 to 4, so each of their Click handlers sets both radios of
		/// its pair and stores the matching bit value itself.
		/// </summary>
		private void setofcradB1_Click(object sender, System.EventArgs e)
		{
			this.setofcradB1.Checked = true;
			this.setofcradB2.Checked = false;
			this.isofc_douk = 0;
		}

		private void setofcradB2_Click(object sender, System.EventArgs e)
		{
			this.setofcradB1.Checked = false;
			this.setofcradB2.Checked = true;
			this.isofc_douk = 4;
		}

		private void setofcradB4_Click(object sender, System.EventArgs e)
		{
			this.setofcradB3.Checked = false;
			this.setofcradB4.Checked = true;
			this.isofc_dosh = 8;
		}

		private void setofcradB3_Click(object sender, System.EventArgs e)
		{
			this.setofcradB3.Checked = true;
			this.setofcradB4.Checked = false;
			this.isofc_dosh = 0;
		}

		/// <summary>
		/// Records 0 for 50 Hz; setofcradB6 records 1 for 60 Hz. GetsetofcDat adds these values
		/// into bit value 1.
		/// </summary>
		private void setofcradB5_Click(object sender, System.EventArgs e)
		{
			this.setofcradB5.Checked = true;
			this.setofcradB6.Checked = false;
			this.isofc_56se = 0;
		}

		private void setofcradB6_Click(object sender, System.EventArgs e)
		{
			this.setofcradB5.Checked = false;
			this.setofcradB6.Checked = true;
			this.isofc_56se = 1;
		}
		#endregion
		/// <summary>
		/// Edits one channel's sensor through a dialog. When bits 8 to 11 of isofc_kicg equal 1
		/// (0x100), OtherTherm is used and its two results replace both words. Otherwise SetTempRT
		/// is used, and table or formula sensors are also written to the logger through the parent.
		/// The row text and button colour are redrawn afterwards.
		/// </summary>
		private void setofcbuttun(int ichan)
		{
			string strf1 = "";
			int isnn = this.isensd[ichan + 8];
			int iww = 0;
			int iwc = -1;
			int iw1, iw2;
			int inum, ich;
            OtherTherm Oth1;
            if ((this.isofc_kicg & 0xf00) == 256)
            {
                Oth1 = new OtherTherm(this.isofc_kisu, isnn);
                if (Oth1.ShowDialog() == DialogResult.OK)
                {
                    if (Oth1.GetoththrDat(-1) == 0)
                    {
                        this.isensd[ichan] = Oth1.GetoththrDat(0);
                        this.isensd[ichan + 8] = Oth1.GetoththrDat(1);
                    }
                }
                Oth1.Dispose();
                this.textb1[ichan].Text = SenserDisp(ichan);
                this.setofcbutcolset(ichan, this.isensd[ichan]);
            }
            else
            {
                // (word & 0xC000) == 0x4000 holds for both the 0x4000 and 0x6000 classes, so both
                // get the table text and the range built from document values 80 and 81.
                if ((this.isensd[ichan] & 49152) == 16384)
                {
                    strf1 = this.mainWind.GetDRTRead(ichan);
                    // The stored range is passed in shifted: -4 on the high byte and +8 on the low
                    // byte. The iw1/iw2 lines after the dialog undo this.
                    iww = this.mainWind.GetDoc_Dint(80) - 4;
                    // Example: document values 10 and 20 give iww 6 and isnn 0x061C (1564). If the
                    // dialog returns that word unchanged, the code below turns it back into iw1 20
                    // and iw2 10.
                    isnn = (iww & 255) << 8;
                    isnn = isnn + (this.mainWind.GetDoc_Dint(81) + 8);
                }
                SetTempRT rtset = new SetTempRT(this.mainWind, this.isensd[ichan], isnn, ichan, this.isofc_SVer, strf1);
                // Formula-class sensors have their three stored coefficients loaded into the
                // dialog as text.
                if ((this.isensd[ichan] & 57344) == 24576)
                {
                    rtset.SetsetprtStr(this.mainWind.GetDoc_doub(0).ToString(), 0);
                    rtset.SetsetprtStr(this.mainWind.GetDoc_doub(1).ToString(), 1);
                    rtset.SetsetprtStr(this.mainWind.GetDoc_doub(2).ToString(), 2);
                }
                if (rtset.ShowDialog() == DialogResult.OK)
                {
                    // GetsetprtDat(-1) == 0 is the dialog's accept signal. Index 0 then gives the
                    // sensor word and index 1 the range word.
                    if (rtset.GetsetprtDat(-1) == 0)
                    {
                        iwc = 0;
                        isnn = rtset.GetsetprtDat(1);
                        iww = rtset.GetsetprtDat(0);
                        // ダイアログで設定した値
                        // センサーインデックスと温度範囲
                        // 演算した結果のデータを格納
                        this.isensd[ichan] = iww;
                        this.isensd[ichan + 8] = isnn;
                        iw1 = (isnn & 255);
                        iw2 = ((isnn & 65280) >> 8);
                        iw1 = iw1 - 8;
                        iw2 = iw2 + 4;
                        // For the table and formula classes, the range word finally stored is
                        // whatever the parent's write method returns. iwc 1 marks that a logger
                        // write took place.
                        if ((iww & 57344) == 24576)
                        {
                            this.isensd[ichan + 8] = this.mainWind.SetLTBSteRT(ichan, iw1, iww, iw2, rtset.Getsetprtdou(0), rtset.Getsetprtdou(1), rtset.Getsetprtdou(2));
                            iwc = 1;
                        }
                        if ((iww & 57344) == 16384)
                        {
                            this.isensd[ichan + 8] = this.mainWind.SetLTGaibRT(rtset.GetsetprtStr(1), ichan, iw1, iww, iw2);
                            iwc = 1;
                        }
                        if (iwc == 1)
                        {
                            // checksffg117(500) must return 1. Any other result shows the failure
                            // message, but the new words stay in isensd.
                            if (this.mainWind.checksffg117(500) != 1)
                            {
                                MessageBox.Show("設定ができません。");
                            }
                        }
                    }
                }
                rtset.Dispose();
                // Bulk setting (setofcchek7) applies only when no logger write took place. In
                // layouts 1 and 2 it copies the two words to every row whose sensor word has its
                // top three bits clear, and redraws those rows. Other layouts redraw just this
                // row.
                if (this.setofcchek7.Checked == true && iwc == 0)
                {
                    if (this.isofc_kisu == 1 || this.isofc_kisu == 2)
                    {
                        inum = 8;
                        if (this.isofc_kisu == 2)
                        {
                            inum = 4;
                        }
                        for (ich = 0; ich < inum; ich++)
                        {
                            if ((this.isensd[ich] & 57344) == 0)
                            {
                                this.isensd[ich] = iww;
                                this.isensd[ich + 8] = isnn;
                                this.textb1[ich].Text = this.SenserDisp(ich);
                                this.setofcbutcolset(ich, this.isensd[ich]);
                            }
                        }
                    }
                    else
                    {
                        this.textb1[ichan].Text = this.SenserDisp(ichan);
                        this.setofcbutcolset(ichan, this.isensd[ichan]);
                    }
                }
                else
                {
                    this.textb1[ichan].Text = this.SenserDisp(ichan);
                    this.setofcbutcolset(ichan, this.isensd[ichan]);
                }
            }
		}
        /// <summary>
        /// Sets the button state from the sensor word. Bit 15 disables the button. The class in the
        /// top three bits colours it green for 0, blue for 0x4000 and 0x6000, and the default
        /// colour otherwise; for example, 0x8000 gives a disabled button in the default colour.
        /// </summary>
        private void setofcbutcolset(int ichan, int isen)
        {
            this.buttnd[ichan].BackColor = SystemColors.Control;
            this.buttnd[ichan].Enabled = true;
            if ((isen & 32768) != 0)
            {
                this.buttnd[ichan].Enabled = false;
            }
            if ((isen & 57344) == 0)
            {
                this.buttnd[ichan].BackColor = Color.LawnGreen;
            }
            if ((isen & 57344) == 16384)
            {
                this.buttnd[ichan].BackColor = Color.DeepSkyBlue;
            }
            if ((isen & 57344) == 24576)
            {
                this.buttnd[ichan].BackColor = Color.DeepSkyBlue;
            }
        }
		/// <summary>
		/// Each of the eight row buttons passes its zero-based channel to setofcbuttun.
		/// </summary>
		private void setofcbut1_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(0);
		}

		private void setofcbut2_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(1);
		}

		private void setofcbut3_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(2);
		}

		private void setofcbut4_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(3);
		}

		private void setofcbut5_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(4);
		}

		private void setofcbut6_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(5);
		}

		private void setofcbut7_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(6);
		}

		private void setofcbut8_Click(object sender, System.EventArgs e)
		{
			this.setofcbuttun(7);
		}

		/// <summary>
		/// After confirmation, asks the parent to clear logger memory; checksffg117(500) returning
		/// 0 stops with a message. On success isofc_meda becomes 0, so the estimate is relabelled
		/// as unused and the sync controls locked by SOCDispSet are released.
		/// </summary>
		private void setofcbut10_Click(object sender, System.EventArgs e)
		{
			DialogResult rv;
			int ires = 0;
			rv = MessageBox.Show("記録データを消去しますか？", "",MessageBoxButtons.YesNo);
			if(rv == DialogResult.No)
			{
				return;
			}
			this.mainWind.SetLTMClear();
			ires = this.mainWind.checksffg117(500);
			if(ires == 0)
			{
				MessageBox.Show("メモリーの消去ができません。");
				return;
			}
			this.isofc_meda = 0;
			this.setofcbut10.Enabled = false;
			this.SOCDtimSet();
			this.setofcchek2.Enabled = true;
			this.setofcradB1.Enabled = true;
			this.setofcradB2.Enabled = true;
			this.setofcradB3.Enabled = true;
			this.setofcradB4.Enabled = true;
		}
		/// <summary>
		/// Ticks every 1000 ms once SOCDispSet has started the timer. datim is advanced by counting
		/// ticks rather than by reading the logger. The box is not rewritten while it has focus, so
		/// text being typed there is not overwritten.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			this.datim = this.datim.AddSeconds(1.0);
			if ((this.isofc_tims & 2) == 0)
			{
				if (!(this.setofctexB2.Focused))
				{
					this.setofctexB2.Text = this.datim.ToString();
				}
			}
		}

		/// <summary>
		/// Unlike the start-time box, choosing a time here replaces datim, so both the ticking
		/// clock and the OK start-time check move to the chosen time.
		/// </summary>
		private void setofctexB2_Click(object sender, System.EventArgs e)
		{
			if (this.isofc_inif == 1)
			{
				TimeDSet dlg = new TimeDSet(this.datim);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.datim = dlg.GetTimedsDat();
					this.setofctexB2.Text = this.datim.ToString();
				}
				dlg.Dispose();
			}
		}

		/// <summary>
		/// Writes the clock text to the logger. The timer is stopped and isofc_tims is set to 2
		/// during the write, so datim is neither advanced nor redisplayed meanwhile. Both are
		/// restored at the end whether or not the write worked.
		/// </summary>
		private void setofcbut9_Click(object sender, System.EventArgs e)
		{
			int[] ipar1 = new int [6];
			int ires = 0;
			int wwj;
			this.isofc_tims = 2;
			this.timer1.Stop();
			for(wwj = 0;wwj < 6;wwj++)
			{
				ipar1[wwj] = 0;
			}
			// Text that GetTimSttoInt cannot parse also leaves ires at 0 and shows the failure
			// message.
			if(this.mainWind.GetTimSttoInt(this.setofctexB2.Text, ref ipar1) == 0)
			{
				try
				{
					// An invalid date skips the write and leaves ires at 0, which shows the
					// failure message.
					this.datim = new DateTime(ipar1[0],ipar1[1],ipar1[2],ipar1[3],ipar1[4],ipar1[5]);
					this.mainWind.SetLTTimer(ipar1);
					ires = this.mainWind.checksffg117(500);
				}
				catch
				{
				}
			}
			this.timer1.Start();
			if(ires == 0)
			{
				MessageBox.Show("時計の設定ができません。");
			}
			this.isofc_tims = 0;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which owns timer1, before the base form is
			// disposed.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.setofcbut10 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.setofccomB1 = new System.Windows.Forms.ComboBox();
			this.setofctexB2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.setofctexB11 = new System.Windows.Forms.TextBox();
			this.setofctexB1 = new System.Windows.Forms.TextBox();
			this.setofcbutCancel = new System.Windows.Forms.Button();
			this.setofcbutOK = new System.Windows.Forms.Button();
			this.setofcdefbut = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label28 = new System.Windows.Forms.Label();
			this.setofcchek4 = new System.Windows.Forms.CheckBox();
			this.setofctexB38 = new System.Windows.Forms.TextBox();
			this.setofctexB37 = new System.Windows.Forms.TextBox();
			this.setofctexB36 = new System.Windows.Forms.TextBox();
			this.setofctexB35 = new System.Windows.Forms.TextBox();
			this.setofctexB34 = new System.Windows.Forms.TextBox();
			this.setofcchek11 = new System.Windows.Forms.CheckBox();
			this.setofctexB33 = new System.Windows.Forms.TextBox();
			this.setofctexB32 = new System.Windows.Forms.TextBox();
			this.setofctexB31 = new System.Windows.Forms.TextBox();
			this.setofccomB18 = new System.Windows.Forms.ComboBox();
			this.setofccomB17 = new System.Windows.Forms.ComboBox();
			this.setofccomB16 = new System.Windows.Forms.ComboBox();
			this.setofccomB15 = new System.Windows.Forms.ComboBox();
			this.setofccomB14 = new System.Windows.Forms.ComboBox();
			this.setofccomB13 = new System.Windows.Forms.ComboBox();
			this.setofccomB12 = new System.Windows.Forms.ComboBox();
			this.setofctexB28 = new System.Windows.Forms.TextBox();
			this.setofctexB27 = new System.Windows.Forms.TextBox();
			this.setofctexB26 = new System.Windows.Forms.TextBox();
			this.setofctexB25 = new System.Windows.Forms.TextBox();
			this.setofctexB24 = new System.Windows.Forms.TextBox();
			this.setofctexB23 = new System.Windows.Forms.TextBox();
			this.setofctexB22 = new System.Windows.Forms.TextBox();
			this.setofccomB11 = new System.Windows.Forms.ComboBox();
			this.setofctexB21 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.setofcbut8 = new System.Windows.Forms.Button();
			this.setofcbut7 = new System.Windows.Forms.Button();
			this.setofcbut6 = new System.Windows.Forms.Button();
			this.setofcbut5 = new System.Windows.Forms.Button();
			this.setofcbut4 = new System.Windows.Forms.Button();
			this.setofcbut3 = new System.Windows.Forms.Button();
			this.setofcbut2 = new System.Windows.Forms.Button();
			this.setofcbut1 = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.setofctexB18 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.setofctexB17 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.setofctexB16 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.setofctexB15 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.setofctexB14 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.setofctexB13 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.setofctexB12 = new System.Windows.Forms.TextBox();
			this.setofcchek2 = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			this.setofcbut9 = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.setofcchek1 = new System.Windows.Forms.CheckBox();
			this.setofcradB3 = new System.Windows.Forms.RadioButton();
			this.setofcradB4 = new System.Windows.Forms.RadioButton();
			this.setofcradB2 = new System.Windows.Forms.RadioButton();
			this.setofcradB1 = new System.Windows.Forms.RadioButton();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.setofcradB6 = new System.Windows.Forms.RadioButton();
			this.setofcradB5 = new System.Windows.Forms.RadioButton();
			this.setofcchek3 = new System.Windows.Forms.CheckBox();
			this.setofctexB41 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.setofctexB49 = new System.Windows.Forms.TextBox();
			this.setofctexB48 = new System.Windows.Forms.TextBox();
			this.setofctexB47 = new System.Windows.Forms.TextBox();
			this.setofctexB46 = new System.Windows.Forms.TextBox();
			this.setofctexB45 = new System.Windows.Forms.TextBox();
			this.setofctexB44 = new System.Windows.Forms.TextBox();
			this.setofctexB43 = new System.Windows.Forms.TextBox();
			this.setofctexB42 = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.setofctexB4 = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.setofcchek6 = new System.Windows.Forms.CheckBox();
			this.setofcchek5 = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.setodefRdbut = new System.Windows.Forms.Button();
			this.setofcchek7 = new System.Windows.Forms.CheckBox();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.setofcbut10);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.setofccomB1);
			this.groupBox3.Location = new System.Drawing.Point(12, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(161, 109);
			this.groupBox3.TabIndex = 106;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 計測周期 ０．２秒～２時間";
			// 
			// setofcbut10
			// 
			this.setofcbut10.Location = new System.Drawing.Point(33, 74);
			this.setofcbut10.Name = "setofcbut10";
			this.setofcbut10.Size = new System.Drawing.Size(83, 23);
			this.setofcbut10.TabIndex = 33;
			this.setofcbut10.Text = "メモリー初期化";
			this.setofcbut10.UseVisualStyleBackColor = true;
			this.setofcbut10.Click += new System.EventHandler(this.setofcbut10_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 12);
			this.label2.TabIndex = 32;
			// 
			// setofccomB1
			// 
			this.setofccomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB1.DropDownWidth = 96;
			this.setofccomB1.Items.AddRange(new object[] {
            "０．２秒",
            "０．５秒",
            "　　１秒",
            "　　２秒",
            "　　３秒",
            "　　５秒",
            "　１０秒",
            "　２０秒",
            "　３０秒",
            "　　１分",
            "　　２分",
            "　　３分",
            "　　５分",
            "　１０分",
            "　２０分",
            "　３０分",
            "　１時間",
            "　２時間"});
			this.setofccomB1.Location = new System.Drawing.Point(20, 18);
			this.setofccomB1.MaxDropDownItems = 20;
			this.setofccomB1.Name = "setofccomB1";
			this.setofccomB1.Size = new System.Drawing.Size(115, 20);
			this.setofccomB1.TabIndex = 31;
			this.setofccomB1.SelectedIndexChanged += new System.EventHandler(this.setofccomB1_SelectedIndexChanged);
			// 
			// setofctexB2
			// 
			this.setofctexB2.Location = new System.Drawing.Point(103, 38);
			this.setofctexB2.Name = "setofctexB2";
			this.setofctexB2.Size = new System.Drawing.Size(126, 19);
			this.setofctexB2.TabIndex = 53;
			this.setofctexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB2.Click += new System.EventHandler(this.setofctexB2_Click);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(10, 38);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 30;
			this.label11.Text = "１ｃｈ";
			// 
			// setofctexB11
			// 
			this.setofctexB11.Location = new System.Drawing.Point(64, 35);
			this.setofctexB11.Name = "setofctexB11";
			this.setofctexB11.ReadOnly = true;
			this.setofctexB11.Size = new System.Drawing.Size(240, 19);
			this.setofctexB11.TabIndex = 10;
			// 
			// setofctexB1
			// 
			this.setofctexB1.Location = new System.Drawing.Point(103, 17);
			this.setofctexB1.Name = "setofctexB1";
			this.setofctexB1.Size = new System.Drawing.Size(126, 19);
			this.setofctexB1.TabIndex = 26;
			this.setofctexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB1.Click += new System.EventHandler(this.setofctexB1_Click);
			// 
			// setofcbutCancel
			// 
			this.setofcbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.setofcbutCancel.Location = new System.Drawing.Point(446, 478);
			this.setofcbutCancel.Name = "setofcbutCancel";
			this.setofcbutCancel.Size = new System.Drawing.Size(70, 23);
			this.setofcbutCancel.TabIndex = 108;
			this.setofcbutCancel.Text = "キャンセル";
			// 
			// setofcbutOK
			// 
			this.setofcbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.setofcbutOK.Location = new System.Drawing.Point(367, 478);
			this.setofcbutOK.Name = "setofcbutOK";
			this.setofcbutOK.Size = new System.Drawing.Size(70, 23);
			this.setofcbutOK.TabIndex = 107;
			this.setofcbutOK.Text = "ＯＫ";
			this.setofcbutOK.Click += new System.EventHandler(this.setofcbutOK_Click);
			// 
			// setofcdefbut
			// 
			this.setofcdefbut.Location = new System.Drawing.Point(256, 478);
			this.setofcdefbut.Name = "setofcdefbut";
			this.setofcdefbut.Size = new System.Drawing.Size(40, 20);
			this.setofcdefbut.TabIndex = 109;
			this.setofcdefbut.Text = "記憶";
			this.setofcdefbut.Click += new System.EventHandler(this.setofcdefbut_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.setofcchek7);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.setofcchek4);
			this.groupBox1.Controls.Add(this.setofctexB38);
			this.groupBox1.Controls.Add(this.setofctexB37);
			this.groupBox1.Controls.Add(this.setofctexB36);
			this.groupBox1.Controls.Add(this.setofctexB35);
			this.groupBox1.Controls.Add(this.setofctexB34);
			this.groupBox1.Controls.Add(this.setofcchek11);
			this.groupBox1.Controls.Add(this.setofctexB33);
			this.groupBox1.Controls.Add(this.setofctexB32);
			this.groupBox1.Controls.Add(this.setofctexB31);
			this.groupBox1.Controls.Add(this.setofccomB18);
			this.groupBox1.Controls.Add(this.setofccomB17);
			this.groupBox1.Controls.Add(this.setofccomB16);
			this.groupBox1.Controls.Add(this.setofccomB15);
			this.groupBox1.Controls.Add(this.setofccomB14);
			this.groupBox1.Controls.Add(this.setofccomB13);
			this.groupBox1.Controls.Add(this.setofccomB12);
			this.groupBox1.Controls.Add(this.setofctexB28);
			this.groupBox1.Controls.Add(this.setofctexB27);
			this.groupBox1.Controls.Add(this.setofctexB26);
			this.groupBox1.Controls.Add(this.setofctexB25);
			this.groupBox1.Controls.Add(this.setofctexB24);
			this.groupBox1.Controls.Add(this.setofctexB23);
			this.groupBox1.Controls.Add(this.setofctexB22);
			this.groupBox1.Controls.Add(this.setofccomB11);
			this.groupBox1.Controls.Add(this.setofctexB21);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.setofcbut8);
			this.groupBox1.Controls.Add(this.setofcbut7);
			this.groupBox1.Controls.Add(this.setofcbut6);
			this.groupBox1.Controls.Add(this.setofcbut5);
			this.groupBox1.Controls.Add(this.setofcbut4);
			this.groupBox1.Controls.Add(this.setofcbut3);
			this.groupBox1.Controls.Add(this.setofcbut2);
			this.groupBox1.Controls.Add(this.setofcbut1);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.setofctexB18);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.setofctexB17);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.setofctexB16);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.setofctexB15);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.setofctexB14);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.setofctexB13);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.setofctexB12);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.setofctexB11);
			this.groupBox1.Location = new System.Drawing.Point(12, 121);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(504, 222);
			this.groupBox1.TabIndex = 105;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 計測チャンネルの温度センサー／電圧レンジの設定 ";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(359, 17);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(87, 12);
			this.label28.TabIndex = 302;
			this.label28.Text = "ケーブル抵抗(Ω)";
			// 
			// setofcchek4
			// 
			this.setofcchek4.AutoSize = true;
			this.setofcchek4.Location = new System.Drawing.Point(39, 16);
			this.setofcchek4.Name = "setofcchek4";
			this.setofcchek4.Size = new System.Drawing.Size(94, 16);
			this.setofcchek4.TabIndex = 93;
			this.setofcchek4.Text = "低電力で計測";
			this.setofcchek4.UseVisualStyleBackColor = true;
			// 
			// setofctexB38
			// 
			this.setofctexB38.Location = new System.Drawing.Point(446, 196);
			this.setofctexB38.Name = "setofctexB38";
			this.setofctexB38.Size = new System.Drawing.Size(35, 19);
			this.setofctexB38.TabIndex = 92;
			this.setofctexB38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB37
			// 
			this.setofctexB37.Location = new System.Drawing.Point(446, 173);
			this.setofctexB37.Name = "setofctexB37";
			this.setofctexB37.Size = new System.Drawing.Size(35, 19);
			this.setofctexB37.TabIndex = 91;
			this.setofctexB37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB36
			// 
			this.setofctexB36.Location = new System.Drawing.Point(446, 150);
			this.setofctexB36.Name = "setofctexB36";
			this.setofctexB36.Size = new System.Drawing.Size(35, 19);
			this.setofctexB36.TabIndex = 90;
			this.setofctexB36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB35
			// 
			this.setofctexB35.Location = new System.Drawing.Point(446, 127);
			this.setofctexB35.Name = "setofctexB35";
			this.setofctexB35.Size = new System.Drawing.Size(35, 19);
			this.setofctexB35.TabIndex = 89;
			this.setofctexB35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB34
			// 
			this.setofctexB34.Location = new System.Drawing.Point(446, 104);
			this.setofctexB34.Name = "setofctexB34";
			this.setofctexB34.Size = new System.Drawing.Size(35, 19);
			this.setofctexB34.TabIndex = 88;
			this.setofctexB34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofcchek11
			// 
			this.setofcchek11.AutoSize = true;
			this.setofcchek11.Location = new System.Drawing.Point(150, 16);
			this.setofcchek11.Name = "setofcchek11";
			this.setofcchek11.Size = new System.Drawing.Size(118, 16);
			this.setofcchek11.TabIndex = 294;
			this.setofcchek11.Text = "電圧の平均化処理";
			this.setofcchek11.UseVisualStyleBackColor = true;
			// 
			// setofctexB33
			// 
			this.setofctexB33.Location = new System.Drawing.Point(446, 81);
			this.setofctexB33.Name = "setofctexB33";
			this.setofctexB33.Size = new System.Drawing.Size(35, 19);
			this.setofctexB33.TabIndex = 87;
			this.setofctexB33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB32
			// 
			this.setofctexB32.Location = new System.Drawing.Point(446, 58);
			this.setofctexB32.Name = "setofctexB32";
			this.setofctexB32.Size = new System.Drawing.Size(35, 19);
			this.setofctexB32.TabIndex = 86;
			this.setofctexB32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB31
			// 
			this.setofctexB31.Location = new System.Drawing.Point(446, 35);
			this.setofctexB31.Name = "setofctexB31";
			this.setofctexB31.Size = new System.Drawing.Size(35, 19);
			this.setofctexB31.TabIndex = 85;
			this.setofctexB31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofccomB18
			// 
			this.setofccomB18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB18.DropDownWidth = 96;
			this.setofccomB18.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB18.Location = new System.Drawing.Point(75, 196);
			this.setofccomB18.MaxDropDownItems = 20;
			this.setofccomB18.Name = "setofccomB18";
			this.setofccomB18.Size = new System.Drawing.Size(121, 20);
			this.setofccomB18.TabIndex = 84;
			// 
			// setofccomB17
			// 
			this.setofccomB17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB17.DropDownWidth = 96;
			this.setofccomB17.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB17.Location = new System.Drawing.Point(75, 173);
			this.setofccomB17.MaxDropDownItems = 20;
			this.setofccomB17.Name = "setofccomB17";
			this.setofccomB17.Size = new System.Drawing.Size(121, 20);
			this.setofccomB17.TabIndex = 83;
			// 
			// setofccomB16
			// 
			this.setofccomB16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB16.DropDownWidth = 96;
			this.setofccomB16.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB16.Location = new System.Drawing.Point(75, 150);
			this.setofccomB16.MaxDropDownItems = 20;
			this.setofccomB16.Name = "setofccomB16";
			this.setofccomB16.Size = new System.Drawing.Size(121, 20);
			this.setofccomB16.TabIndex = 82;
			// 
			// setofccomB15
			// 
			this.setofccomB15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB15.DropDownWidth = 96;
			this.setofccomB15.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB15.Location = new System.Drawing.Point(75, 127);
			this.setofccomB15.MaxDropDownItems = 20;
			this.setofccomB15.Name = "setofccomB15";
			this.setofccomB15.Size = new System.Drawing.Size(121, 20);
			this.setofccomB15.TabIndex = 81;
			// 
			// setofccomB14
			// 
			this.setofccomB14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB14.DropDownWidth = 96;
			this.setofccomB14.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB14.Location = new System.Drawing.Point(75, 104);
			this.setofccomB14.MaxDropDownItems = 20;
			this.setofccomB14.Name = "setofccomB14";
			this.setofccomB14.Size = new System.Drawing.Size(121, 20);
			this.setofccomB14.TabIndex = 80;
			// 
			// setofccomB13
			// 
			this.setofccomB13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB13.DropDownWidth = 96;
			this.setofccomB13.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB13.Location = new System.Drawing.Point(75, 81);
			this.setofccomB13.MaxDropDownItems = 20;
			this.setofccomB13.Name = "setofccomB13";
			this.setofccomB13.Size = new System.Drawing.Size(121, 20);
			this.setofccomB13.TabIndex = 79;
			// 
			// setofccomB12
			// 
			this.setofccomB12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB12.DropDownWidth = 96;
			this.setofccomB12.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB12.Location = new System.Drawing.Point(75, 58);
			this.setofccomB12.MaxDropDownItems = 20;
			this.setofccomB12.Name = "setofccomB12";
			this.setofccomB12.Size = new System.Drawing.Size(121, 20);
			this.setofccomB12.TabIndex = 78;
			// 
			// setofctexB28
			// 
			this.setofctexB28.Location = new System.Drawing.Point(383, 196);
			this.setofctexB28.Name = "setofctexB28";
			this.setofctexB28.Size = new System.Drawing.Size(45, 19);
			this.setofctexB28.TabIndex = 77;
			this.setofctexB28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB27
			// 
			this.setofctexB27.Location = new System.Drawing.Point(383, 173);
			this.setofctexB27.Name = "setofctexB27";
			this.setofctexB27.Size = new System.Drawing.Size(45, 19);
			this.setofctexB27.TabIndex = 76;
			this.setofctexB27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB26
			// 
			this.setofctexB26.Location = new System.Drawing.Point(383, 150);
			this.setofctexB26.Name = "setofctexB26";
			this.setofctexB26.Size = new System.Drawing.Size(45, 19);
			this.setofctexB26.TabIndex = 75;
			this.setofctexB26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB25
			// 
			this.setofctexB25.Location = new System.Drawing.Point(383, 127);
			this.setofctexB25.Name = "setofctexB25";
			this.setofctexB25.Size = new System.Drawing.Size(45, 19);
			this.setofctexB25.TabIndex = 74;
			this.setofctexB25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB24
			// 
			this.setofctexB24.Location = new System.Drawing.Point(383, 104);
			this.setofctexB24.Name = "setofctexB24";
			this.setofctexB24.Size = new System.Drawing.Size(45, 19);
			this.setofctexB24.TabIndex = 73;
			this.setofctexB24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB23
			// 
			this.setofctexB23.Location = new System.Drawing.Point(383, 81);
			this.setofctexB23.Name = "setofctexB23";
			this.setofctexB23.Size = new System.Drawing.Size(45, 19);
			this.setofctexB23.TabIndex = 72;
			this.setofctexB23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB22
			// 
			this.setofctexB22.Location = new System.Drawing.Point(383, 58);
			this.setofctexB22.Name = "setofctexB22";
			this.setofctexB22.Size = new System.Drawing.Size(45, 19);
			this.setofctexB22.TabIndex = 71;
			this.setofctexB22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofccomB11
			// 
			this.setofccomB11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB11.DropDownWidth = 96;
			this.setofccomB11.Items.AddRange(new object[] {
            "JIS-B (  0 ～1820℃) ",
            "JIS-R (-50 ～1760℃)",
            "JIS-S (-50 ～1760℃)",
            "JIS-K (-270～1370℃)",
            "JIS-T (-270～ 400℃)",
            "JIS-J (-210～1200℃)",
            "JIS-E (-270～1000℃)",
            "JIS-N (-270～1300℃)",
            "W/Re-1( 0～2320℃)"});
			this.setofccomB11.Location = new System.Drawing.Point(75, 35);
			this.setofccomB11.MaxDropDownItems = 20;
			this.setofccomB11.Name = "setofccomB11";
			this.setofccomB11.Size = new System.Drawing.Size(121, 20);
			this.setofccomB11.TabIndex = 61;
			// 
			// setofctexB21
			// 
			this.setofctexB21.Location = new System.Drawing.Point(383, 35);
			this.setofctexB21.Name = "setofctexB21";
			this.setofctexB21.Size = new System.Drawing.Size(45, 19);
			this.setofctexB21.TabIndex = 70;
			this.setofctexB21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(445, 17);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 69;
			this.label5.Text = "差分表示";
			// 
			// setofcbut8
			// 
			this.setofcbut8.Location = new System.Drawing.Point(308, 194);
			this.setofcbut8.Name = "setofcbut8";
			this.setofcbut8.Size = new System.Drawing.Size(66, 23);
			this.setofcbut8.TabIndex = 59;
			this.setofcbut8.Text = "外部設定";
			this.setofcbut8.UseVisualStyleBackColor = true;
			this.setofcbut8.Click += new System.EventHandler(this.setofcbut8_Click);
			// 
			// setofcbut7
			// 
			this.setofcbut7.Location = new System.Drawing.Point(308, 171);
			this.setofcbut7.Name = "setofcbut7";
			this.setofcbut7.Size = new System.Drawing.Size(66, 23);
			this.setofcbut7.TabIndex = 58;
			this.setofcbut7.Text = "外部設定";
			this.setofcbut7.UseVisualStyleBackColor = true;
			this.setofcbut7.Click += new System.EventHandler(this.setofcbut7_Click);
			// 
			// setofcbut6
			// 
			this.setofcbut6.Location = new System.Drawing.Point(308, 148);
			this.setofcbut6.Name = "setofcbut6";
			this.setofcbut6.Size = new System.Drawing.Size(66, 23);
			this.setofcbut6.TabIndex = 57;
			this.setofcbut6.Text = "外部設定";
			this.setofcbut6.UseVisualStyleBackColor = true;
			this.setofcbut6.Click += new System.EventHandler(this.setofcbut6_Click);
			// 
			// setofcbut5
			// 
			this.setofcbut5.Location = new System.Drawing.Point(308, 125);
			this.setofcbut5.Name = "setofcbut5";
			this.setofcbut5.Size = new System.Drawing.Size(66, 23);
			this.setofcbut5.TabIndex = 56;
			this.setofcbut5.Text = "外部設定";
			this.setofcbut5.UseVisualStyleBackColor = true;
			this.setofcbut5.Click += new System.EventHandler(this.setofcbut5_Click);
			// 
			// setofcbut4
			// 
			this.setofcbut4.Location = new System.Drawing.Point(308, 102);
			this.setofcbut4.Name = "setofcbut4";
			this.setofcbut4.Size = new System.Drawing.Size(66, 23);
			this.setofcbut4.TabIndex = 55;
			this.setofcbut4.Text = "外部設定";
			this.setofcbut4.UseVisualStyleBackColor = true;
			this.setofcbut4.Click += new System.EventHandler(this.setofcbut4_Click);
			// 
			// setofcbut3
			// 
			this.setofcbut3.Location = new System.Drawing.Point(308, 79);
			this.setofcbut3.Name = "setofcbut3";
			this.setofcbut3.Size = new System.Drawing.Size(66, 23);
			this.setofcbut3.TabIndex = 54;
			this.setofcbut3.Text = "外部設定";
			this.setofcbut3.UseVisualStyleBackColor = true;
			this.setofcbut3.Click += new System.EventHandler(this.setofcbut3_Click);
			// 
			// setofcbut2
			// 
			this.setofcbut2.Location = new System.Drawing.Point(308, 56);
			this.setofcbut2.Name = "setofcbut2";
			this.setofcbut2.Size = new System.Drawing.Size(66, 23);
			this.setofcbut2.TabIndex = 53;
			this.setofcbut2.Text = "外部設定";
			this.setofcbut2.UseVisualStyleBackColor = true;
			this.setofcbut2.Click += new System.EventHandler(this.setofcbut2_Click);
			// 
			// setofcbut1
			// 
			this.setofcbut1.Location = new System.Drawing.Point(308, 33);
			this.setofcbut1.Name = "setofcbut1";
			this.setofcbut1.Size = new System.Drawing.Size(66, 23);
			this.setofcbut1.TabIndex = 52;
			this.setofcbut1.Text = "外部設定";
			this.setofcbut1.UseVisualStyleBackColor = true;
			this.setofcbut1.Click += new System.EventHandler(this.setofcbut1_Click);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(10, 199);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(53, 12);
			this.label18.TabIndex = 51;
			this.label18.Text = "８ｃｈ";
			// 
			// setofctexB18
			// 
			this.setofctexB18.Location = new System.Drawing.Point(64, 196);
			this.setofctexB18.Name = "setofctexB18";
			this.setofctexB18.ReadOnly = true;
			this.setofctexB18.Size = new System.Drawing.Size(240, 19);
			this.setofctexB18.TabIndex = 49;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(10, 176);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(53, 12);
			this.label17.TabIndex = 48;
			this.label17.Text = "７ｃｈ";
			// 
			// setofctexB17
			// 
			this.setofctexB17.Location = new System.Drawing.Point(64, 173);
			this.setofctexB17.Name = "setofctexB17";
			this.setofctexB17.ReadOnly = true;
			this.setofctexB17.Size = new System.Drawing.Size(240, 19);
			this.setofctexB17.TabIndex = 46;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(10, 153);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(53, 12);
			this.label16.TabIndex = 45;
			this.label16.Text = "６ｃｈ";
			// 
			// setofctexB16
			// 
			this.setofctexB16.Location = new System.Drawing.Point(64, 150);
			this.setofctexB16.Name = "setofctexB16";
			this.setofctexB16.ReadOnly = true;
			this.setofctexB16.Size = new System.Drawing.Size(240, 19);
			this.setofctexB16.TabIndex = 43;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(10, 130);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 12);
			this.label15.TabIndex = 42;
			this.label15.Text = "５ｃｈ";
			// 
			// setofctexB15
			// 
			this.setofctexB15.Location = new System.Drawing.Point(64, 127);
			this.setofctexB15.Name = "setofctexB15";
			this.setofctexB15.ReadOnly = true;
			this.setofctexB15.Size = new System.Drawing.Size(240, 19);
			this.setofctexB15.TabIndex = 40;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(10, 107);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 12);
			this.label14.TabIndex = 39;
			this.label14.Text = "４ｃｈ";
			// 
			// setofctexB14
			// 
			this.setofctexB14.Location = new System.Drawing.Point(64, 104);
			this.setofctexB14.Name = "setofctexB14";
			this.setofctexB14.ReadOnly = true;
			this.setofctexB14.Size = new System.Drawing.Size(240, 19);
			this.setofctexB14.TabIndex = 37;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(10, 84);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 36;
			this.label13.Text = "３ｃｈ";
			// 
			// setofctexB13
			// 
			this.setofctexB13.Location = new System.Drawing.Point(64, 81);
			this.setofctexB13.Name = "setofctexB13";
			this.setofctexB13.ReadOnly = true;
			this.setofctexB13.Size = new System.Drawing.Size(240, 19);
			this.setofctexB13.TabIndex = 34;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(10, 61);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(53, 12);
			this.label12.TabIndex = 33;
			this.label12.Text = "２ｃｈ";
			// 
			// setofctexB12
			// 
			this.setofctexB12.Location = new System.Drawing.Point(64, 58);
			this.setofctexB12.Name = "setofctexB12";
			this.setofctexB12.ReadOnly = true;
			this.setofctexB12.Size = new System.Drawing.Size(240, 19);
			this.setofctexB12.TabIndex = 31;
			// 
			// setofcchek2
			// 
			this.setofcchek2.AutoSize = true;
			this.setofcchek2.Location = new System.Drawing.Point(12, 0);
			this.setofcchek2.Name = "setofcchek2";
			this.setofcchek2.Size = new System.Drawing.Size(96, 16);
			this.setofcchek2.TabIndex = 0;
			this.setofcchek2.Text = "外部同期計測";
			this.setofcchek2.UseVisualStyleBackColor = true;
			this.setofcchek2.CheckedChanged += new System.EventHandler(this.setofcchek2_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.setofcbut9);
			this.groupBox4.Controls.Add(this.label21);
			this.groupBox4.Controls.Add(this.setofcchek1);
			this.groupBox4.Controls.Add(this.setofctexB1);
			this.groupBox4.Controls.Add(this.setofctexB2);
			this.groupBox4.Location = new System.Drawing.Point(179, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(337, 65);
			this.groupBox4.TabIndex = 284;
			this.groupBox4.TabStop = false;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(40, 20);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(53, 12);
			this.label22.TabIndex = 57;
			this.label22.Text = "開始時間";
			// 
			// setofcbut9
			// 
			this.setofcbut9.Location = new System.Drawing.Point(245, 36);
			this.setofcbut9.Name = "setofcbut9";
			this.setofcbut9.Size = new System.Drawing.Size(75, 23);
			this.setofcbut9.TabIndex = 56;
			this.setofcbut9.Text = "時計の設定";
			this.setofcbut9.UseVisualStyleBackColor = true;
			this.setofcbut9.Click += new System.EventHandler(this.setofcbut9_Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(29, 41);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(68, 12);
			this.label21.TabIndex = 55;
			this.label21.Text = "ロガーの時計";
			// 
			// setofcchek1
			// 
			this.setofcchek1.AutoSize = true;
			this.setofcchek1.Location = new System.Drawing.Point(12, 0);
			this.setofcchek1.Name = "setofcchek1";
			this.setofcchek1.Size = new System.Drawing.Size(96, 16);
			this.setofcchek1.TabIndex = 54;
			this.setofcchek1.Text = "開始時間指定";
			this.setofcchek1.UseVisualStyleBackColor = true;
			this.setofcchek1.Click += new System.EventHandler(this.setofcchek1_Click);
			// 
			// setofcradB3
			// 
			this.setofcradB3.AutoCheck = false;
			this.setofcradB3.AutoSize = true;
			this.setofcradB3.Location = new System.Drawing.Point(245, 19);
			this.setofcradB3.Name = "setofcradB3";
			this.setofcradB3.Size = new System.Drawing.Size(79, 16);
			this.setofcradB3.TabIndex = 21;
			this.setofcradB3.TabStop = true;
			this.setofcradB3.Text = "信号Ｌ（↓）";
			this.setofcradB3.UseVisualStyleBackColor = true;
			this.setofcradB3.Click += new System.EventHandler(this.setofcradB3_Click);
			// 
			// setofcradB4
			// 
			this.setofcradB4.AutoCheck = false;
			this.setofcradB4.AutoSize = true;
			this.setofcradB4.Location = new System.Drawing.Point(165, 19);
			this.setofcradB4.Name = "setofcradB4";
			this.setofcradB4.Size = new System.Drawing.Size(80, 16);
			this.setofcradB4.TabIndex = 20;
			this.setofcradB4.TabStop = true;
			this.setofcradB4.Text = "信号Ｈ（↑）";
			this.setofcradB4.UseVisualStyleBackColor = true;
			this.setofcradB4.Click += new System.EventHandler(this.setofcradB4_Click);
			// 
			// setofcradB2
			// 
			this.setofcradB2.AutoCheck = false;
			this.setofcradB2.AutoSize = true;
			this.setofcradB2.Location = new System.Drawing.Point(92, 19);
			this.setofcradB2.Name = "setofcradB2";
			this.setofcradB2.Size = new System.Drawing.Size(58, 16);
			this.setofcradB2.TabIndex = 1;
			this.setofcradB2.TabStop = true;
			this.setofcradB2.Text = "トリガー";
			this.setofcradB2.UseVisualStyleBackColor = true;
			this.setofcradB2.Click += new System.EventHandler(this.setofcradB2_Click);
			// 
			// setofcradB1
			// 
			this.setofcradB1.AutoCheck = false;
			this.setofcradB1.AutoSize = true;
			this.setofcradB1.Location = new System.Drawing.Point(12, 19);
			this.setofcradB1.Name = "setofcradB1";
			this.setofcradB1.Size = new System.Drawing.Size(76, 16);
			this.setofcradB1.TabIndex = 0;
			this.setofcradB1.TabStop = true;
			this.setofcradB1.Text = "レベル同期";
			this.setofcradB1.UseVisualStyleBackColor = true;
			this.setofcradB1.Click += new System.EventHandler(this.setofcradB1_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label1);
			this.groupBox6.Controls.Add(this.setofcradB6);
			this.groupBox6.Controls.Add(this.setofcradB5);
			this.groupBox6.Location = new System.Drawing.Point(256, 433);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(260, 38);
			this.groupBox6.TabIndex = 286;
			this.groupBox6.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(34, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "電源周波数";
			// 
			// setofcradB6
			// 
			this.setofcradB6.AutoSize = true;
			this.setofcradB6.Location = new System.Drawing.Point(178, 13);
			this.setofcradB6.Name = "setofcradB6";
			this.setofcradB6.Size = new System.Drawing.Size(54, 16);
			this.setofcradB6.TabIndex = 1;
			this.setofcradB6.TabStop = true;
			this.setofcradB6.Text = "６０Ｈｚ";
			this.setofcradB6.UseVisualStyleBackColor = true;
			this.setofcradB6.Click += new System.EventHandler(this.setofcradB6_Click);
			// 
			// setofcradB5
			// 
			this.setofcradB5.AutoSize = true;
			this.setofcradB5.Location = new System.Drawing.Point(107, 13);
			this.setofcradB5.Name = "setofcradB5";
			this.setofcradB5.Size = new System.Drawing.Size(54, 16);
			this.setofcradB5.TabIndex = 0;
			this.setofcradB5.TabStop = true;
			this.setofcradB5.Text = "５０Ｈｚ";
			this.setofcradB5.UseVisualStyleBackColor = true;
			this.setofcradB5.Click += new System.EventHandler(this.setofcradB5_Click);
			// 
			// setofcchek3
			// 
			this.setofcchek3.AutoSize = true;
			this.setofcchek3.Location = new System.Drawing.Point(20, 0);
			this.setofcchek3.Name = "setofcchek3";
			this.setofcchek3.Size = new System.Drawing.Size(85, 16);
			this.setofcchek3.TabIndex = 62;
			this.setofcchek3.Text = "ＤＣ出力ＯＮ";
			this.setofcchek3.UseVisualStyleBackColor = true;
			// 
			// setofctexB41
			// 
			this.setofctexB41.Location = new System.Drawing.Point(12, 55);
			this.setofctexB41.Name = "setofctexB41";
			this.setofctexB41.Size = new System.Drawing.Size(45, 19);
			this.setofctexB41.TabIndex = 63;
			this.setofctexB41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(141, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(250, 12);
			this.label8.TabIndex = 65;
			this.label8.Text = "各チャンネルに掛ける係数(±32.0以内 0.001単位)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.label30);
			this.groupBox2.Controls.Add(this.setofctexB49);
			this.groupBox2.Controls.Add(this.setofctexB48);
			this.groupBox2.Controls.Add(this.setofctexB47);
			this.groupBox2.Controls.Add(this.setofctexB46);
			this.groupBox2.Controls.Add(this.setofctexB45);
			this.groupBox2.Controls.Add(this.setofctexB44);
			this.groupBox2.Controls.Add(this.setofctexB43);
			this.groupBox2.Controls.Add(this.setofctexB42);
			this.groupBox2.Controls.Add(this.label29);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.setofcchek3);
			this.groupBox2.Controls.Add(this.setofctexB41);
			this.groupBox2.Location = new System.Drawing.Point(12, 349);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(504, 80);
			this.groupBox2.TabIndex = 287;
			this.groupBox2.TabStop = false;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(405, 39);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(91, 12);
			this.label23.TabIndex = 84;
			this.label23.Text = "付加 (±)0.1単位";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(18, 20);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(120, 12);
			this.label30.TabIndex = 83;
			this.label30.Text = "出力電圧１V／１００℃  ";
			// 
			// setofctexB49
			// 
			this.setofctexB49.Location = new System.Drawing.Point(430, 55);
			this.setofctexB49.Name = "setofctexB49";
			this.setofctexB49.Size = new System.Drawing.Size(50, 19);
			this.setofctexB49.TabIndex = 82;
			this.setofctexB49.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB48
			// 
			this.setofctexB48.Location = new System.Drawing.Point(361, 55);
			this.setofctexB48.Name = "setofctexB48";
			this.setofctexB48.Size = new System.Drawing.Size(45, 19);
			this.setofctexB48.TabIndex = 81;
			this.setofctexB48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB47
			// 
			this.setofctexB47.Location = new System.Drawing.Point(311, 55);
			this.setofctexB47.Name = "setofctexB47";
			this.setofctexB47.Size = new System.Drawing.Size(45, 19);
			this.setofctexB47.TabIndex = 80;
			this.setofctexB47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB46
			// 
			this.setofctexB46.Location = new System.Drawing.Point(261, 55);
			this.setofctexB46.Name = "setofctexB46";
			this.setofctexB46.Size = new System.Drawing.Size(45, 19);
			this.setofctexB46.TabIndex = 79;
			this.setofctexB46.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB45
			// 
			this.setofctexB45.Location = new System.Drawing.Point(211, 55);
			this.setofctexB45.Name = "setofctexB45";
			this.setofctexB45.Size = new System.Drawing.Size(45, 19);
			this.setofctexB45.TabIndex = 78;
			this.setofctexB45.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB44
			// 
			this.setofctexB44.Location = new System.Drawing.Point(161, 55);
			this.setofctexB44.Name = "setofctexB44";
			this.setofctexB44.Size = new System.Drawing.Size(45, 19);
			this.setofctexB44.TabIndex = 77;
			this.setofctexB44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB43
			// 
			this.setofctexB43.Location = new System.Drawing.Point(111, 55);
			this.setofctexB43.Name = "setofctexB43";
			this.setofctexB43.Size = new System.Drawing.Size(45, 19);
			this.setofctexB43.TabIndex = 76;
			this.setofctexB43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// setofctexB42
			// 
			this.setofctexB42.Location = new System.Drawing.Point(61, 55);
			this.setofctexB42.Name = "setofctexB42";
			this.setofctexB42.Size = new System.Drawing.Size(45, 19);
			this.setofctexB42.TabIndex = 75;
			this.setofctexB42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(405, 20);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(93, 12);
			this.label29.TabIndex = 74;
			this.label29.Text = "結果に付加する値";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(366, 39);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(25, 12);
			this.label20.TabIndex = 73;
			this.label20.Text = "8ｃｈ";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(316, 39);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(25, 12);
			this.label19.TabIndex = 72;
			this.label19.Text = "7ｃｈ";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(266, 39);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(25, 12);
			this.label10.TabIndex = 71;
			this.label10.Text = "6ｃｈ";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(216, 39);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(25, 12);
			this.label9.TabIndex = 70;
			this.label9.Text = "5ｃｈ";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(166, 39);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(25, 12);
			this.label7.TabIndex = 69;
			this.label7.Text = "4ｃｈ";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(116, 39);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(25, 12);
			this.label6.TabIndex = 68;
			this.label6.Text = "3ｃｈ";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(66, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(25, 12);
			this.label4.TabIndex = 67;
			this.label4.Text = "2ｃｈ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 12);
			this.label3.TabIndex = 66;
			this.label3.Text = "1ｃｈ";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.setofcradB3);
			this.groupBox5.Controls.Add(this.setofcchek2);
			this.groupBox5.Controls.Add(this.setofcradB4);
			this.groupBox5.Controls.Add(this.setofcradB1);
			this.groupBox5.Controls.Add(this.setofcradB2);
			this.groupBox5.Location = new System.Drawing.Point(179, 75);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(337, 40);
			this.groupBox5.TabIndex = 288;
			this.groupBox5.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// setofctexB4
			// 
			this.setofctexB4.Location = new System.Drawing.Point(122, 14);
			this.setofctexB4.Name = "setofctexB4";
			this.setofctexB4.Size = new System.Drawing.Size(45, 19);
			this.setofctexB4.TabIndex = 290;
			this.setofctexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB4.TextChanged += new System.EventHandler(this.setofctexB4_TextChanged);
			this.setofctexB4.Validated += new System.EventHandler(this.setofctexB4_Validated);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.setofcchek6);
			this.groupBox7.Controls.Add(this.setofcchek5);
			this.groupBox7.Controls.Add(this.label26);
			this.groupBox7.Controls.Add(this.label25);
			this.groupBox7.Controls.Add(this.setofctexB4);
			this.groupBox7.Location = new System.Drawing.Point(12, 433);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(238, 66);
			this.groupBox7.TabIndex = 291;
			this.groupBox7.TabStop = false;
			// 
			// setofcchek6
			// 
			this.setofcchek6.AutoSize = true;
			this.setofcchek6.Location = new System.Drawing.Point(12, 41);
			this.setofcchek6.Name = "setofcchek6";
			this.setofcchek6.Size = new System.Drawing.Size(87, 16);
			this.setofcchek6.TabIndex = 296;
			this.setofcchek6.Text = "キープロテクト";
			this.setofcchek6.UseVisualStyleBackColor = true;
			// 
			// setofcchek5
			// 
			this.setofcchek5.AutoSize = true;
			this.setofcchek5.Location = new System.Drawing.Point(122, 41);
			this.setofcchek5.Name = "setofcchek5";
			this.setofcchek5.Size = new System.Drawing.Size(98, 16);
			this.setofcchek5.TabIndex = 295;
			this.setofcchek5.Text = "動作ＬＥＤ点灯";
			this.setofcchek5.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(173, 17);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(59, 12);
			this.label26.TabIndex = 293;
			this.label26.Text = "－１で連続";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(8, 17);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(110, 12);
			this.label25.TabIndex = 292;
			this.label25.Text = "表示している時間(秒)";
			// 
			// setodefRdbut
			// 
			this.setodefRdbut.Location = new System.Drawing.Point(308, 478);
			this.setodefRdbut.Name = "setodefRdbut";
			this.setodefRdbut.Size = new System.Drawing.Size(40, 20);
			this.setodefRdbut.TabIndex = 293;
			this.setodefRdbut.Text = "呼出";
			this.setodefRdbut.Click += new System.EventHandler(this.setodefRdbut_Click);
			// 
			// setofcchek7
			// 
			this.setofcchek7.AutoSize = true;
			this.setofcchek7.Location = new System.Drawing.Point(284, 16);
			this.setofcchek7.Name = "setofcchek7";
			this.setofcchek7.Size = new System.Drawing.Size(72, 16);
			this.setofcchek7.TabIndex = 303;
			this.setofcchek7.Text = "一括設定";
			this.setofcchek7.UseVisualStyleBackColor = true;
			// 
			// SetofCond
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(527, 504);
			this.Controls.Add(this.setodefRdbut);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.setofcbutCancel);
			this.Controls.Add(this.setofcbutOK);
			this.Controls.Add(this.setofcdefbut);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SetofCond";
			this.Text = "　計測条件の設定, 機器番号 No.";
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
