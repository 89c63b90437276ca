/*
 * Builds a small document in code through the write calls the program itself uses, then checks
 * what the graph view and the parent do with it. The checks cover drawn points against the view's
 * own grfdaconv conversion, marks set and relabelled by mouse clicks and read back after closing,
 * the mark and record searches, and per-graph channel scales stored with AmpDWrite and read with
 * AmpDRead. TestDoc.Open must run first. A graph opens only after its registry defaults are set
 * and the condition dialog's answer is queued ahead of the menu click.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	// A small document written the way the program's own jobs write one: 8 channels (1-4 ℃,
	// 5-8 mV), one sample a second, two recordings (the second starts an hour later at n/2),
	// marks at 30, 120 and 200 with "label\ncomment" texts.
	static class TestDoc
	{
		public static double Value(long r, int ch)
		{
			// Channels 1 to 4 cycle every 50 rows in 0.1 steps and channels 5 to 8 every 100 rows
			// in steps of 1. For example, row 57 gives 21.7 on channel 1 and 557 on channel 5.
			return ch <= 4 ? 20 + ch + (r % 50) * 0.1 : 100 * ch + r % 100;
		}

		public static LT_8NS1Parent Open(int n)
		{
			LT_8NS1Parent main = new LT_8NS1Parent();
			main.Show();
			string dir = Path.Combine(Path.GetTempPath(), "i67_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			main.Docum_savnam = Path.Combine(dir, "test.ls8");
			main.Docum_int[2] = 3;
			main.Docum_int[3] = 9;
			int[] start = { 2026, 1, 2, 3, 4, 5 };
			for (int i = 0; i < 6; i++) main.Docum_int[21 + i] = start[i];
			main.Docum_long[0] = n;
			// Docum_long[101] to [108] hold the channel words: 0x0001 for the ℃ channels and
			// 0x2000 for the mV ones.
			for (int ch = 1; ch <= 8; ch++) main.Docum_long[100 + ch] = ch <= 4 ? 0x0001 : 0x2000;
			main.Docum_long[109] = 1;
			main.Docum_long[120] = 2;
			// The call with -1 comes before any data and the call with first argument 0 comes
			// after the last chunk; the data calls go between them.
			main.FWritd(1, 0, -1, 0, 0);
			// Up to 7000 rows are staged per call from m_wridbf[0], nine doubles a row, and
			// written at double offset r0 * 9. For n = 12000 that is 7000 rows at 0, then 5000
			// rows at 63000.
			for (int r0 = 0; r0 < n; r0 += 7000) {
				int cnt = Math.Min(7000, n - r0);
				for (int j = 0; j < cnt; j++) {
					long r = r0 + j;
					// Rows from n/2 on get an extra 3600000 ms, so with n = 300 row 150 is at
					// 3750000 ms.
					main.m_wridbf[j * 9] = r * 1000.0 + (r >= n / 2 ? 3600000 : 0);
					for (int ch = 1; ch <= 8; ch++) main.m_wridbf[j * 9 + ch] = Value(r, ch);
				}
				main.FWritd(1, 0, 0, cnt * 9, r0 * 9L);
			}
			main.FWritd(0, 0, 0, 0, 0);
			// The record starts and the marks each carry an entry at 0 and one at n - 1 around the
			// real ones, with empty texts at those ends.
			main.doc_arrayl1.AddRange(new object[] { 0L, (long)(n / 2), (long)(n - 1) });
			main.doc_arrayl2.AddRange(new object[] { "", "", "" });
			main.doc_arrayl3.AddRange(new object[] { 0L, 30L, 120L, 200L, (long)(n - 1) });
			main.doc_arrayl4.AddRange(new object[] { "", "A\nfirst", "B\nsecond", "C\nthird", "" });
			for (int i = 1; i <= 4; i++) main.ALWrite(i, i == 1 ? main.doc_arrayl1 : i == 2 ? main.doc_arrayl2 : i == 3 ? main.doc_arrayl3 : main.doc_arrayl4);
			Ui.Call(main, "InitDocmSet", 0L);
			main.filMenuSet(1);
			return main;
		}

		// The registry values the graph dialog starts from (a new graph has no stored settings).
		public static void GraphDefaults(string width)
		{
			Ui.Reg("SetRegData", "DisNGL8S", "TimeSele", 0);
			Ui.Reg("SetRegData", "DisNGL8S", "PeMTChek", 0x13);
			Ui.Reg("SetRegData", "DisNGL8S", "ConditNu", 0x1ff);
			Ui.Reg("SetRegData", "DisNGL8S", "DiapDKet", 0x202);
			Ui.Reg("SetRegData", "DisNGL8S", "SubMenue", 0);
			Ui.Reg("SetRegData", "DisNGL8S", "DispStar", "0");
			Ui.Reg("SetRegData", "DisNGL8S", "DispEndp", width);
			Ui.Reg("SetRegData", "DisNGL8S", "SeDiStar", "40");
			Ui.Reg("SetRegData", "DisNGL8S", "SeDiEndp", "0");
			Ui.Reg("SetRegData", "DisNGL8S", "SeVoStar", "1000");
			Ui.Reg("SetRegData", "DisNGL8S", "SeVoEndp", "0");
			for (int i = 0; i < 8; i++) Ui.Reg("SetRegData", "Averag8S", "AveragT" + i, "1");
		}

		public static ViewGraf OpenGraph(LT_8NS1Parent main, string width)
		{
			GraphDefaults(width);
			Ui.Answer<DisNGRSCon>(d => Ui.Press(d, "disngrbutOK"));
			Ui.Click(main, "graGraphMenuI");
			Application.DoEvents();
			return (ViewGraf)main.viewList[main.viewList.Count - 1];
		}
	}

	public class GraphViewTests
	{
		[Fact]
		public void GraphMenuOpensTheGraphOfTheDocumentAfterItsConditions()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				TestDoc.GraphDefaults("100");
				Ui.Answer<DisNGRSCon>(d => Ui.Press(d, "disngrbutCancel"));
				Ui.Click(main, "toolB1GraphBut");
				Assert.Empty(main.MdiChildren);

				ViewGraf g = TestDoc.OpenGraph(main, "100");
				Assert.Single(main.MdiChildren);
				Assert.StartsWith("1:グラフの表示:", g.Text);
				Assert.Equal(1, main.idiscoun[2]);
				Assert.Empty(Ui.Messages());
				// Channels 1-8 and the average are drawn, each from its own value in the file.
				Assert.Equal(9, Ui.Field<int>(g, "m_NgcMaxch"));
				int[,] pts = Ui.Field<int[,]>(g, "m_grfreadd");
				for (int iw = 0; iw < 8; iw++)
					Assert.Equal((int)Ui.Call(g, "grfdaconv", TestDoc.Value(57, iw + 1), iw), pts[57, iw]);
				double avg = Enumerable.Range(1, 4).Sum(ch => TestDoc.Value(57, ch)) / 4;
				Assert.Equal((int)Ui.Call(g, "grfdaconv", avg, 8), pts[57, 8]);
			}
		}

		[Fact]
		public void AWideWindowIsDrawnFromTheRightSamplesAfterEachChunk()
		{
			// One read holds 65536/9 = 7281 samples; the samples after it are read again.
			using (LT_8NS1Parent main = TestDoc.Open(12000)) {
				ViewGraf g = TestDoc.OpenGraph(main, "10000");
				int[,] pts = Ui.Field<int[,]>(g, "m_grfreadd");
				// All 10000 rows of channel 1 are checked, so rows past the first read of 7281
				// must come from the repeated read.
				for (int r = 0; r < 10000; r++)
					Assert.Equal((int)Ui.Call(g, "grfdaconv", TestDoc.Value(r, 1), 0), pts[r, 0]);
			}
		}

		[Fact]
		public void AMarkSetWithAClickIsKeptWithTheDocumentAndARelabelKeepsItsComment()
		{
			LT_8NS1Parent main = TestDoc.Open(300);
			ViewGraf g = TestDoc.OpenGraph(main, "300");
			Ui.Click(g, "ngrconmenI7");			// マークの設定/削除
			// m_NgcVXSiz is the x of sample 0 and m_NgcVXDpP the pixels per sample, so x0 + 74 *
			// dp, rounded, lands on sample 74.
			float x0 = Ui.Field<float>(g, "m_NgcVXSiz"), dp = Ui.Field<float>(g, "m_NgcVXDpP");
			// CalSelC1 at 0 adds a mark at the click, and each dialog answer is queued before its
			// click.
			Ui.Reg("SetRegData", "CalMPL8S", "CalSelC1", 0);
			Ui.Answer<CalMouPek>(d => { Ui.Field<TextBox>(d, "calmopktexB2").Text = "N"; Ui.Press(d, "calmopkbutOK1"); });
			Ui.Call(g, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)(x0 + 74 * dp + 0.5f), 100, 0));
			Ui.Reg("SetRegData", "CalMPL8S", "CalSelC1", 1);	// the mark nearest the click, 標記の変更
			Ui.Answer<CalMouPek>(d => { Ui.Field<TextBox>(d, "calmopktexB2").Text = "Z"; Ui.Press(d, "calmopkbutOK1"); });
			// A click at 31 is nearest the mark at 30, whose label A becomes Z while its comment
			// stays.
			Ui.Call(g, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)(x0 + 31 * dp + 0.5f), 100, 0));
			// the main window's closing keeps the changed marks (closing the graph itself needs a printer under Mono)
			Ui.Call(main, "LT_8NS1Parent_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
			main.Dispose();

			using (LT_8NS1Parent back = new LT_8NS1Parent()) {
				back.Docum_savnam = main.Docum_savnam;
				back.ALRead(3, back.doc_arrayl3);
				back.ALRead(4, back.doc_arrayl4);
				// The new mark at 74 is stored in order, and its text, N with an empty comment,
				// sits at the same index 2.
				Assert.Equal(new object[] { 0L, 30L, 74L, 120L, 200L, 299L }, back.doc_arrayl3.ToArray());
				Assert.Equal("Z\nfirst", back.doc_arrayl4[1]);
				Assert.Equal("N\n", back.doc_arrayl4[2]);
			}
		}

		[Fact]
		public void MarkSearchFindsTheFirstEntryAtOrAfterThePosition()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				// marks [0, 30, 120, 200, 299]: the leading 0 is never a hit
				Assert.Equal(1, main.DocMakSearM(0, 0));
				Assert.Equal(2, main.DocMakSearM(120, 0));
				Assert.Equal(3, main.DocMakSearM(121, 0));
				Assert.Equal(4, main.DocMakSearM(299, 0));
				Assert.Equal(5, main.DocMakSearM(300, 0));
				// a hint past the answer (scrolling back) gives the same result
				Assert.Equal(1, main.DocMakSearM(10, 4));
				// records [0, 150, 299]; the graph passes -1 as a hint when nothing was found
				Assert.Equal(1, main.DocTmiSearM(100, -1));
				Assert.Equal(3, main.DocTmiSearM(1000, 2));
				main.doc_arrayl3.Clear();
				Assert.Equal(-1, main.DocMakSearM(10, 0));
			}
		}

		[Fact]
		public void ChannelScalesAreKeptWithTheDocumentPerGraph()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				int[] ia = new int[102];
				ArrayList al = new ArrayList();
				// conditions 1-3, 5 and 7-9 have records; condition 2 (two channels) is the current one
				foreach (int k in new[] { 1, 3, 5, 7, 8, 9 }) {
					// ia[k] is the number of five-value groups for condition k, and al holds the
					// groups in condition order. That is why condition 2's two groups are inserted
					// after condition 1's five values.
					ia[k] = 1;
					al.AddRange(new object[] { 1.0, 1.0, 10.0 * k, 0.0, 0.0 });
				}
				ia[2] = 2;
				al.InsertRange(5, new object[] { 3.0, 1.0, 50.0, 5.0, 0.0, 3.0, 2.0, 60.0, 6.0, 0.0 });
				ia[100] = 2 + (3 << 8);
				ia[101] = 7;
				main.AmpDWrite(1, 4, ia, al);

				int[] back = new int[102];
				ArrayList bl = new ArrayList { 99.0 };
				// The returned count is the number of doubles: six single groups plus one double
				// group, 30 + 10 = 40. The 99.0 already in bl does not survive the read.
				Assert.Equal(40, main.AmpDRead(1, 4, back, bl, 0));
				Assert.Equal(ia, back);
				Assert.Equal(al.ToArray(), bl.ToArray());

				// mode 1 (the graph) leaves its own int[48] alone and gets the current condition only
				int[] vew = Enumerable.Repeat(-5, 48).ToArray();
				Assert.Equal(10, main.AmpDRead(1, 4, vew, bl, 1));
				Assert.All(vew, v => Assert.Equal(-5, v));
				Assert.Equal(new object[] { 3.0, 1.0, 50.0, 5.0, 0.0, 3.0, 2.0, 60.0, 6.0, 0.0 }, bl.ToArray());

				// another graph has none
				Assert.Equal(0, main.AmpDRead(1, 5, vew, bl, 1));
				Assert.Empty(bl);

				// the scale dialog lists the stored conditions
				DispAmpSet das = new DispAmpSet(main, 1, 4);
				das.DispAmSetI();
				// Conditions 1, 2, 3 and 7, 8, 9 collapse into ranges, while 5 stands alone.
				Assert.Equal("既存：1-3,5,7-9", Ui.Field<Label>(das, "label6").Text);
				das.Dispose();
			}
		}

		[Fact]
		public void ARangeThatIsNotANumberLeavesTheStoredConditionAndFails()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				ViewGraf g = TestDoc.OpenGraph(main, "300");
				int item = Ui.Field<int>(g, "m_vgrfitem"), flag = 0;
				int[] ia = new int[102];
				ia[1] = 1;
				ia[100] = 1 + (1 << 8);   // condition 1: channel 1 from 30 to 10
				ArrayList al = new ArrayList { 1.0, 0.0, 30.0, 10.0, 0.0 };
				main.AmpDWrite(1, item, ia, al);
				Ui.Messages();
				Ui.Answer<DispAmpSet>(d => {
					// 3O holds the letter O, not a zero. The error message's answer is queued
					// inside the handler because that message appears while the dialog is open.
					Ui.Field<TextBox>(d, "disamstexB4").Text = "3O";
					Ui.AnswerMessage();
					Ui.Press(d, "disamsbutOK");
					flag = d.GetdisamsDat(-1);
				});
				Ui.Click(g, "ngrconmenI5");   // チャンネルごとの表示条件
				int[] back = new int[102];
				ArrayList bl = new ArrayList();
				Assert.Equal(5, main.AmpDRead(1, item, back, bl, 0));
				Assert.Equal(ia, back);
				Assert.Equal(al.ToArray(), bl.ToArray());
				Assert.Equal(-1, flag);
				Assert.StartsWith("設定した値が違います。", Assert.Single(Ui.Messages()));
			}
		}
	}
}
