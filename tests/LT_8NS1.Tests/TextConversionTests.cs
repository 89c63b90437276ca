/*
 * Builds a measurement document through the main window's own write path and runs the text
 * conversion on it. The conversion is driven either through the ConvertText dialog or through its
 * lower methods, and the written lines are checked against values recomputed with Ch1, Ch2 and
 * Ch5. Each test instance gets its own temporary folder, created in the constructor and deleted in
 * Dispose, which xUnit calls after each test. Dialog settings come from RegistryCon values, set
 * after deleting the file MaiGetFilDef(0) names, or from that defaults file written with
 * main_SetDefint, main_Setdefstr and MaidispWritDef.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	public class TextConversionTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "i89tc_" + Guid.NewGuid().ToString("N"));

		public TextConversionTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		// Channel values of row r as the document below stores them.
		internal static double Ch1(int r) { return 20 + r * 0.25; }
		internal static double Ch2(int r) { return 30 - r * 0.5; }
		/// <summary>
		/// Row 40, for example, holds 30 on channel 1, 10 on channel 2 and 6.5 on channel 5.
		/// </summary>
		internal static double Ch5(int r) { return 1.5 + r * 0.125; }

		// A document of n samples, one a second, the way a download writes it: status block of an
		// LT200SB (model 2) with channels 1 and 2 temperature and channel 5 voltage (0.001 steps).
		internal static LT_8NS1Parent NewDocument(string dir, int n)
		{
			LT_8NS1Parent main = new LT_8NS1Parent();
			main.Show();
			// Multi-byte words in the block go low byte first, so 0xd2, 0x04 is 0x04d2 = 1234.
			byte[] st = new byte[128];
			byte[] clock = { 0x09, 0x08, 0x07, 0x01, 0x06, 0x05, 0x24 };   // 2024/05/06 07:08:09 (BCD)
			Array.Copy(clock, 0, st, 0, 7);
			Array.Copy(clock, 0, st, 7, 7);
			st[14] = 3;
			st[32] = 0x40; st[33] = 0x60;     // ch1 sensor word 0x6040 (B constant)
			st[34] = 0x40; st[35] = 0x60;     // ch2
			st[40] = 0xc0; st[41] = 0x20;     // ch5 0x20c0: voltage, coefficient 3
			st[86] = 2;
			st[96] = 0xd2; st[97] = 0x04;     // serial 1234
			main.Docum_savnam = Path.Combine(dir, "doc.ls8");
			Ui.Call(main, "datsIni1Sub", 2, st);
			Array.Copy(st, main.Docum_byte, 128);
			main.Docum_int[2] = 3;
			main.Docum_int[3] = 9;
			int[] start = { 2024, 5, 6, 7, 8, 9 };
			Array.Copy(start, 0, main.Docum_int, 21, 6);
			main.Docum_long[0] = n;
			// The three FWritd calls bracket the filling of m_wridbf; the middle one is given n *
			// 9, the count of values just placed.
			main.FWritd(1, 0, -1, 0, 0);
			for (int r = 0; r < n; r++) {
				// Nine doubles per row: slot 0 holds the time in milliseconds and slots 1, 2 and 5
				// the channels, so row 3 uses slots 27 to 35 with time 3000.
				main.m_wridbf[r * 9] = r * 1000.0;
				main.m_wridbf[r * 9 + 1] = Ch1(r);
				main.m_wridbf[r * 9 + 2] = Ch2(r);
				main.m_wridbf[r * 9 + 5] = Ch5(r);
			}
			main.FWritd(1, 0, 0, n * 9, 0);
			main.FWritd(0, 0, 0, 0, 0);
			Ui.Call(main, "InitDocmSet", 0L);
			main.filMenuSet(1);
			return main;
		}

		[Fact]
		public void TextConversionWritesTheChosenRangeToACsvWithHeadingAndTime()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 100)) {
				File.Delete(main.MaiGetFilDef(0));
				// What the dialog's OK saved last time: seconds, csv, 計測時刻, heading; 2 / 4 decimals;
				// channels 1, 2, 5 and the average; range 10..29 s.
				Ui.Reg("SetRegData", "ConvTL8S", "CalVBase", 1 | 1 << 4 | 7 << 8 | 0x1000);
				Ui.Reg("SetRegData", "ConvTL8S", "Decimpoi", 2 | 4 << 8);
				// 0x113 sets bits 0, 1, 4 and 8: channels 1, 2 and 5, and the ninth box, the
				// average.
				Ui.Reg("SetRegData", "ConvTL8S", "convchan", 0x113);
				Ui.Reg("SetRegData", "ConvTL8S", "CalTimSt", "10");
				Ui.Reg("SetRegData", "ConvTL8S", "CalTimEd", "29");
				Ui.Reg("SetRegData", "Averag8S", "AveragT0", "1");
				// Weights 1 and 3 for the average; row 10 gives (22.5 + 3 × 25) / 4 = 24.375.
				Ui.Reg("SetRegData", "Averag8S", "AveragT1", "3");
				string outf = Path.Combine(dir, "out.csv");
				bool[] shown = new bool[4];
				Ui.Answer<ConvertText>(d => {
					shown[0] = Ui.Field<ComboBox>(d, "covtxtcomB3").SelectedIndex == 1 && Ui.Field<ComboBox>(d, "covtxtcomB5").SelectedIndex == 7;
					shown[1] = Ui.Field<TextBox>(d, "covtxttexB2").Text == "10" && Ui.Field<TextBox>(d, "covtxttexB3").Text == "29";
					shown[2] = Ui.Field<CheckBox>(d, "covtxtchkch5").Checked && Ui.Field<CheckBox>(d, "covtxtchkch9").Checked && !Ui.Field<CheckBox>(d, "covtxtchkch3").Checked;
					shown[3] = Ui.Field<CheckBox>(d, "covtxtchek1").Checked;
					Ui.AnswerFile(outf, 1);
					Ui.Press(d, "covtxtbut1");
					Ui.Press(d, "covtxtbutOK");
				});
				Ui.Click(main, "dapTextConvMenuI");

				Assert.Equal(new[] { true, true, true, true }, shown);
				Assert.Equal(0, main.main_sffg[120]);
				string[] lines = File.ReadAllText(outf).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				// A heading plus rows 10 to 29 inclusive: 1 + 20 = 21 lines.
				Assert.Equal(21, lines.Length);
				Assert.Equal("時刻,1ch,2ch,5ch,Average", lines[0]);
				for (int r = 10; r < 30; r += 19) {
					string[] c = lines[r - 9].Split(',');
					Assert.Equal(main.main_GetStartDaTi().AddSeconds(r).ToString(), c[0]);
					Assert.Equal(Ch1(r).ToString("F2"), c[1]);
					Assert.Equal(Ch2(r).ToString("F2"), c[2]);
					Assert.Equal(Ch5(r).ToString("F4"), c[3]);
					Assert.Equal(((Ch1(r) + 3 * Ch2(r)) / 4).ToString("F2"), c[4]);
				}
				Assert.Equal(0x113, Ui.Reg("GetRegData", "ConvTL8S", "convchan", -1));
			}
		}

		[Fact]
		public void OneRowRangeGoesToTxtWithItsPointNumber()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 100)) {
				string outf = Path.Combine(dir, "one.txt");
				// Defaults file 0: points, txt, データ数, no heading; channels 1 and 5; row 40 only.
				main.main_SetDefint(0, 0 | 0 << 4 | 2 << 8);
				// 1 | 2 << 8 = 513: one decimal for channel 1 and two for channel 5, giving 30.0
				// and 6.50 for row 40.
				main.main_SetDefint(1, 1 | 2 << 8);
				main.main_SetDefint(2, 0x11);
				main.main_Setdefstr(0, "40");
				main.main_Setdefstr(1, "40");
				main.main_Setdefstr(2, outf);
				// Writes the defaults file the dialog reads; it is deleted after the conversion so
				// it cannot reach later tests.
				main.MaidispWritDef(0);
				Ui.Answer<ConvertText>(d => Ui.Press(d, "covtxtbutOK"));
				Ui.Click(main, "dapTextConvMenuI");
				File.Delete(main.MaiGetFilDef(0));

				Assert.Empty(Ui.Messages());
				// No heading: the point number, a tab, then the two values, here 40, 30.0 and
				// 6.50.
				Assert.Equal("40\t" + Ch1(40).ToString("F1") + "\t" + Ch5(40).ToString("F2") + "\r\n", File.ReadAllText(outf));
			}
		}

		// A unit change with an end the old unit cannot read changes neither text; once the end is
		// put right, the change rewrites both and OK converts the range they name.
		[Fact]
		public void UnitChangeWithAnUnreadableEndLeavesBothTextsInTheOldUnit()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 100)) {
				File.Delete(main.MaiGetFilDef(0));
				Ui.Reg("SetRegData", "ConvTL8S", "CalVBase", 0);
				Ui.Reg("SetRegData", "ConvTL8S", "Decimpoi", 1);
				Ui.Reg("SetRegData", "ConvTL8S", "convchan", 1);
				Ui.Reg("SetRegData", "ConvTL8S", "CalTimSt", "10");
				// "0:29" is a time, not a point number, so the first unit change cannot read it.
				Ui.Reg("SetRegData", "ConvTL8S", "CalTimEd", "0:29");
				string outf = Path.Combine(dir, "unit.txt");
				string[] shown = new string[4];
				Ui.Answer<ConvertText>(d => {
					ComboBox cb = Ui.Field<ComboBox>(d, "covtxtcomB3");
					TextBox st = Ui.Field<TextBox>(d, "covtxttexB2"), ed = Ui.Field<TextBox>(d, "covtxttexB3");
					cb.SelectedIndex = 5;		// 時刻: "0:29" is no point number
					// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
					// its handler is called by reflection, as a user's choice would call it.
					Ui.Call(cb, "OnSelectionChangeCommitted", EventArgs.Empty);
					shown[0] = st.Text;
					shown[1] = ed.Text;
					ed.Text = "29";
					// With both ends readable, the change rewrites them as date-times: the start
					// plus 10 s and plus 29 s.
					Ui.Call(cb, "OnSelectionChangeCommitted", EventArgs.Empty);
					shown[2] = st.Text;
					shown[3] = ed.Text;
					Ui.AnswerFile(outf, 0);
					Ui.Press(d, "covtxtbut1");
					Ui.Press(d, "covtxtbutOK");
				});
				Ui.Click(main, "dapTextConvMenuI");

				Assert.Equal(new[] { "10", "0:29", main.main_GetStartDaTi().AddSeconds(10).ToString(), main.main_GetStartDaTi().AddSeconds(29).ToString() }, shown);
				string[] lines = File.ReadAllText(outf).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal(20, lines.Length);
				Assert.Equal(Ch1(10).ToString("F1"), lines[0]);
				Assert.Equal(Ch1(29).ToString("F1"), lines[19]);
			}
		}

		// The time-of-day box's date and time dialog, under a culture with another long date layout
		// and one with a 12-hour clock: its 設定 gives the date of the first picker and the time of
		// the second.
		[Fact]
		public void TimeDialogTakesThePickedDateAndTimeUnderOtherCultures()
		{
			CultureInfo keep = Thread.CurrentThread.CurrentCulture;
			CultureInfo ja12 = (CultureInfo)new CultureInfo("ja-JP").Clone();
			ja12.DateTimeFormat.LongTimePattern = "h:mm:ss tt";
			try {
				using (LT_8NS1Parent main = NewDocument(dir, 100)) {
					File.Delete(main.MaiGetFilDef(0));
					// The low four bits are 5, the same index the previous test selects for 時刻, so
					// the start box takes a date and time.
					Ui.Reg("SetRegData", "ConvTL8S", "CalVBase", 5);
					Ui.Reg("SetRegData", "ConvTL8S", "CalTimSt", "");
					Ui.Reg("SetRegData", "ConvTL8S", "CalTimEd", "");
					DateTime want = new DateTime(2024, 5, 7, 18, 30, 15);
					foreach (CultureInfo c in new[] { new CultureInfo("en-US"), ja12 }) {
						Thread.CurrentThread.CurrentCulture = c;
						string shown = null;
						Ui.Answer<ConvertText>(d => {
							Ui.Answer<TimeDSet>(t => {
								Ui.Field<DateTimePicker>(t, "dateTimePicker1").Value = want.Date;
								// This picker's date, 6 May, differs from want's 7 May, so the
								// result shows that only its time is taken.
								Ui.Field<DateTimePicker>(t, "dateTimePicker2").Value = new DateTime(2024, 5, 6, 18, 30, 15);
								Ui.Press(t, "timedsbutOK");
							});
							// A click on the start box opens TimeDSet, answered by the callback
							// queued above.
							Ui.Call(Ui.Field<TextBox>(d, "covtxttexB2"), "OnClick", EventArgs.Empty);
							shown = Ui.Field<TextBox>(d, "covtxttexB2").Text;
							Ui.Press(d, "covtxtbutCancel");
						});
						Ui.Click(main, "dapTextConvMenuI");
						Assert.Equal(want.ToString(), shown);
					}
				}
			} finally {
				Thread.CurrentThread.CurrentCulture = keep;
			}
		}

		[Fact]
		public void AbortStopsTheConversionAtTheNextCheck()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 100)) {
				string outf = Path.Combine(dir, "ab.txt");
				// Settings placed directly, skipping the dialog: 2 << 8 = 512 as in the one-row
				// test, one decimal, channel 1 only, start 5 and an empty end.
				main.docdis_int[0] = 2 << 8;
				main.docdis_int[1] = 1;
				main.docdis_int[2] = 1;
				main.docdis_stri[0] = "5";
				main.docdis_stri[1] = "";
				main.docdis_stri[2] = outf;
				main.doc_arrayl6.Clear();
				main.doc_arrayl6.Add(1);
				main.doc_arrayl6.Add(1);
				// The progress form is opened and its stop pressed before the conversion starts,
				// so the abort is already pending at the conversion's next check.
				Ui.Call(main, "Doc_progressDs", 0);
				Ui.Press(main.ProgForm, "disprobutStop");
				main.main_sffg[120] = 1;
				main.DocConvTextSub();

				Assert.Equal(-1, main.main_sffg[120]);
				string[] lines = File.ReadAllText(outf).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal(15, lines.Length);   // rows 5..19, stopped at the check of row 20
				Assert.Equal("19\t" + Ch1(19).ToString("F1"), lines[14]);
			}
		}

		[Fact]
		public void StampColumnsAndHeadingsForEachKind()
		{
			using (LT_8NS1Parent main = NewDocument(dir, 100)) {
				// 90125000 ms = 90125 s = 86400 + 3600 + 120 + 5.
				main.m_readbf[18] = 90125000;      // 1 day 01:02:05 after the start
				// By kind k: nothing, the count 7, the fourth argument 3725, the seconds, the
				// minutes (90125 / 60 = 1502 remainder 5), the hours, the days, the start plus the
				// offset, and the count with that time.
				string[] want = { "", "7,", "3725,", "90125,", "1502:05,", "25:02:05,", "1 01:02:05,",
					main.main_GetStartDaTi().AddMilliseconds(90125000).ToString() + ",",
					"7," + main.main_GetStartDaTi().AddMilliseconds(90125000).ToString() + "," };
				string[] head = { "", "変換数,", "データ数,", "秒数,", "分数,", "時間数,", "日数,", "時刻,", "変換数,時刻," };
				for (int k = 0; k < 9; k++) {
					Assert.Equal(want[k], main.DocDaTimeSt(1, k, 18, 3725, 7));
					Assert.Equal(head[k], main.GetTxAddTx(k, 1));
				}
				// A first argument of 0 puts a tab after the stamp instead of the comma.
				Assert.Equal("3725\t", main.DocDaTimeSt(0, 2, 18, 3725, 7));
				Assert.Equal("\t", main.GetCsvTabS(0));
				Assert.Equal(",", main.GetCsvTabS(1));
			}
		}
	}
}
