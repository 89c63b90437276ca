using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	public class NumericViewTests
	{
		// A document as the download writes it: 60 samples in two recordings (30 each, the second
		// one hour later), ch 1-3 temperature, ch 5 voltage, ch 4 and 6-8 absent.
		static string MakeDoc(LT_8NS1Parent main, int rate)
		{
			string dir = Path.Combine(Path.GetTempPath(), "i5test" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			main.Docum_savnam = Path.Combine(dir, "doc.ls8");
			main.Docum_int[2] = rate; main.Docum_int[3] = 9;
			int[] st = { 2024, 5, 6, 7, 8, 9 };
			for (int i = 0; i < 6; i++) main.Docum_int[21 + i] = st[i];
			main.Docum_long[0] = 60;
			main.Docum_long[101] = main.Docum_long[102] = main.Docum_long[103] = 1;
			main.Docum_long[105] = 0x2000;
			main.Docum_long[109] = 1;
			main.Docum_long[120] = 2;
			main.FWritd(1, 0, -1, 0, 0);
			for (int r = 0; r < 60; r++) {
				main.m_wridbf[r * 9] = r * (double)main.DocGetSamplR(rate) + (r >= 30 ? 3600000 : 0);
				for (int c = 1; c < 9; c++) main.m_wridbf[r * 9 + c] = c == 5 ? 100 + r : c <= 3 ? 20 + c + r * 0.1 : 0;
			}
			main.FWritd(1, 0, 0, 60 * 9, 0);
			main.doc_arrayl1.Clear();
			main.doc_arrayl1.Add(0L); main.doc_arrayl1.Add(30L); main.doc_arrayl1.Add(59L);
			main.FWritd(0, 0, 0, 0, 0);
			Ui.Call(main, "InitDocmSet", 0L);
			main.filMenuSet(1);
			return dir;
		}

		static double Value(LT_8NS1Parent main, long slot)
		{
			using (BinaryReader br = new BinaryReader(File.OpenRead(main.Docum_savnam + "_eeu"))) {
				br.BaseStream.Seek(slot * 8, SeekOrigin.Begin);
				return br.ReadDouble();
			}
		}

		static void NumericRegistry()
		{
			Ui.Reg("SetRegData", "DisNuL8S", "DispSele", 50 << 8);
			Ui.Reg("SetRegData", "DisNuL8S", "DispKeta", 8);
			Ui.Reg("SetRegData", "DisNuL8S", "DiapDKet", 2 + (1 << 8));
			Ui.Reg("SetRegData", "DisNuL8S", "DnumTime", 1);
			Ui.Reg("SetRegData", "DisNuL8S", "Dispchch", 0x1ff);
			Ui.Reg("SetRegData", "DisNuL8S", "FontSize", 90);
			Ui.Reg("SetRegData", "DisNuL8S", "PointTim", "0");
			for (int i = 0; i < 8; i++) Ui.Reg("SetRegData", "Averag8S", "AveragT" + i, "1");
		}

		// Opens 数値表示 through the menu, the conditions dialog answered with the time column on in seconds.
		static ViewText1 OpenView(LT_8NS1Parent main)
		{
			NumericRegistry();
			Ui.Answer<DisNumSCon>(d => {
				Ui.Field<CheckBox>(d, "disnumchek2").Checked = true;
				Ui.Field<ComboBox>(d, "disnumcomB3").SelectedIndex = 1;
				Ui.Press(d, "disnumbutOK");
			});
			Ui.Click(main, "graNumerMenuI");
			ViewText1 view = (ViewText1)main.viewList[main.viewList.Count - 1];
			view.Refresh();
			return view;
		}

		static string[] Row(ViewText1 view, int row)
		{
			string body = Ui.Field<StringBuilder>(view, "vt1dis_stdb").ToString();
			return body.Split(new[] { "\r\n" }, StringSplitOptions.None)[row].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		}

		static void Key(ViewText1 view, Keys k)
		{
			Ui.Call(view, "ViewText1_KeyDown", view, new KeyEventArgs(k));
		}

		// Clicks the cell of screen column col (0 = Point) and grid row (0 and 1 are the headings).
		static void ClickCell(ViewText1 view, int col, int row)
		{
			float[] mxp = Ui.Field<float[]>(view, "vt1dis_Mxp");
			float h = Ui.Field<float>(view, "m_viewFHig");
			MouseEventArgs me = new MouseEventArgs(MouseButtons.Left, 1, (int)((mxp[col] + mxp[col + 1]) / 2), (int)(h * row + h / 2), 0);
			Ui.Call(view, "ViewText1_MouseDown", view, me);
			Ui.Call(view, "ViewText1_MouseUp", view, me);
		}

		[Fact]
		public void NumericMenuShowsTheValuesAndTimesScrollsAndWritesAnEditedValue()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				string dir = MakeDoc(main, 2);
				ViewText1 view = OpenView(main);
				Assert.Equal(1, main.idiscoun[1]);
				Assert.Single(main.viewList);
				Assert.Same(main, view.MdiParent);
				// Point, seconds, 1ch 2ch 3ch 5ch (mV) Average of the three temperatures.
				Assert.Equal(new[] { "00001", "0.5", "21.10", "22.10", "23.10", "101.0", "22.10" }, Row(view, 1));
				// The scroll bar's thumb at 494/950 of 60 points starts the page at point 31,
				// in the second recording, an hour later.
				Ui.Call(view, "vScrollBar1_Scroll", view, new ScrollEventArgs(ScrollEventType.ThumbPosition, 494));
				view.Refresh();
				Assert.Equal(new[] { "00031", "3615.5", "24.10", "25.10", "26.10", "131.0", "25.10" }, Row(view, 0));
				// 2ch of point 32 (grid row 3) typed in and entered is in the data file.
				ClickCell(view, 3, 3);
				foreach (Keys k in new[] { Keys.D7, Keys.D7, Keys.OemPeriod, Keys.D5, Keys.Return }) Key(view, k);
				Assert.Equal(77.5, Value(main, 32 * 9 + 2));
				Assert.Equal(3616000.0, Value(main, 32 * 9));
				view.Refresh();
				Assert.Equal("77.50", Row(view, 1)[3]);
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ToolbarConditionsChangeTheUnitAndDropTheTimeColumn()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				string dir = MakeDoc(main, 2);
				ViewText1 view = OpenView(main);
				view.Activate();
				Ui.Answer<DisNumSCon>(d => {
					Ui.Field<CheckBox>(d, "disnumchek2").Checked = false;
					Ui.Field<ComboBox>(d, "disnumcomB3").SelectedIndex = 2;
					Ui.Press(d, "disnumbutOK");
				});
				Ui.Click(main, "toolB1DisConBut");
				Assert.Equal(0, main.main_sffg[116]);
				Assert.Equal(2, Ui.Field<int>(view, "m_viewTimB"));
				// Without the time column every row still reads Point and the five values.
				Assert.Equal(new[] { "00000", "21.00", "22.00", "23.00", "100.0", "22.00" }, Row(view, 0));
				Assert.Equal(new[] { "00004", "21.40", "22.40", "23.40", "104.0", "22.40" }, Row(view, 4));
				Directory.Delete(dir, true);
			}
		}

		// 表示条件の変更 in the main menu opens the conditions of the active view, numeric or graph;
		// with no view it does nothing.
		[Fact]
		public void MenuConditionsOpenTheDialogOfTheActiveView()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Ui.Click(main, "graCondSMenuI");
				string dir = MakeDoc(main, 2);
				ViewText1 view = OpenView(main);
				Ui.Answer<DisNumSCon>(d => {
					Ui.Field<ComboBox>(d, "disnumcomB3").SelectedIndex = 2;
					Ui.Press(d, "disnumbutOK");
				});
				Ui.Click(main, "graCondSMenuI");
				view.Update();
				Assert.Equal(2, Ui.Field<int>(view, "m_viewTimB"));
				ViewGraf g = TestDoc.OpenGraph(main, "100");
				bool asked = false;
				Ui.Answer<DisNGRSCon>(d => { asked = true; Ui.Press(d, "disngrbutCancel"); });
				Ui.Click(main, "graCondSMenuI");
				g.Update();
				Assert.True(asked);
				Assert.Equal(0, main.main_sffg[116]);
				Directory.Delete(dir, true);
			}
		}

		static int PrintedJobs()
		{
			ProcessStartInfo psi = new ProcessStartInfo("lpstat", "-W completed -o") { RedirectStandardOutput = true, UseShellExecute = false };
			using (Process p = Process.Start(psi)) {
				string s = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return s.Split('\n').Count(l => l.Trim().Length > 0);
			}
		}

		// 印刷 of a two-page numeric view (its menu item, the print dialog answered with OK) and 印刷
		// of a graph (toolbar) reach the print queue of stubs/printer.sh, and the views go on drawing.
		[Fact]
		public void PrintingTheNumericPagesAndTheGraphReachesThePrintQueue()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				string dir = MakeDoc(main, 2);
				int before = PrintedJobs();
				ViewText1 view = OpenView(main);                  // 60 points at 50 rows a page
				Ui.Answer(f => f.GetType().Name == "DialogForm", f => Ui.Field<Button>(Ui.Field<object>(f, "owner"), "accept_button").PerformClick());
				Ui.Click(view, "menuFPrit");
				ViewGraf g = TestDoc.OpenGraph(main, "100");
				Ui.Click(main, "toolB1PrintBut");
				Assert.True(Ui.Until(() => PrintedJobs() == before + 2, 20000));
				Assert.Empty(Ui.Messages());
				view.Refresh();
				g.Refresh();
				Assert.Equal(new[] { "00001", "0.5", "21.10", "22.10", "23.10", "101.0", "22.10" }, Row(view, 1));
				Directory.Delete(dir, true);
			}
		}

		// What the numeric and jump dialogs store comes back in the next one: both numeric columns
		// (データ数 and 時間) and the jump unit 時刻.
		[Fact]
		public void CheckedColumnsAndTheJumpUnitComeBackInTheNextDialog()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				ViewText1 view = OpenView(main);                  // データ数 from the registry, 時間 checked
				bool[] shown = null;
				Ui.Answer<DisNumSCon>(d => {
					shown = new[] { Ui.Field<CheckBox>(d, "disnumchek1").Checked, Ui.Field<CheckBox>(d, "disnumchek2").Checked };
					Ui.Press(d, "disnumbutCancel");
				});
				Ui.Click(main, "graNumerMenuI");
				Assert.Equal(new[] { true, true }, shown);
				Ui.Answer<MTJampC>(d => {
					Ui.Field<ComboBox>(d, "matjapcomB1").SelectedIndex = 5;
					Ui.Press(d, "matjapbutOK");
				});
				Ui.Click(main, "graMarkJMenuI");
				view.Update();
				int unit = -1;
				Ui.Answer<MTJampC>(d => {
					unit = Ui.Field<ComboBox>(d, "matjapcomB1").SelectedIndex;
					Ui.Press(d, "matjapbutCancel");
				});
				Ui.Click(main, "graMarkJMenuI");
				view.Update();
				Assert.Equal(5, unit);
			}
		}

		[Fact]
		public void HeadingRowsAndTheAverageColumnAreNotWritten()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				string dir = MakeDoc(main, 2);
				ViewText1 view = OpenView(main);
				byte[] before = File.ReadAllBytes(main.Docum_savnam + "_eeu");
				ClickCell(view, 2, 1);                      // 1ch on the units row
				Key(view, Keys.D5); Key(view, Keys.Return);
				ClickCell(view, 6, 2);                      // Average of point 0
				Key(view, Keys.D5); Key(view, Keys.Return);
				Assert.Equal(before, File.ReadAllBytes(main.Docum_savnam + "_eeu"));
				Assert.DoesNotContain("正しく書き込めません", Ui.Messages());
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void TimeTextsReadBackToTheirPointInEveryUnit()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				// 500 ms: tenths and seconds shown; 3 min: minutes but no seconds; 2 h: hours only.
				foreach (int rate in new[] { 2, 12, 18 }) {
					string dir = MakeDoc(main, rate);
					for (int unit = 0; unit <= 5; unit++) {
						if (rate == 2 && unit == 5) continue;   // date-time text has whole seconds
						for (long p = 0; p < 60; p++) {
							main.FReadd(1, 0, p * 9, 1, 0);
							string txt = main.Doc_TimDob(p, main.m_readbf[0], unit);
							Assert.True(p == main.DocGetDisPoi(txt, unit, -1), "rate " + rate + " unit " + unit + " " + txt);
						}
					}
					Directory.Delete(dir, true);
				}
				string d2 = MakeDoc(main, 2);
				double t = 3600000 + 31 * 500;
				Assert.Equal(new[] { "31", "3615.5", "60:15.5", "1:00:15.5", "0 01:00:15.5" },
					new[] { main.Doc_TimDob(31, t, 0), main.Doc_TimDob(31, t, 1), main.Doc_TimDob(31, t, 2), main.Doc_TimDob(31, t, 3), main.Doc_TimDob(31, t, 4) });
				Assert.Equal(new DateTime(2024, 5, 6, 8, 8, 24).ToString(), main.Doc_TimDob(31, t, 5));
				Assert.Equal(new DateTime(2024, 5, 6, 8, 8, 38, 500), main.main_GetEndtiDaTi());
				Assert.True(main.DocGetDisPoi("abc", 1, 0) < -600000);
				Assert.True(main.DocGetDisPoi("1:2:3:4:5", 4, 0) < -600000);
				Assert.True(main.DocGetDisPoi("2024/13/45 1:2:3", 5, 0) < -600000);
				Assert.Equal(7, main.DocGetDisPoi(" ", 1, 7));
				Directory.Delete(d2, true);
			}
		}

		[Fact]
		public void ChannelsAndAverageComeOnlyFromInputsThatExist()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				string dir = MakeDoc(main, 3);
				int[] got = new int[main.DocSetInMaCh(0x1ff)];
				for (int i = 0; i < got.Length; i++) got[i] = main.DocSetIndIn(0x1ff, i);
				Assert.Equal(new[] { 1, 2, 3, 5, 9 }, got);
				Assert.Equal(0, main.GetTempVolt(4));           // ch 5 is a voltage input
				Assert.Equal(1, main.GetTempVolt(8));           // the average column is there
				Assert.Equal(2, main.DocSetInMaCh(0x118));      // ch 4 has no input
				Assert.Equal(9, main.DocSetIndIn(0x118, 1));
				main.Docum_long[109] = 0;                       // no temperature input: no average
				Assert.Equal(0, main.GetTempVolt(8));
				Assert.Equal(4, main.DocSetInMaCh(0x1ff));
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void AverageIsTheWeightedMeanOfTheTemperatureChannels()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				string dir = MakeDoc(main, 3);
				double[] s = { 0, 10, 20, 40, 0, 500, 0, 0, 0 };
				Array.Copy(s, 0, main.m_readbf, 18, 9);
				Assert.Equal(500, main.main_GetAvDat(5, 18));
				try {
					for (int i = 0; i < 8; i++) Ui.Reg("SetRegData", "Averag8S", "AveragT" + i, i == 1 ? "2" : "1");
					Assert.Equal((10 + 2 * 20 + 40) / 4.0, main.main_GetAvDat(9, 18), 9);
				} finally {
					Ui.Reg("SetRegData", "Averag8S", "AveragT1", "1");
				}
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void PrintPageDialogClosesWithOKOnlyForAPageInRange()
		{
			Ui.Reg("SetRegData", "DisPrL8S", "PageSetd", 1);
			using (GetPriPage gpp = new GetPriPage(1, 3)) {
				Ui.Answer<GetPriPage>(d => { Ui.Field<TextBox>(d, "getpriptexB1").Text = "9"; Ui.Press(d, "getpripbutOK"); });   // out of range: a message
				Ui.AnswerMessage();
				Ui.Answer<GetPriPage>(d => { Ui.Field<TextBox>(d, "getpriptexB1").Text = "2"; Ui.Press(d, "getpripbutOK"); });
				Assert.Equal(DialogResult.OK, gpp.ShowDialog());
				Assert.Equal(2, gpp.prinpa_page);
				Assert.Contains("設定が範囲外です。", Ui.Messages());
			}
			using (GetPriPage gpp = new GetPriPage(1, 3)) {
				Assert.Equal("2", Ui.Field<TextBox>(gpp, "getpriptexB1").Text);
				Ui.Answer<GetPriPage>(d => Ui.Press(d, "getpripbutCancel"));
				Assert.Equal(DialogResult.Cancel, gpp.ShowDialog());
			}
		}
	}
}
