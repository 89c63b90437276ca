/*
 * Checks the jump commands on an open graph. Each helper call resets the chooser's stored
 * selections, queues the chooser's answer, clicks a menu or toolbar item, then forces a paint with
 * Update so the view takes up the command, and reads back where the view now starts. Marks, record
 * starts and edited comments are compared against TestDoc's lists.
 */
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	public class JumpTests
	{
		// The parent's command [116] reaches the active view on its next paint; the view then
		// shows the chooser (answered by act) and moves to the chosen place.
		static long Jump(LT_8NS1Parent main, ViewGraf g, string item, System.Action<MTJampC> act)
		{
			// Zeroing the stored choices makes each chooser open the same way whatever an earlier
			// test left.
			Ui.Reg("SetRegData", "MaTiJL8S", "MaTiSel0", 0);
			Ui.Reg("SetRegData", "MaTiJL8S", "MaTiCon0", 0);
			Ui.Reg("SetRegData", "MaTiJL8S", "MaTiSel1", 0);
			Ui.Reg("SetRegData", "MaTiJL8S", "MaTiCon1", 0);
			Ui.Answer(act);
			Ui.Click(main, item);
			g.Update();
			// Both command slots are back at 0 once the view has handled the jump.
			Assert.Equal(0, main.main_sffg[116]);
			Assert.Equal(0, main.main_sffg[106]);
			// The first element of vewgrf_long is returned as the view's start, which the tests
			// compare with the chosen mark or record position.
			return Ui.Field<long[]>(g, "vewgrf_long")[0];
		}

		[Fact]
		public void MarkJumpMovesTheGraphToTheChosenMarkAndKeepsTheEditedComment()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				ViewGraf g = TestDoc.OpenGraph(main, "100");
				long start = Jump(main, g, "toolB1MarkJBut", d => {
					ListBox lb = Ui.Field<ListBox>(d, "matjaplistB1");
					// Each list entry reads index, colon, two spaces, then position. Choosing
					// index 2 fills the label and comment boxes from doc_arrayl4[2].
					Assert.Equal("2:  120", (string)lb.Items[2]);		// marks [0, 30, 120, 200, 299]
					lb.SelectedIndex = 2;
					Assert.Equal("B", Ui.Field<TextBox>(d, "matjaptexB2").Text);
					Assert.Equal("second", Ui.Field<TextBox>(d, "matjaptexB1").Text);
					Ui.Field<TextBox>(d, "matjaptexB1").Text = "edited";
					Ui.Press(d, "matjapbutOK");
				});
				Assert.Equal(120, start);
				Assert.Equal("B\nedited", main.doc_arrayl4[2]);
				Assert.Equal("A\nfirst", main.doc_arrayl4[1]);
				Assert.Equal(1, main.docdis_int[203]);			// saved with the marks when the program closes
			}
		}

		[Fact]
		public void RecordJumpMovesTheGraphToTheStartOfTheChosenRecording()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				ViewGraf g = TestDoc.OpenGraph(main, "100");
				long start = Jump(main, g, "graMuJReJMenuI", d => {
					Ui.Field<ListBox>(d, "matjaplistB1").SelectedIndex = 1;	// records [0, 150, 299]
					Ui.Press(d, "matjapbutOK");
				});
				Assert.Equal(150, start);
			}
		}

		// A document with one recording and no marks: both jumps open an empty chooser, with no
		// error, and OK leaves the view where it was.
		[Fact]
		public void BothJumpsOnADocumentWithoutMarksOrRecordingsOpenAnEmptyChooser()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				// Clearing all four lists leaves both choosers with nothing to list.
				foreach (System.Collections.ArrayList al in new[] { main.doc_arrayl1, main.doc_arrayl2, main.doc_arrayl3, main.doc_arrayl4 }) al.Clear();
				ViewGraf g = TestDoc.OpenGraph(main, "100");
				foreach (string item in new[] { "graMarkJMenuI", "graMuJReJMenuI" }) {
					long start = Jump(main, g, item, d => {
						Assert.Empty(Ui.Field<ListBox>(d, "matjaplistB1").Items);
						Assert.Equal("", Ui.Field<TextBox>(d, "matjaptexB1").Text);
						Ui.Press(d, "matjapbutOK");
					});
					Assert.Equal(0, start);
				}
				Assert.Empty(Ui.Messages());
				Assert.Empty(main.doc_arrayl4);
			}
		}

		[Fact]
		public void CancelLeavesTheViewWhereItWas()
		{
			using (LT_8NS1Parent main = TestDoc.Open(300)) {
				ViewGraf g = TestDoc.OpenGraph(main, "100");
				// A first jump to record index 1 puts the view at 150, so the cancelled mark jump
				// must leave it there.
				Jump(main, g, "toolB1StartJBut", d => {
					Ui.Field<ListBox>(d, "matjaplistB1").SelectedIndex = 1;
					Ui.Press(d, "matjapbutOK");
				});
				long start = Jump(main, g, "graMarkJMenuI", d => {
					Ui.Field<ListBox>(d, "matjaplistB1").SelectedIndex = 3;
					Ui.Press(d, "matjapbutCancel");
				});
				Assert.Equal(150, start);
			}
		}
	}
}
